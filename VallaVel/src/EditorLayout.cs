using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace VallaVel
{
	/// <summary>
	/// Lays out the controls of the compact parameter dialogs in code: one labelled row per value,
	/// OK and Cancel at the bottom, texts from the dialog's resources. Like the other editors, a
	/// dialog reopens where the last dialog of its class was closed.
	/// </summary>
	internal class EditorLayout
	{
		private const int s_margin = 12;
		private const int s_labelWidth = 175;
		private const int s_controlWidth = 220;
		private const int s_rowHeight = 28;

		/// <summary>
		/// Last closing position per dialog class; a class without an entry keeps the position
		/// passed to Start.
		/// </summary>
		private static Hashtable s_lastPositions = new Hashtable();

		private Form _form;
		private ResourceManager _resources;
		private int _y = s_margin;

		public EditorLayout(Form form, ResourceManager resources)
		{
			_form = form;
			_resources = resources;
			_form.SuspendLayout();
			_form.Text = resources.GetString("$this.Text");
			_form.FormBorderStyle = FormBorderStyle.FixedDialog;
			_form.MaximizeBox = false;
			_form.MinimizeBox = false;
			_form.ShowInTaskbar = false;
			_form.StartPosition = FormStartPosition.Manual;
			_form.HelpButton = true;
			HelpProvider helpProvider = new HelpProvider();
			helpProvider.HelpNamespace = MelriVel.Path.CompletePathToHelpFile;
			helpProvider.SetShowHelp(_form, true);
			_form.Load += new EventHandler(OnLoad);
			_form.Closing += new System.ComponentModel.CancelEventHandler(OnClosing);
		}

		/// <summary>
		/// The label of the row added last.
		/// </summary>
		public Label LastLabel;

		public T AddRow<T>(string labelKey, T control) where T : Control
		{
			Label label = new Label();
			LastLabel = label;
			label.Text = _resources.GetString(labelKey);
			label.Location = new Point(s_margin, _y + 3);
			label.Size = new Size(s_labelWidth, 20);
			control.Location = new Point(s_margin + s_labelWidth, _y);
			control.Width = s_controlWidth;
			if (control is ComboBox)
			{
				(control as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
			}
			_form.Controls.Add(label);
			_form.Controls.Add(control);
			_y += s_rowHeight;
			return control;
		}

		/// <summary>
		/// A list spans the full width below its label.
		/// </summary>
		public ListBox AddList(string labelKey, ListBox list)
		{
			Label label = new Label();
			label.Text = _resources.GetString(labelKey);
			label.Location = new Point(s_margin, _y + 3);
			label.Size = new Size(s_labelWidth + s_controlWidth, 20);
			list.Location = new Point(s_margin, _y + 24);
			list.Size = new Size(s_labelWidth + s_controlWidth, 160);
			_form.Controls.Add(label);
			_form.Controls.Add(list);
			_y += 24 + 160 + 8;
			return list;
		}

		public CheckBox AddCheckBox(string textKey)
		{
			CheckBox box = new CheckBox();
			box.Text = _resources.GetString(textKey);
			box.Location = new Point(s_margin + s_labelWidth, _y);
			box.Width = s_controlWidth;
			_form.Controls.Add(box);
			_y += s_rowHeight;
			return box;
		}

		/// <summary>
		/// Adds OK and Cancel, sizes the dialog to its rows and ends the layout.
		/// </summary>
		public void AddButtons(Button ok, Button cancel)
		{
			ok.Text = _resources.GetString("btnOK.Text");
			ok.DialogResult = DialogResult.OK;
			cancel.Text = _resources.GetString("btnCancel.Text");
			cancel.DialogResult = DialogResult.Cancel;
			int width = 2 * s_margin + s_labelWidth + s_controlWidth;
			_y += 8;
			cancel.Location = new Point(width - s_margin - cancel.Width, _y);
			ok.Location = new Point(cancel.Left - 8 - ok.Width, _y);
			_form.Controls.Add(ok);
			_form.Controls.Add(cancel);
			_form.AcceptButton = ok;
			_form.CancelButton = cancel;
			_form.ClientSize = new Size(width, _y + ok.Height + s_margin);
			_form.ResumeLayout(false);
		}

		private void OnLoad(object sender, EventArgs e)
		{
			if (s_lastPositions.ContainsKey(_form.GetType()))
			{
				_form.Location = (Point)s_lastPositions[_form.GetType()];
			}
		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			s_lastPositions[_form.GetType()] = _form.Location;
		}
	}
}
