using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using LSGLLogicInterfaces;
using ApplicationController;

namespace VallaVel
{
	/// <summary>
	/// Parameter editor for bidirectional gate elements: name, number and the negation of the
	/// control input. Edits go to a BidirectionalGateController and are committed only on OK.
	/// </summary>
	public class BidirectionalGateEditor : System.Windows.Forms.Form, IParameterEditor
	{
		private static ResourceManager s_resources = new ResourceManager(typeof(BidirectionalGateEditor));

		private TextBox textBoxName = new TextBox();
		private TextBox textBoxNumber = new TextBox();
		private CheckBox checkBoxControlIn;
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		private BidirectionalGateController _controller;

		public BidirectionalGateEditor()
		{
			EditorLayout layout = new EditorLayout(this, s_resources);
			layout.AddRow("labelName.Text", textBoxName);
			layout.AddRow("labelNumber.Text", textBoxNumber);
			checkBoxControlIn = layout.AddCheckBox("checkBoxControlIn.Text");
			layout.AddButtons(btnOK, btnCancel);
			btnOK.Click += new EventHandler(OnBtnOK);
		}

		public DialogResult Start(Point initialPosition, IElement element, GraphicLayoutController controller)
		{
			_controller = new BidirectionalGateController(element);

			textBoxName.Text = _controller.Name;
			textBoxNumber.Text = _controller.Number;
			checkBoxControlIn.Checked = _controller.ControlInputNegated;
			// A negation already set can always be taken back.
			checkBoxControlIn.Enabled = checkBoxControlIn.Checked || _controller.CanNegateControlInPoint();

			Location = initialPosition;
			return ShowDialog();
		}

		public string Description
		{
			get { return s_resources.GetString("txtDescription"); }
		}

		/// <summary>
		/// A refused number or name keeps the dialog open; the controller writes nothing before
		/// Commit.
		/// </summary>
		private void OnBtnOK(object sender, EventArgs e)
		{
			try
			{
				_controller.Number = textBoxNumber.Text;
				_controller.Name = textBoxName.Text;
				_controller.ControlInputNegated = checkBoxControlIn.Checked;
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
				textBoxName.Focus();
			}
		}
	}
}
