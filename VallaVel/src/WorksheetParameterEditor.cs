/*
 * Shows a modal dialog that edits a worksheet's name and number through a
 * WorksheetParameterEditorController. Start makes a fresh controller, loads the two text boxes and
 * shows the dialog. OK writes the number, then the name, then commits, and a refusal keeps the
 * dialog open with the focus on the matching box.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using LSGLLogicInterfaces;
using ApplicationController;

namespace VallaVel
{
	/// <summary>
	/// Parameter editor for worksheet elements: name and number. Edits go to a
	/// WorksheetParameterEditorController and are committed only on OK.
	/// </summary>
	public class WorksheetParameterEditor : System.Windows.Forms.Form, IParameterEditor
	{
		private static ResourceManager s_resources = new ResourceManager(typeof(WorksheetParameterEditor));

		private TextBox textBoxName = new TextBox();
		private TextBox textBoxNumber = new TextBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		/// <summary>
		/// Replaced on each Start and null before the first one.
		/// </summary>
		private WorksheetParameterEditorController _controller;

		public WorksheetParameterEditor()
		{
			EditorLayout layout = new EditorLayout(this, s_resources);
			layout.AddRow("labelName.Text", textBoxName);
			layout.AddRow("labelNumber.Text", textBoxNumber);
			layout.AddButtons(btnOK, btnCancel);
			btnOK.Click += new EventHandler(OnBtnOK);
		}

		public DialogResult Start(Point initialPosition, IElement element, GraphicLayoutController controller)
		{
			_controller = new WorksheetParameterEditorController(element);

			textBoxName.Text = _controller.Name;
			textBoxNumber.Text = _controller.Number;

			Location = initialPosition;
			return ShowDialog();
		}

		public string Description
		{
			// Unlike the other editors, the description comes from this form's own resources, not
			// from the controller.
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
				// The number is written first, so a refused number stops the name from being
				// written at all.
				_controller.Number = textBoxNumber.Text;
				_controller.Name = textBoxName.Text;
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
				// A ComandResultException puts the focus on the name box, while a validation
				// failure puts it on the number box.
				textBoxName.Focus();
			}
		}
	}
}
