/*
 * Shows a modal dialog that edits a value comparer element through a ValueComparerController. The
 * offset has a plain box and a float box at the same spot, plus an exponent combo.
 * ValueComparerController.AdjustControls sets them for the object type, and GetValueFromControls
 * reads them back. Start fills every control while _isInInitialization blocks the change handlers.
 * Type and subtype changes go to the controller at once and pass the offset through its setter
 * again. OK writes the number, name, operator and offset, then commits, and each kind of refusal
 * keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using LSGLLogicInterfaces;
using ApplicationController;
using MelriVel;

namespace VallaVel
{
	/// <summary>
	/// Parameter editor for value comparer elements: name, number, operator, object type, subtype
	/// and offset. Edits go to a ValueComparerController and are committed only on OK.
	/// </summary>
	public class ValueComparerEditor : System.Windows.Forms.Form, IParameterEditor
	{
		/// <summary>
		/// One static manager serves every instance and supplies the label texts for EditorLayout.
		/// </summary>
		private static ResourceManager s_resources = new ResourceManager(typeof(ValueComparerEditor));

		private TextBox textBoxName = new TextBox();
		private TextBox textBoxNumber = new TextBox();
		private ComboBox comboBoxOperator = new ComboBox();
		private ComboBox comboBoxType = new ComboBox();
		private ComboBox comboBoxSubtype = new ComboBox();
		private NumericUpDown numericUpDownOffset = new NumericUpDown();
		private NumericUpDown numericUpDownFloat = new NumericUpDown();
		private ComboBox comboBoxExponent = new ComboBox();
		/// <summary>
		/// Passed to AdjustControls together with the exponent combo.
		/// </summary>
		private Label labelExponent;
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		/// <summary>
		/// Replaced on each Start; the handlers use it, so Start must run first.
		/// </summary>
		private ValueComparerController _controller;

		/// <summary>
		/// Set while the combos are filled, so their change handlers do not write to the controller.
		/// </summary>
		private bool _isInInitialization = false;

		public ValueComparerEditor()
		{
			EditorLayout layout = new EditorLayout(this, s_resources);
			layout.AddRow("labelName.Text", textBoxName);
			layout.AddRow("labelNumber.Text", textBoxNumber);
			layout.AddRow("labelOperator.Text", comboBoxOperator);
			layout.AddRow("labelType.Text", comboBoxType);
			layout.AddRow("labelSubtype.Text", comboBoxSubtype);
			layout.AddRow("labelOffset.Text", numericUpDownOffset);
			// The float value takes the place of the plain offset; AdjustControls shows one of them.
			numericUpDownFloat.Location = numericUpDownOffset.Location;
			numericUpDownFloat.Width = numericUpDownOffset.Width;
			Controls.Add(numericUpDownFloat);
			layout.AddRow("labelExponent.Text", comboBoxExponent);
			// Read right after its AddRow, before the button row is added.
			labelExponent = layout.LastLabel;
			layout.AddButtons(btnOK, btnCancel);
			btnOK.Click += new EventHandler(OnBtnOK);
			comboBoxType.SelectedIndexChanged += new EventHandler(OnTypeChanged);
			comboBoxSubtype.SelectedIndexChanged += new EventHandler(OnSubtypeChanged);

			// The list is filled once; Start selects the controller's operator by matching its
			// string.
			foreach (string oper in ValueComparerController.Operators)
			{
				comboBoxOperator.Items.Add(oper);
			}
			foreach (string type in CommunicationObjectController.ObjectTypes)
			{
				comboBoxType.Items.Add(type);
			}
		}

		public DialogResult Start(Point initialPosition, IElement element, GraphicLayoutController controller)
		{
			_controller = new ValueComparerController(element);

			_isInInitialization = true;
			try
			{
				textBoxName.Text = _controller.Name;
				textBoxNumber.Text = _controller.Number;
				comboBoxOperator.SelectedItem = _controller.Operator;
				comboBoxType.SelectedItem = _controller.Type;
				comboBoxType.Enabled = !_controller.TypeIsFrozen;
				UpdateSubtypes();
				// Shows the element's stored offset for the type just selected.
				UpdateOffsetControls();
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
			get { return ValueComparerController.Description; }
		}

		private void UpdateSubtypes()
		{
			comboBoxSubtype.Items.Clear();
			foreach (string subtype in _controller.ValidSubtypes)
			{
				comboBoxSubtype.Items.Add(subtype);
			}
			comboBoxSubtype.SelectedItem = _controller.Subtype;
			comboBoxSubtype.Enabled = comboBoxSubtype.Items.Count > 1 && !_controller.TypeIsFrozen;
		}

		private void UpdateOffsetControls()
		{
			// ObjectType decides which offset box is shown and how the value is shown in it.
			ValueComparerController.AdjustControls(numericUpDownOffset, numericUpDownFloat, comboBoxExponent, labelExponent, _controller.ObjectType, _controller.Offset);
		}

		/// <summary>
		/// A new type or subtype gives another value range, so the offset is adapted to it.
		/// </summary>
		private void OnTypeChanged(object sender, EventArgs e)
		{
			if (_isInInitialization)
				return;
			_controller.Type = (string)comboBoxType.SelectedItem;
			_isInInitialization = true;
			try
			{
				// Guarded so that clearing and refilling the subtypes does not run
				// OnSubtypeChanged in the middle of this handler.
				UpdateSubtypes();
			}
			finally
			{
				_isInInitialization = false;
			}
			// Writing Offset back to itself sends the current value through the setter again, now
			// with the new type set.
			_controller.Offset = _controller.Offset;
			UpdateOffsetControls();
		}

		private void OnSubtypeChanged(object sender, EventArgs e)
		{
			if (_isInInitialization || comboBoxSubtype.SelectedItem == null)
				return;
			_controller.Subtype = (string)comboBoxSubtype.SelectedItem;
			// Same pass through the setter, now for the new subtype.
			_controller.Offset = _controller.Offset;
			UpdateOffsetControls();
		}

		/// <summary>
		/// A refused number, name or offset keeps the dialog open; the controller writes nothing
		/// before Commit.
		/// </summary>
		private void OnBtnOK(object sender, EventArgs e)
		{
			try
			{
				// Any ValidationException, whether from Number or from Name, moves the focus to
				// the number box.
				_controller.Number = textBoxNumber.Text;
				_controller.Name = textBoxName.Text;
				if (comboBoxOperator.SelectedItem != null)
				{
					_controller.Operator = (string)comboBoxOperator.SelectedItem;
				}
				// The reading depends on ObjectType; an ArgumentException from here or from the
				// setter is turned into a range message below.
				_controller.Offset = ValueComparerController.GetValueFromControls(numericUpDownOffset, numericUpDownFloat, comboBoxExponent, _controller.ObjectType);
				_controller.Commit();
			}
			catch (MelriVel.ValidationException x)
			{
				MessageBox.Show(this, x.Message);
				DialogResult = DialogResult.None;
				textBoxNumber.Focus();
			}
			catch (ComandResultException x)
			{
				MessageBox.Show(this, x.Message);
				DialogResult = DialogResult.None;
			}
			catch (ArgumentException)
			{
				// The message is built for the ObjectType that is current when OK is clicked.
				MessageBox.Show(this, ValueComparerController.GetMessageForOffsetOutOfRange(_controller.ObjectType));
				DialogResult = DialogResult.None;
				numericUpDownOffset.Focus();
			}
		}
	}
}
