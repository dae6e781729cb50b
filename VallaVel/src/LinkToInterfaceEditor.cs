using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using LSGLLogicInterfaces;
using ApplicationController;

namespace VallaVel
{
	/// <summary>
	/// Links a point of the element to a point of another element: the sibling of LinkedWithEditor,
	/// listing the points that can be linked instead of those that are. The link is added only
	/// on OK.
	/// </summary>
	public class LinkToInterfaceEditor : System.Windows.Forms.Form, IParameterEditor
	{
		private static ResourceManager s_resources = new ResourceManager(typeof(LinkToInterfaceEditor));

		private ComboBox _fromCombo = new ComboBox();
		private ListBox _toList = new ListBox();
		private Button btnOK = new Button();
		private Button btnCancel = new Button();

		private LinkToInterfaceController _controller;
		private GraphicLayoutController _graphicController;

		public LinkToInterfaceEditor()
		{
			EditorLayout layout = new EditorLayout(this, s_resources);
			layout.AddRow("_fromLlabel.Text", _fromCombo);
			layout.AddList("_toLabel.Text", _toList);
			layout.AddButtons(btnOK, btnCancel);
			btnOK.Click += new EventHandler(OnBtnOK);
			_fromCombo.SelectedIndexChanged += new EventHandler(_fromCombo_SelectedIndexChanged);
		}

		public DialogResult Start(Point initialPosition, IElement element, GraphicLayoutController controller)
		{
			_controller = new LinkToInterfaceController(element);
			_graphicController = controller;
			// Selecting the first item fires SelectedIndexChanged, which fills the list.
			UpdateFromPoints();
			// Still needed so the list is cleared when there are no source points.
			UpdateTargetPoints();

			Location = initialPosition;
			return ShowDialog();
		}

		public string Description
		{
			get { return LinkToInterfaceController.LinkToDescription; }
		}

		protected void UpdateFromPoints()
		{
			_fromCombo.Items.Clear();
			foreach (string fromPoint in _controller.SourcePoints)
			{
				_fromCombo.Items.Add(fromPoint);
			}
			if (_fromCombo.Items.Count > 0)
			{
				_fromCombo.SelectedIndex = 0;
			}
		}

		protected void UpdateTargetPoints()
		{
			_toList.Items.Clear();
			if (_fromCombo.SelectedItem != null)
			{
				foreach (string point in _controller.TargetPointsFor((string)_fromCombo.SelectedItem))
				{
					_toList.Items.Add(point);
				}
			}
			btnOK.Enabled = _toList.Items.Count > 0;
		}

		private void _fromCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateTargetPoints();
		}

		/// <summary>
		/// Without a chosen target the dialog stays open.
		/// </summary>
		private void OnBtnOK(object sender, EventArgs e)
		{
			if (_fromCombo.SelectedItem == null || _toList.SelectedItem == null)
			{
				DialogResult = DialogResult.None;
				return;
			}
			_controller.Link((string)_fromCombo.SelectedItem, (string)_toList.SelectedItem, _graphicController);
		}
	}
}
