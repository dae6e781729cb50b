/*
 * Shows the layout's worksheets in a sorted list and reports the position of the chosen one
 * through the GotoPosition event. A selection change, an OK click and a double click each raise
 * the event with the element's Position. The dialog itself moves nothing; it only closes with OK
 * or Cancel.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ApplicationController;
using LogicTimeDefinitions;

namespace LSGLEditor
{
	/// <summary>
	/// Lists the worksheets of the layout. Selecting one (and OK) asks the editor (GotoPosition) to
	/// scroll to it; OK keeps the position, Cancel lets the caller restore the former one.
	/// </summary>
	public class GotoWorksheetDialog : Form
	{
		public delegate void GotoPositionHandler(object sender, GotoPositionEventArgs args);

		public event GotoPositionHandler GotoPosition;

		public class GotoPositionEventArgs : EventArgs
		{
			private Point _position;

			public GotoPositionEventArgs(Point position)
			{
				_position = position;
			}

			public Point Position
			{
				get { return _position; }
			}
		}

		private ResourceManager _resources = new ResourceManager(typeof(GotoWorksheetDialog));
		private ListBox _listWorksheets;
		private Button _buttonOk;
		private Button _buttonCancel;

		public GotoWorksheetDialog(GraphicLayoutController controller)
		{
			InitializeComponent();
			// Only worksheet elements are listed, and the list sorts them by
			// WorksheetEntry.ToString.
			foreach (GraphicalElement element in controller.GraphicElements)
			{
				if (element is GraphicalElementWorksheet)
				{
					_listWorksheets.Items.Add(new WorksheetEntry(element));
				}
			}
			if (_listWorksheets.Items.Count > 0)
			{
				// No handler can be attached to GotoPosition yet inside the constructor, so this
				// first selection raises no event.
				_listWorksheets.SelectedIndex = 0;
			}
			// With no worksheets OK stays disabled and only Cancel closes the dialog.
			_buttonOk.Enabled = _listWorksheets.Items.Count > 0;
		}

		private void InitializeComponent()
		{
			_listWorksheets = new ListBox();
			_buttonOk = new Button();
			_buttonCancel = new Button();
			SuspendLayout();

			_listWorksheets.Location = new Point(8, 8);
			_listWorksheets.Size = new Size(264, 184);
			_listWorksheets.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_listWorksheets.Sorted = true;
			_listWorksheets.SelectedIndexChanged += new EventHandler(OnSelectedWorksheetChanged);
			_listWorksheets.DoubleClick += new EventHandler(OnListDoubleClick);

			_buttonOk.Text = _resources.GetString("buttonOk.Text");
			_buttonOk.Location = new Point(116, 200);
			_buttonOk.Size = new Size(75, 23);
			_buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_buttonOk.DialogResult = DialogResult.OK;
			_buttonOk.Click += new EventHandler(OnSelectedWorksheetChanged);

			_buttonCancel.Text = _resources.GetString("buttonCancel.Text");
			_buttonCancel.Location = new Point(197, 200);
			_buttonCancel.Size = new Size(75, 23);
			_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_buttonCancel.DialogResult = DialogResult.Cancel;

			Text = _resources.GetString("$this.Text");
			ClientSize = new Size(280, 231);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			AcceptButton = _buttonOk;
			CancelButton = _buttonCancel;
			Controls.Add(_listWorksheets);
			Controls.Add(_buttonOk);
			Controls.Add(_buttonCancel);
			ResumeLayout(false);
		}

		private void OnSelectedWorksheetChanged(object sender, EventArgs e)
		{
			// Every item is a WorksheetEntry, so the cast holds; SelectedItem is null when nothing
			// is selected, and then nothing is raised.
			WorksheetEntry entry = (WorksheetEntry)_listWorksheets.SelectedItem;
			if (entry != null && GotoPosition != null)
			{
				GotoPosition(this, new GotoPositionEventArgs(entry.Element.Position));
			}
		}

		private void OnListDoubleClick(object sender, EventArgs e)
		{
			if (_listWorksheets.SelectedItem != null)
			{
				OnSelectedWorksheetChanged(sender, e);
				// Setting DialogResult closes the modal dialog as if OK had been pressed.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// A worksheet in the list, shown by its name (or the worksheet type name when it has none).
		/// </summary>
		private class WorksheetEntry
		{
			private GraphicalElement _element;

			public WorksheetEntry(GraphicalElement element)
			{
				_element = element;
			}

			public GraphicalElement Element
			{
				get { return _element; }
			}

			public override string ToString()
			{
				// A null or empty name falls back to the localized worksheet type name, so all
				// unnamed worksheets share one label.
				string name = _element.LogicElement.GetName();
				if (name == null || name.Length == 0)
				{
					return TemplateDefinitions.LocalizedWorksheetType;
				}
				return name;
			}
		}
	}
}
