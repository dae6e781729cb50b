/*
 * Shows a modal dialog that edits an in/out element through an InputParameterController. Each
 * initial value has a plain box and a float box at the same spot, plus an exponent combo.
 * ValueComparerController.AdjustControls sets them for the current object type, and
 * GetValueFromControls reads them back. Start sets both restart modes, then fills the combos while
 * _isInInitialization blocks the change handlers. Type and subtype changes write to the controller
 * at once and reset both values to zero. The values are read from the controls only on OK, just
 * before Commit.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using ApplicationController;
using MelriVel;

namespace VallaVel
{
	/// <summary>
	/// Parameter editor for an input linked to a staircase light, which works as in/out: object
	/// type, subtype and the initial values after warm and cold restart. Its restart behaviour is
	/// fixed (the download writes mode 0 for it), so the dialog shows it as text and keeps the
	/// modes at that value. Edits go to an InputParameterController and are committed only on OK.
	/// </summary>
	public class InOutputParameterEditor : System.Windows.Forms.Form, IParameterEditor
	{
		/// <summary>
		/// One static manager serves every instance and supplies the label texts for EditorLayout.
		/// </summary>
		private static ResourceManager s_resources = new ResourceManager(typeof(InOutputParameterEditor));

		private ComboBox ObjectTypeCombo = new ComboBox();
		private ComboBox SubtypeCombo = new ComboBox();
		/// <summary>
		/// Read-only: it shows the fixed text set in the constructor and is never read back.
		/// </summary>
		private TextBox InitialTypeHotBootText = new TextBox();
		private NumericUpDown numericUpDownInitialHot = new NumericUpDown();
		private NumericUpDown numericUpDownHotFloat = new NumericUpDown();
		private ComboBox comboBoxExponentHot = new ComboBox();
		/// <summary>
		/// Passed to AdjustControls together with the exponent combo.
		/// </summary>
		private Label labelExponentHot;
		private TextBox InitialTypeColdBootText = new TextBox();
		private NumericUpDown numericUpDownInitialCold = new NumericUpDown();
		private NumericUpDown numericUpDownColdFloat = new NumericUpDown();
		private ComboBox comboBoxExponentCold = new ComboBox();
		private Label labelExponentCold;
		private Button OK = new Button();
		private Button Cancel = new Button();

		/// <summary>
		/// Replaced on each Start; the handlers use it, so Start must run first.
		/// </summary>
		private InputParameterController _context;

		/// <summary>
		/// Set while the combos are filled, so their change handlers do not write to the controller.
		/// </summary>
		private bool _isInInitialization = false;

		public InOutputParameterEditor()
		{
			EditorLayout layout = new EditorLayout(this, s_resources);
			layout.AddRow("ObjectTypeLabel.Text", ObjectTypeCombo);
			layout.AddRow("SubtypeLabel.Text", SubtypeCombo);
			layout.AddRow("InitialTypeHotBootLabel.Text", InitialTypeHotBootText);
			AddValueRow(layout, "InitialValueHotBootLabel.Text", numericUpDownInitialHot, numericUpDownHotFloat);
			layout.AddRow("labelExponentHot.Text", comboBoxExponentHot);
			// Read right after its AddRow and before the next row is added, so it refers to the
			// hot exponent row.
			labelExponentHot = layout.LastLabel;
			layout.AddRow("InitialTypeColdBootLabel.Text", InitialTypeColdBootText);
			AddValueRow(layout, "InitialValueColdBoot.Text", numericUpDownInitialCold, numericUpDownColdFloat);
			layout.AddRow("labelExponentCold.Text", comboBoxExponentCold);
			labelExponentCold = layout.LastLabel;
			layout.AddButtons(OK, Cancel);
			OK.Click += new EventHandler(OK_Click);
			ObjectTypeCombo.SelectedIndexChanged += new EventHandler(ObjectTypeCombo_SelectedIndexChanged);
			SubtypeCombo.SelectedIndexChanged += new EventHandler(SubtypeCombo_SelectedIndexChanged);

			InitialTypeHotBootText.ReadOnly = true;
			// Both texts are set once here and do not follow the controller.
			InitialTypeHotBootText.Text = InputParameterController.InOutputInitialTypeNoReset;
			InitialTypeColdBootText.ReadOnly = true;
			InitialTypeColdBootText.Text = InputParameterController.InOutputInitialTypeResetAfterExpirations;
			foreach (string type in CommunicationObjectController.ObjectTypes)
			{
				ObjectTypeCombo.Items.Add(type);
			}
		}

		/// <summary>
		/// The float value takes the place of the plain value; AdjustControls shows one of them.
		/// </summary>
		private void AddValueRow(EditorLayout layout, string labelKey, NumericUpDown numericValue, NumericUpDown floatValue)
		{
			// numericValue must already be placed before its Location and Width are copied, so
			// AddRow has to come first.
			layout.AddRow(labelKey, numericValue);
			floatValue.Location = numericValue.Location;
			floatValue.Width = numericValue.Width;
			// Added straight to the form rather than through the layout, so it takes no row or
			// label of its own.
			Controls.Add(floatValue);
		}

		public DialogResult Start(Point initialPosition, IElement element, GraphicLayoutController controller)
		{
			_context = new InputParameterController(element);
			// Each Start writes these modes into the controller, whatever the element held, and
			// they go into Commit along with everything else.
			_context.InitialTypeHotBoot = ParameterDefinitions.GetLocalizedName(ParameterDefinitions.HotBootMode.UseInitialValueWithUpdate);
			_context.InitialTypeColdBoot = ParameterDefinitions.GetLocalizedName(ParameterDefinitions.ColdBootMode.UseInitialValueWithUpdate);

			// Setting SelectedItem raises SelectedIndexChanged; with the flag set, the handlers
			// neither write back nor reset the values. The finally block clears the flag even if
			// filling fails.
			_isInInitialization = true;
			try
			{
				ObjectTypeCombo.SelectedItem = _context.Type;
				ObjectTypeCombo.Enabled = !_context.TypeIsFrozen;
				// ValidSubtypes depends on the controller's type, which the combo now shows.
				UpdateListOfValidSubtypes();
				// Shows the element's stored values; unlike a user change of type, Start does not
				// reset them.
				UpdateValueControls();
			}
			finally
			{
				_isInInitialization = false;
			}

			Location = initialPosition;
			return ShowDialog();
		}

		public string Description
		{
			get { return InputParameterController.Description; }
		}

		protected void UpdateListOfValidSubtypes()
		{
			SubtypeCombo.Items.Clear();
			foreach (string subtype in _context.ValidSubtypes)
			{
				SubtypeCombo.Items.Add(subtype);
			}
			// If the subtype is not in the list, nothing is selected, and the subtype handler
			// ignores a null selection.
			SubtypeCombo.SelectedItem = _context.Subtype;
			// A single subtype leaves the combo disabled, and so does a frozen type.
			SubtypeCombo.Enabled = SubtypeCombo.Items.Count > 1 && !_context.TypeIsFrozen;
		}

		private void UpdateValueControls()
		{
			// The ObjectType decides which of the two value boxes is shown and how the value is
			// shown in it.
			ValueComparerController.AdjustControls(numericUpDownInitialHot, numericUpDownHotFloat, comboBoxExponentHot, labelExponentHot, _context.ObjectType, _context.InitialHotBootValue);
			ValueComparerController.AdjustControls(numericUpDownInitialCold, numericUpDownColdFloat, comboBoxExponentCold, labelExponentCold, _context.ObjectType, _context.InitialColdBootValue);
		}

		/// <summary>
		/// A new type or subtype invalidates the old values, so both are reset to zero.
		/// </summary>
		private void ResetValues()
		{
			_context.InitialHotBootValue = FloatableValue.Create(0m);
			_context.InitialColdBootValue = FloatableValue.Create(0m);
			UpdateValueControls();
		}

		private void ObjectTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_isInInitialization)
				return;
			// The type goes to the controller first, because UpdateListOfValidSubtypes reads
			// ValidSubtypes from it.
			_context.Type = (string)ObjectTypeCombo.SelectedItem;
			// Guarding only the refill stops the subtype handler from firing, so the values are
			// reset exactly once, below.
			_isInInitialization = true;
			try
			{
				UpdateListOfValidSubtypes();
			}
			finally
			{
				_isInInitialization = false;
			}
			ResetValues();
		}

		private void SubtypeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_isInInitialization || SubtypeCombo.SelectedItem == null)
				return;
			_context.Subtype = (string)SubtypeCombo.SelectedItem;
			ResetValues();
		}

		private void OK_Click(object sender, EventArgs e)
		{
			try
			{
				// Values typed into the boxes are read only here; until then the controller keeps
				// the zeros or the loaded values.
				_context.InitialHotBootValue = ValueComparerController.GetValueFromControls(numericUpDownInitialHot, numericUpDownHotFloat, comboBoxExponentHot, _context.ObjectType);
				_context.InitialColdBootValue = ValueComparerController.GetValueFromControls(numericUpDownInitialCold, numericUpDownColdFloat, comboBoxExponentCold, _context.ObjectType);
				_context.Commit();
			}
			catch (ComandResultException x)
			{
				MessageBox.Show(this, x.Message);
				// The dialog stays open; the values already written to _context stay there until
				// the next OK.
				DialogResult = DialogResult.None;
			}
		}
	}
}
