/*
 * Shows a modal dialog that edits one gate element through a GateParameterEditorController. The
 * constructor builds the rows once and fills the filter combo from s_filterTypes and the function
 * combo from AdditionalFunctions. Each Start makes a fresh controller, copies its values into the
 * controls and enables only the edits the controller allows. OnBtnOK then copies the controls back
 * in a fixed order and finishes with CommitChanges. Start must run before OK is clicked, because
 * the handler uses the controller that Start created.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using LSGLLogicInterfaces;
using ApplicationController;

using ParameterDefs = LogicTimeDefinitions.ParameterDefinitions;

namespace VallaVel
{
	/// <summary>
	/// Parameter editor for gate elements: name, number, filter, additional function and the
	/// negation of the control input and of the output. Edits go to a GateParameterEditorController
	/// and are committed only on OK.
	/// </summary>
	public class GateParameterEditor : System.Windows.Forms.Form, IParameterEditor
	{
		/// <summary>
		/// The filter combo lists these types in this order.
		/// </summary>
		private static ParameterDefs.GateFilterTypes[] s_filterTypes = new ParameterDefs.GateFilterTypes[] {
			ParameterDefs.GateFilterTypes.FilterTypeNoFilter,
			ParameterDefs.GateFilterTypes.FilterTypeTelegramsWithObjectValue0,
			ParameterDefs.GateFilterTypes.FilterTypeTelegramsWithObjectValue1 };

		/// <summary>
		/// One static manager serves every instance and supplies the texts behind the label keys
		/// given to EditorLayout.
		/// </summary>
		private static ResourceManager s_resources = new ResourceManager(typeof(GateParameterEditor));

		private TextBox textBoxName = new TextBox();
		private TextBox textBoxNumber = new TextBox();
		private ComboBox comboBoxFilter = new ComboBox();
		private ComboBox comboBoxFunction = new ComboBox();
		private CheckBox checkBoxControlIn;
		private CheckBox checkBoxOut;
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		/// <summary>
		/// Replaced on each Start and null before the first one.
		/// </summary>
		private GateParameterEditorController _controller;

		public GateParameterEditor()
		{
			EditorLayout layout = new EditorLayout(this, s_resources);
			layout.AddRow("labelName.Text", textBoxName);
			layout.AddRow("labelNumber.Text", textBoxNumber);
			layout.AddRow("labelFilter.Text", comboBoxFilter);
			layout.AddRow("labelFunction.Text", comboBoxFunction);
			checkBoxControlIn = layout.AddCheckBox("checkBoxControlIn.Text");
			checkBoxOut = layout.AddCheckBox("checkBoxOut.Text");
			layout.AddButtons(btnOK, btnCancel);
			// Cancel needs no handler, because nothing reaches the element until CommitChanges in
			// OnBtnOK.
			btnOK.Click += new EventHandler(OnBtnOK);

			foreach (ParameterDefs.GateFilterTypes filterType in s_filterTypes)
			{
				// Combo index i stands for s_filterTypes[i], and Start and OnBtnOK translate
				// through that array, so the items must be added in the array's order.
				comboBoxFilter.Items.Add(ParameterDefs.GetLocalizedNameOfFilterType(filterType));
			}
			foreach (string function in GateParameterEditorController.AdditionalFunctions)
			{
				comboBoxFunction.Items.Add(function);
			}
		}

		public DialogResult Start(Point initialPosition, IElement element, GraphicLayoutController controller)
		{
			_controller = new GateParameterEditorController(element);

			textBoxName.Text = _controller.GetName();
			textBoxNumber.Text = _controller.Number;
			// Array.IndexOf gives -1 for a type missing from s_filterTypes, which leaves the combo
			// without a selection; FilterTypeTelegramsWithObjectValue1, for example, maps to index
			// 2.
			comboBoxFilter.SelectedIndex = Array.IndexOf(s_filterTypes, _controller.GetFilterType());
			comboBoxFilter.Enabled = _controller.CanSetFilterType();
			// The controller's value is matched against the strings taken from
			// AdditionalFunctions.
			comboBoxFunction.SelectedItem = _controller.AdditionalFunction;
			checkBoxControlIn.Checked = _controller.IsControlInputNegated();
			// A negation already set can always be taken back.
			checkBoxControlIn.Enabled = checkBoxControlIn.Checked || _controller.CanNegateControlInPoint();
			checkBoxOut.Checked = _controller.IsOutputNegated();
			// Same rule as for the control input: the box is enabled when it is already checked or
			// the controller allows the negation.
			checkBoxOut.Enabled = checkBoxOut.Checked || _controller.CanNegateOutPoint();

			Location = initialPosition;
			return ShowDialog();
		}

		public string Description
		{
			get { return GateParameterEditorController.Description; }
		}

		/// <summary>
		/// The number is checked first, so a refused number keeps the dialog open and nothing is
		/// committed.
		/// </summary>
		private void OnBtnOK(object sender, EventArgs e)
		{
			try
			{
				_controller.SetNumber(textBoxNumber.Text);
			}
			catch (MelriVel.ValidationException x)
			{
				MessageBox.Show(this, x.Message);
				// Setting DialogResult back to None cancels the close that this OK click would
				// cause.
				DialogResult = DialogResult.None;
				textBoxNumber.Focus();
				return;
			}

			_controller.SetName(textBoxName.Text);
			// An index of -1 (no selection, as when Start found an unknown type) leaves the
			// controller's filter type unchanged.
			if (comboBoxFilter.SelectedIndex >= 0)
			{
				_controller.SetFilterType(s_filterTypes[comboBoxFilter.SelectedIndex]);
			}
			if (comboBoxFunction.SelectedItem != null)
			{
				_controller.AdditionalFunction = (string)comboBoxFunction.SelectedItem;
			}
			// The check states are passed on even when their boxes are disabled, so an unchanged
			// state is simply written back.
			_controller.NegateControlInput(checkBoxControlIn.Checked);
			_controller.NegateOutput(checkBoxOut.Checked);
			// The element changes only here; every earlier call writes only to the controller.
			_controller.CommitChanges();
		}
	}
}
