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
	/// Parameter editor for output elements (and inputs linked to a bidirectional gate): object
	/// type, subtype and send type. Edits go to an OutputParameterController and are committed
	/// only on OK.
	/// </summary>
	public class OutputParameterEditor : System.Windows.Forms.Form, IParameterEditor
	{
		private static ResourceManager s_resources = new ResourceManager(typeof(OutputParameterEditor));

		private ComboBox ObjectTypeCombo = new ComboBox();
		private ComboBox SubtypeCombo = new ComboBox();
		private ComboBox SendTypeCombo = new ComboBox();
		private Button OK = new Button();
		private Button Cancel = new Button();

		private OutputParameterController _context;

		/// <summary>
		/// Set while the combos are filled, so their change handlers do not write to the controller.
		/// </summary>
		private bool _isInInitialization = false;

		public OutputParameterEditor()
		{
			EditorLayout layout = new EditorLayout(this, s_resources);
			layout.AddRow("ObjectTypeLabel.Text", ObjectTypeCombo);
			layout.AddRow("SubtypeLabel.Text", SubtypeCombo);
			layout.AddRow("SendTypeLabel.Text", SendTypeCombo);
			layout.AddButtons(OK, Cancel);
			OK.Click += new EventHandler(OK_Click);
			ObjectTypeCombo.SelectedIndexChanged += new EventHandler(ObjectTypeCombo_SelectedIndexChanged);

			foreach (string type in CommunicationObjectController.ObjectTypes)
			{
				ObjectTypeCombo.Items.Add(type);
			}
			foreach (string sendType in ParameterDefinitions.LocalizedSendTypes)
			{
				SendTypeCombo.Items.Add(sendType);
			}
		}

		public DialogResult Start(Point initialPosition, IElement element, GraphicLayoutController controller)
		{
			_context = new OutputParameterController(element);

			_isInInitialization = true;
			try
			{
				ObjectTypeCombo.SelectedItem = _context.Type;
				ObjectTypeCombo.Enabled = !_context.TypeIsFrozen;
				UpdateListOfValidSubtypes();
				SendTypeCombo.SelectedItem = _context.SendType;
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
			get { return OutputParameterController.Description; }
		}

		protected void UpdateListOfValidSubtypes()
		{
			SubtypeCombo.Items.Clear();
			foreach (string subtype in _context.ValidSubtypes)
			{
				SubtypeCombo.Items.Add(subtype);
			}
			SubtypeCombo.SelectedItem = _context.Subtype;
			// The subtype is only editable when there is a choice and the type is not frozen.
			SubtypeCombo.Enabled = SubtypeCombo.Items.Count > 1 && !_context.TypeIsFrozen;
		}

		private void ObjectTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_isInInitialization)
				return;
			_context.Type = (string)ObjectTypeCombo.SelectedItem;
			_isInInitialization = true;
			try
			{
				UpdateListOfValidSubtypes();
			}
			finally
			{
				_isInInitialization = false;
			}
		}

		private void OK_Click(object sender, EventArgs e)
		{
			try
			{
				if (SubtypeCombo.SelectedItem != null)
				{
					_context.Subtype = (string)SubtypeCombo.SelectedItem;
				}
				if (SendTypeCombo.SelectedItem != null)
				{
					_context.SendType = (string)SendTypeCombo.SelectedItem;
				}
				_context.Commit();
			}
			catch (ComandResultException x)
			{
				MessageBox.Show(this, x.Message);
				DialogResult = DialogResult.None;
			}
		}
	}
}
