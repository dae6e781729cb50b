/*
 * Shows a modal dialog for editing one element's communication object. Start builds an edit
 * context from the element with CreateUndoableEditObject, copies its values into the controls,
 * fills the association list and then calls ShowDialog. The association buttons change the context
 * right away and then rebuild the list from it. Priority and the flag check boxes are written back
 * only in OK_Click, which then calls Commit; Cancel never calls Commit. A static position field is
 * shared by every instance so that each new dialog opens where the last one was closed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using MelriVel;
using ApplicationController;
using InteropDalralioDom;
using LogicTimeDefinitions;
using LSGLLogic;
using LoggingFramework;
using LSGLLogicInterfaces;

namespace VallaVel
{
	/// <summary>
	/// Dialog for editing a communication object.
	/// </summary>
	public class CommunicationObjectEditor : System.Windows.Forms.Form, IParameterEditor
	{
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button CANCEL;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox nameBox;
		private System.Windows.Forms.Label priorityLabel;
		private System.Windows.Forms.ComboBox priorityBox;
		private System.Windows.Forms.Label typeLabel;
		private System.Windows.Forms.TextBox typeBox;
		private System.Windows.Forms.CheckBox communicationCheckBox;
		private System.Windows.Forms.CheckBox writeCheckBox;

		private System.Windows.Forms.CheckBox updateCheckBox;
		private System.Windows.Forms.CheckBox readCheckBox;
		private System.Windows.Forms.CheckBox transmitCheckBox;
		private System.Windows.Forms.Label associationsLabel;
		private System.Windows.Forms.Button setSendingButton;
		private System.Windows.Forms.Button deleteAssociationButton;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ListView associationsListView;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.HelpProvider helpProvider1;
        private Label labelFunction;
        private TextBox textBoxFunction;

		/// <summary>
		/// Shared by all instances. Closing stores the dialog's location here and Load restores it.
		/// Point.Empty means no dialog has closed yet, so the designer location is used.
		/// </summary>
		private static Point s_lastPosition = Point.Empty;
        private Button buttonStandard;
        private Button buttonParameter;

		/// <summary>
		/// Set only by Start, so Start must run before any handler fires. Handlers cast it to
		/// CommunicationObjectController.IContext to reach priority, flags, type and Commit.
		/// </summary>
		private CommunicationObjectController.IEditObjectContext _context;
		private GraphicLayoutController _controller;

		/// <summary>
		/// Orders association rows by their group address using the comparer from GroupAddress, not
		/// by plain text.
		/// </summary>
		class Comparer : IComparer
		{
			IComparer _addressComparer = MelriVel.GroupAddress.CreateAddressComparer();

			public Comparer()
			{
			}

			public int Compare(System.Object x, System.Object y) 
			{
				// Index 4 is the address because UpdateAssociations builds each row as the send
				// text plus four subitems: main group, middle group, subgroup and address (indices
				// 0 to 4).
				return _addressComparer.Compare(((ListViewItem) x).SubItems[4].Text, ((ListViewItem) y).SubItems[4].Text);
			}
		}

        private ToolTip toolTip1;
        private IElement _element;

		public CommunicationObjectEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			helpProvider1.HelpNamespace = MelriVel.Path.CompletePathToHelpFile;
		}

		/// <summary>
		/// initialPosition is not used; placement comes from s_lastPosition in the Load handler.
		/// The returned result comes from ShowDialog, and OK_Click runs before the OK button closes
		/// the dialog.
		/// </summary>
		public System.Windows.Forms.DialogResult Start(Point initialPosition, IElement element, GraphicLayoutController controller)
		{
			_context = CommunicationObjectController.EditObjectContext.CreateUndoableEditObject(element);
            _element = element;
			_controller = controller;

			nameBox.Text = _context.Name;
			// Name, type and function are shown read-only; only StartParameterEditor changes the
			// type text afterwards.
			nameBox.Enabled = false;

			typeBox.Text = (_context as CommunicationObjectController.IContext).ObjectType;
			typeBox.Enabled = false;

			textBoxFunction.Enabled = false;
			textBoxFunction.Text = _context.Function;


			// The items are cleared and refilled before Text is set, so that in this DropDownList
			// box the stored priority can match an item.
			priorityBox.Items.Clear();
			foreach(string priorityName in CommunicationObjectController.Priorities)
			{
				priorityBox.Items.Add(priorityName);
			}
			priorityBox.Text = (_context as CommunicationObjectController.IContext).Priority;

			readCheckBox.Checked = (_context as CommunicationObjectController.IContext).ReadEnabled;
			writeCheckBox.Checked = (_context as CommunicationObjectController.IContext).WriteEnabled;
			transmitCheckBox.Checked = (_context as CommunicationObjectController.IContext).TransmissionEnabled;
			updateCheckBox.Checked = (_context as CommunicationObjectController.IContext).UpdateEnabled;
			communicationCheckBox.Checked = (_context as CommunicationObjectController.IContext).CommunicationEnabled;

			UpdateAssociations();

			return ShowDialog();
		}

		private void UpdateAssociations()
		{
			// Rebuilds the whole list from the context after every change, so the list always
			// mirrors _context.Associations.
			associationsListView.Items.Clear();

			foreach(CommunicationObjectController.Association association in _context.Associations)
			{
				ListViewItem assocListItem = new ListViewItem(InputParameterController.ToLocalizedYesNo(association.Send));
				assocListItem.SubItems.Add(association.MaingroupName);
				assocListItem.SubItems.Add(association.MiddlegroupName);
				assocListItem.SubItems.Add(association.SubgroupName);
				assocListItem.SubItems.Add(association.Address);
				associationsListView.Items.Add(assocListItem);
			}

			// With no rows, both buttons are disabled; their handlers still check for a selection
			// themselves.
			if (associationsListView.Items.Count == 0)
			{
				setSendingButton.Enabled = false;
				deleteAssociationButton.Enabled = false;
			}
			else
			{
				setSendingButton.Enabled = true;
				deleteAssociationButton.Enabled = true;
			}

			// Setting the sorter sorts the rows just added, so they appear in address order rather
			// than context order.
			associationsListView.ListViewItemSorter = new Comparer();
		}

		public string Description
		{
			get { return CommunicationObjectController.CommunicationObjectEditorDescription; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components !=null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CommunicationObjectEditor));
            this.OK = new System.Windows.Forms.Button();
            this.CANCEL = new System.Windows.Forms.Button();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.priorityBox = new System.Windows.Forms.ComboBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.typeBox = new System.Windows.Forms.TextBox();
            this.communicationCheckBox = new System.Windows.Forms.CheckBox();
            this.writeCheckBox = new System.Windows.Forms.CheckBox();
            this.updateCheckBox = new System.Windows.Forms.CheckBox();
            this.readCheckBox = new System.Windows.Forms.CheckBox();
            this.transmitCheckBox = new System.Windows.Forms.CheckBox();
            this.associationsLabel = new System.Windows.Forms.Label();
            this.setSendingButton = new System.Windows.Forms.Button();
            this.deleteAssociationButton = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.associationsListView = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelFunction = new System.Windows.Forms.Label();
            this.textBoxFunction = new System.Windows.Forms.TextBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.buttonStandard = new System.Windows.Forms.Button();
            this.buttonParameter = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.OK.AccessibleDescription = resources.GetString("OK.AccessibleDescription");
            this.OK.AccessibleName = resources.GetString("OK.AccessibleName");
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("OK.Anchor")));
            this.OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OK.BackgroundImage")));
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("OK.Dock")));
            this.OK.Enabled = ((bool)(resources.GetObject("OK.Enabled")));
            this.OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("OK.FlatStyle")));
            this.OK.Font = ((System.Drawing.Font)(resources.GetObject("OK.Font")));
            this.helpProvider1.SetHelpKeyword(this.OK, resources.GetString("OK.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.OK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("OK.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.OK, resources.GetString("OK.HelpString"));
            this.OK.Image = ((System.Drawing.Image)(resources.GetObject("OK.Image")));
            this.OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OK.ImageAlign")));
            this.OK.ImageIndex = ((int)(resources.GetObject("OK.ImageIndex")));
            this.OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("OK.ImeMode")));
            this.OK.Location = ((System.Drawing.Point)(resources.GetObject("OK.Location")));
            this.OK.Name = "OK";
            this.OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("OK.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.OK, ((bool)(resources.GetObject("OK.ShowHelp"))));
            this.OK.Size = ((System.Drawing.Size)(resources.GetObject("OK.Size")));
            this.OK.TabIndex = ((int)(resources.GetObject("OK.TabIndex")));
            this.OK.Text = resources.GetString("OK.Text");
            this.OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OK.TextAlign")));
            this.toolTip1.SetToolTip(this.OK, resources.GetString("OK.ToolTip"));
            this.OK.Visible = ((bool)(resources.GetObject("OK.Visible")));
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // CANCEL
            // 
            this.CANCEL.AccessibleDescription = resources.GetString("CANCEL.AccessibleDescription");
            this.CANCEL.AccessibleName = resources.GetString("CANCEL.AccessibleName");
            this.CANCEL.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CANCEL.Anchor")));
            this.CANCEL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CANCEL.BackgroundImage")));
            this.CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CANCEL.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CANCEL.Dock")));
            this.CANCEL.Enabled = ((bool)(resources.GetObject("CANCEL.Enabled")));
            this.CANCEL.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CANCEL.FlatStyle")));
            this.CANCEL.Font = ((System.Drawing.Font)(resources.GetObject("CANCEL.Font")));
            this.helpProvider1.SetHelpKeyword(this.CANCEL, resources.GetString("CANCEL.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.CANCEL, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("CANCEL.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.CANCEL, resources.GetString("CANCEL.HelpString"));
            this.CANCEL.Image = ((System.Drawing.Image)(resources.GetObject("CANCEL.Image")));
            this.CANCEL.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CANCEL.ImageAlign")));
            this.CANCEL.ImageIndex = ((int)(resources.GetObject("CANCEL.ImageIndex")));
            this.CANCEL.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CANCEL.ImeMode")));
            this.CANCEL.Location = ((System.Drawing.Point)(resources.GetObject("CANCEL.Location")));
            this.CANCEL.Name = "CANCEL";
            this.CANCEL.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CANCEL.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.CANCEL, ((bool)(resources.GetObject("CANCEL.ShowHelp"))));
            this.CANCEL.Size = ((System.Drawing.Size)(resources.GetObject("CANCEL.Size")));
            this.CANCEL.TabIndex = ((int)(resources.GetObject("CANCEL.TabIndex")));
            this.CANCEL.Text = resources.GetString("CANCEL.Text");
            this.CANCEL.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CANCEL.TextAlign")));
            this.toolTip1.SetToolTip(this.CANCEL, resources.GetString("CANCEL.ToolTip"));
            this.CANCEL.Visible = ((bool)(resources.GetObject("CANCEL.Visible")));
            // 
            // nameLabel
            // 
            this.nameLabel.AccessibleDescription = resources.GetString("nameLabel.AccessibleDescription");
            this.nameLabel.AccessibleName = resources.GetString("nameLabel.AccessibleName");
            this.nameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nameLabel.Anchor")));
            this.nameLabel.AutoSize = ((bool)(resources.GetObject("nameLabel.AutoSize")));
            this.nameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nameLabel.Dock")));
            this.nameLabel.Enabled = ((bool)(resources.GetObject("nameLabel.Enabled")));
            this.nameLabel.Font = ((System.Drawing.Font)(resources.GetObject("nameLabel.Font")));
            this.helpProvider1.SetHelpKeyword(this.nameLabel, resources.GetString("nameLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.nameLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("nameLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.nameLabel, resources.GetString("nameLabel.HelpString"));
            this.nameLabel.Image = ((System.Drawing.Image)(resources.GetObject("nameLabel.Image")));
            this.nameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("nameLabel.ImageAlign")));
            this.nameLabel.ImageIndex = ((int)(resources.GetObject("nameLabel.ImageIndex")));
            this.nameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nameLabel.ImeMode")));
            this.nameLabel.Location = ((System.Drawing.Point)(resources.GetObject("nameLabel.Location")));
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nameLabel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.nameLabel, ((bool)(resources.GetObject("nameLabel.ShowHelp"))));
            this.nameLabel.Size = ((System.Drawing.Size)(resources.GetObject("nameLabel.Size")));
            this.nameLabel.TabIndex = ((int)(resources.GetObject("nameLabel.TabIndex")));
            this.nameLabel.Text = resources.GetString("nameLabel.Text");
            this.nameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("nameLabel.TextAlign")));
            this.toolTip1.SetToolTip(this.nameLabel, resources.GetString("nameLabel.ToolTip"));
            this.nameLabel.Visible = ((bool)(resources.GetObject("nameLabel.Visible")));
            // 
            // nameBox
            // 
            this.nameBox.AccessibleDescription = resources.GetString("nameBox.AccessibleDescription");
            this.nameBox.AccessibleName = resources.GetString("nameBox.AccessibleName");
            this.nameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nameBox.Anchor")));
            this.nameBox.AutoSize = ((bool)(resources.GetObject("nameBox.AutoSize")));
            this.nameBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("nameBox.BackgroundImage")));
            this.nameBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nameBox.Dock")));
            this.nameBox.Enabled = ((bool)(resources.GetObject("nameBox.Enabled")));
            this.nameBox.Font = ((System.Drawing.Font)(resources.GetObject("nameBox.Font")));
            this.helpProvider1.SetHelpKeyword(this.nameBox, resources.GetString("nameBox.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.nameBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("nameBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.nameBox, resources.GetString("nameBox.HelpString"));
            this.nameBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nameBox.ImeMode")));
            this.nameBox.Location = ((System.Drawing.Point)(resources.GetObject("nameBox.Location")));
            this.nameBox.MaxLength = ((int)(resources.GetObject("nameBox.MaxLength")));
            this.nameBox.Multiline = ((bool)(resources.GetObject("nameBox.Multiline")));
            this.nameBox.Name = "nameBox";
            this.nameBox.PasswordChar = ((char)(resources.GetObject("nameBox.PasswordChar")));
            this.nameBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nameBox.RightToLeft")));
            this.nameBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("nameBox.ScrollBars")));
            this.helpProvider1.SetShowHelp(this.nameBox, ((bool)(resources.GetObject("nameBox.ShowHelp"))));
            this.nameBox.Size = ((System.Drawing.Size)(resources.GetObject("nameBox.Size")));
            this.nameBox.TabIndex = ((int)(resources.GetObject("nameBox.TabIndex")));
            this.nameBox.Text = resources.GetString("nameBox.Text");
            this.nameBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nameBox.TextAlign")));
            this.toolTip1.SetToolTip(this.nameBox, resources.GetString("nameBox.ToolTip"));
            this.nameBox.Visible = ((bool)(resources.GetObject("nameBox.Visible")));
            this.nameBox.WordWrap = ((bool)(resources.GetObject("nameBox.WordWrap")));
            // 
            // priorityLabel
            // 
            this.priorityLabel.AccessibleDescription = resources.GetString("priorityLabel.AccessibleDescription");
            this.priorityLabel.AccessibleName = resources.GetString("priorityLabel.AccessibleName");
            this.priorityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("priorityLabel.Anchor")));
            this.priorityLabel.AutoSize = ((bool)(resources.GetObject("priorityLabel.AutoSize")));
            this.priorityLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("priorityLabel.Dock")));
            this.priorityLabel.Enabled = ((bool)(resources.GetObject("priorityLabel.Enabled")));
            this.priorityLabel.Font = ((System.Drawing.Font)(resources.GetObject("priorityLabel.Font")));
            this.helpProvider1.SetHelpKeyword(this.priorityLabel, resources.GetString("priorityLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.priorityLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("priorityLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.priorityLabel, resources.GetString("priorityLabel.HelpString"));
            this.priorityLabel.Image = ((System.Drawing.Image)(resources.GetObject("priorityLabel.Image")));
            this.priorityLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("priorityLabel.ImageAlign")));
            this.priorityLabel.ImageIndex = ((int)(resources.GetObject("priorityLabel.ImageIndex")));
            this.priorityLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("priorityLabel.ImeMode")));
            this.priorityLabel.Location = ((System.Drawing.Point)(resources.GetObject("priorityLabel.Location")));
            this.priorityLabel.Name = "priorityLabel";
            this.priorityLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("priorityLabel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.priorityLabel, ((bool)(resources.GetObject("priorityLabel.ShowHelp"))));
            this.priorityLabel.Size = ((System.Drawing.Size)(resources.GetObject("priorityLabel.Size")));
            this.priorityLabel.TabIndex = ((int)(resources.GetObject("priorityLabel.TabIndex")));
            this.priorityLabel.Text = resources.GetString("priorityLabel.Text");
            this.priorityLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("priorityLabel.TextAlign")));
            this.toolTip1.SetToolTip(this.priorityLabel, resources.GetString("priorityLabel.ToolTip"));
            this.priorityLabel.Visible = ((bool)(resources.GetObject("priorityLabel.Visible")));
            // 
            // priorityBox
            // 
            this.priorityBox.AccessibleDescription = resources.GetString("priorityBox.AccessibleDescription");
            this.priorityBox.AccessibleName = resources.GetString("priorityBox.AccessibleName");
            this.priorityBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("priorityBox.Anchor")));
            this.priorityBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("priorityBox.BackgroundImage")));
            this.priorityBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("priorityBox.Dock")));
            this.priorityBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityBox.Enabled = ((bool)(resources.GetObject("priorityBox.Enabled")));
            this.priorityBox.Font = ((System.Drawing.Font)(resources.GetObject("priorityBox.Font")));
            this.helpProvider1.SetHelpKeyword(this.priorityBox, resources.GetString("priorityBox.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.priorityBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("priorityBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.priorityBox, resources.GetString("priorityBox.HelpString"));
            this.priorityBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("priorityBox.ImeMode")));
            this.priorityBox.IntegralHeight = ((bool)(resources.GetObject("priorityBox.IntegralHeight")));
            this.priorityBox.ItemHeight = ((int)(resources.GetObject("priorityBox.ItemHeight")));
            this.priorityBox.Location = ((System.Drawing.Point)(resources.GetObject("priorityBox.Location")));
            this.priorityBox.MaxDropDownItems = ((int)(resources.GetObject("priorityBox.MaxDropDownItems")));
            this.priorityBox.MaxLength = ((int)(resources.GetObject("priorityBox.MaxLength")));
            this.priorityBox.Name = "priorityBox";
            this.priorityBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("priorityBox.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.priorityBox, ((bool)(resources.GetObject("priorityBox.ShowHelp"))));
            this.priorityBox.Size = ((System.Drawing.Size)(resources.GetObject("priorityBox.Size")));
            this.priorityBox.TabIndex = ((int)(resources.GetObject("priorityBox.TabIndex")));
            this.priorityBox.Text = resources.GetString("priorityBox.Text");
            this.toolTip1.SetToolTip(this.priorityBox, resources.GetString("priorityBox.ToolTip"));
            this.priorityBox.Visible = ((bool)(resources.GetObject("priorityBox.Visible")));
            // 
            // typeLabel
            // 
            this.typeLabel.AccessibleDescription = resources.GetString("typeLabel.AccessibleDescription");
            this.typeLabel.AccessibleName = resources.GetString("typeLabel.AccessibleName");
            this.typeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("typeLabel.Anchor")));
            this.typeLabel.AutoSize = ((bool)(resources.GetObject("typeLabel.AutoSize")));
            this.typeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("typeLabel.Dock")));
            this.typeLabel.Enabled = ((bool)(resources.GetObject("typeLabel.Enabled")));
            this.typeLabel.Font = ((System.Drawing.Font)(resources.GetObject("typeLabel.Font")));
            this.helpProvider1.SetHelpKeyword(this.typeLabel, resources.GetString("typeLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.typeLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("typeLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.typeLabel, resources.GetString("typeLabel.HelpString"));
            this.typeLabel.Image = ((System.Drawing.Image)(resources.GetObject("typeLabel.Image")));
            this.typeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("typeLabel.ImageAlign")));
            this.typeLabel.ImageIndex = ((int)(resources.GetObject("typeLabel.ImageIndex")));
            this.typeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("typeLabel.ImeMode")));
            this.typeLabel.Location = ((System.Drawing.Point)(resources.GetObject("typeLabel.Location")));
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("typeLabel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.typeLabel, ((bool)(resources.GetObject("typeLabel.ShowHelp"))));
            this.typeLabel.Size = ((System.Drawing.Size)(resources.GetObject("typeLabel.Size")));
            this.typeLabel.TabIndex = ((int)(resources.GetObject("typeLabel.TabIndex")));
            this.typeLabel.Text = resources.GetString("typeLabel.Text");
            this.typeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("typeLabel.TextAlign")));
            this.toolTip1.SetToolTip(this.typeLabel, resources.GetString("typeLabel.ToolTip"));
            this.typeLabel.Visible = ((bool)(resources.GetObject("typeLabel.Visible")));
            // 
            // typeBox
            // 
            this.typeBox.AccessibleDescription = resources.GetString("typeBox.AccessibleDescription");
            this.typeBox.AccessibleName = resources.GetString("typeBox.AccessibleName");
            this.typeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("typeBox.Anchor")));
            this.typeBox.AutoSize = ((bool)(resources.GetObject("typeBox.AutoSize")));
            this.typeBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("typeBox.BackgroundImage")));
            this.typeBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("typeBox.Dock")));
            this.typeBox.Enabled = ((bool)(resources.GetObject("typeBox.Enabled")));
            this.typeBox.Font = ((System.Drawing.Font)(resources.GetObject("typeBox.Font")));
            this.helpProvider1.SetHelpKeyword(this.typeBox, resources.GetString("typeBox.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.typeBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("typeBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.typeBox, resources.GetString("typeBox.HelpString"));
            this.typeBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("typeBox.ImeMode")));
            this.typeBox.Location = ((System.Drawing.Point)(resources.GetObject("typeBox.Location")));
            this.typeBox.MaxLength = ((int)(resources.GetObject("typeBox.MaxLength")));
            this.typeBox.Multiline = ((bool)(resources.GetObject("typeBox.Multiline")));
            this.typeBox.Name = "typeBox";
            this.typeBox.PasswordChar = ((char)(resources.GetObject("typeBox.PasswordChar")));
            this.typeBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("typeBox.RightToLeft")));
            this.typeBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("typeBox.ScrollBars")));
            this.helpProvider1.SetShowHelp(this.typeBox, ((bool)(resources.GetObject("typeBox.ShowHelp"))));
            this.typeBox.Size = ((System.Drawing.Size)(resources.GetObject("typeBox.Size")));
            this.typeBox.TabIndex = ((int)(resources.GetObject("typeBox.TabIndex")));
            this.typeBox.Text = resources.GetString("typeBox.Text");
            this.typeBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("typeBox.TextAlign")));
            this.toolTip1.SetToolTip(this.typeBox, resources.GetString("typeBox.ToolTip"));
            this.typeBox.Visible = ((bool)(resources.GetObject("typeBox.Visible")));
            this.typeBox.WordWrap = ((bool)(resources.GetObject("typeBox.WordWrap")));
            // 
            // communicationCheckBox
            // 
            this.communicationCheckBox.AccessibleDescription = resources.GetString("communicationCheckBox.AccessibleDescription");
            this.communicationCheckBox.AccessibleName = resources.GetString("communicationCheckBox.AccessibleName");
            this.communicationCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("communicationCheckBox.Anchor")));
            this.communicationCheckBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("communicationCheckBox.Appearance")));
            this.communicationCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("communicationCheckBox.BackgroundImage")));
            this.communicationCheckBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("communicationCheckBox.CheckAlign")));
            this.communicationCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("communicationCheckBox.Dock")));
            this.communicationCheckBox.Enabled = ((bool)(resources.GetObject("communicationCheckBox.Enabled")));
            this.communicationCheckBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("communicationCheckBox.FlatStyle")));
            this.communicationCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("communicationCheckBox.Font")));
            this.helpProvider1.SetHelpKeyword(this.communicationCheckBox, resources.GetString("communicationCheckBox.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.communicationCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("communicationCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.communicationCheckBox, resources.GetString("communicationCheckBox.HelpString"));
            this.communicationCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("communicationCheckBox.Image")));
            this.communicationCheckBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("communicationCheckBox.ImageAlign")));
            this.communicationCheckBox.ImageIndex = ((int)(resources.GetObject("communicationCheckBox.ImageIndex")));
            this.communicationCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("communicationCheckBox.ImeMode")));
            this.communicationCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("communicationCheckBox.Location")));
            this.communicationCheckBox.Name = "communicationCheckBox";
            this.communicationCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("communicationCheckBox.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.communicationCheckBox, ((bool)(resources.GetObject("communicationCheckBox.ShowHelp"))));
            this.communicationCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("communicationCheckBox.Size")));
            this.communicationCheckBox.TabIndex = ((int)(resources.GetObject("communicationCheckBox.TabIndex")));
            this.communicationCheckBox.Text = resources.GetString("communicationCheckBox.Text");
            this.communicationCheckBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("communicationCheckBox.TextAlign")));
            this.toolTip1.SetToolTip(this.communicationCheckBox, resources.GetString("communicationCheckBox.ToolTip"));
            this.communicationCheckBox.Visible = ((bool)(resources.GetObject("communicationCheckBox.Visible")));
            // 
            // writeCheckBox
            // 
            this.writeCheckBox.AccessibleDescription = resources.GetString("writeCheckBox.AccessibleDescription");
            this.writeCheckBox.AccessibleName = resources.GetString("writeCheckBox.AccessibleName");
            this.writeCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("writeCheckBox.Anchor")));
            this.writeCheckBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("writeCheckBox.Appearance")));
            this.writeCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("writeCheckBox.BackgroundImage")));
            this.writeCheckBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("writeCheckBox.CheckAlign")));
            this.writeCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("writeCheckBox.Dock")));
            this.writeCheckBox.Enabled = ((bool)(resources.GetObject("writeCheckBox.Enabled")));
            this.writeCheckBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("writeCheckBox.FlatStyle")));
            this.writeCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("writeCheckBox.Font")));
            this.helpProvider1.SetHelpKeyword(this.writeCheckBox, resources.GetString("writeCheckBox.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.writeCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("writeCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.writeCheckBox, resources.GetString("writeCheckBox.HelpString"));
            this.writeCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("writeCheckBox.Image")));
            this.writeCheckBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("writeCheckBox.ImageAlign")));
            this.writeCheckBox.ImageIndex = ((int)(resources.GetObject("writeCheckBox.ImageIndex")));
            this.writeCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("writeCheckBox.ImeMode")));
            this.writeCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("writeCheckBox.Location")));
            this.writeCheckBox.Name = "writeCheckBox";
            this.writeCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("writeCheckBox.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.writeCheckBox, ((bool)(resources.GetObject("writeCheckBox.ShowHelp"))));
            this.writeCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("writeCheckBox.Size")));
            this.writeCheckBox.TabIndex = ((int)(resources.GetObject("writeCheckBox.TabIndex")));
            this.writeCheckBox.Text = resources.GetString("writeCheckBox.Text");
            this.writeCheckBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("writeCheckBox.TextAlign")));
            this.toolTip1.SetToolTip(this.writeCheckBox, resources.GetString("writeCheckBox.ToolTip"));
            this.writeCheckBox.Visible = ((bool)(resources.GetObject("writeCheckBox.Visible")));
            // 
            // updateCheckBox
            // 
            this.updateCheckBox.AccessibleDescription = resources.GetString("updateCheckBox.AccessibleDescription");
            this.updateCheckBox.AccessibleName = resources.GetString("updateCheckBox.AccessibleName");
            this.updateCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updateCheckBox.Anchor")));
            this.updateCheckBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("updateCheckBox.Appearance")));
            this.updateCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("updateCheckBox.BackgroundImage")));
            this.updateCheckBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("updateCheckBox.CheckAlign")));
            this.updateCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updateCheckBox.Dock")));
            this.updateCheckBox.Enabled = ((bool)(resources.GetObject("updateCheckBox.Enabled")));
            this.updateCheckBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("updateCheckBox.FlatStyle")));
            this.updateCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("updateCheckBox.Font")));
            this.helpProvider1.SetHelpKeyword(this.updateCheckBox, resources.GetString("updateCheckBox.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.updateCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("updateCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.updateCheckBox, resources.GetString("updateCheckBox.HelpString"));
            this.updateCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("updateCheckBox.Image")));
            this.updateCheckBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("updateCheckBox.ImageAlign")));
            this.updateCheckBox.ImageIndex = ((int)(resources.GetObject("updateCheckBox.ImageIndex")));
            this.updateCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updateCheckBox.ImeMode")));
            this.updateCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("updateCheckBox.Location")));
            this.updateCheckBox.Name = "updateCheckBox";
            this.updateCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updateCheckBox.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.updateCheckBox, ((bool)(resources.GetObject("updateCheckBox.ShowHelp"))));
            this.updateCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("updateCheckBox.Size")));
            this.updateCheckBox.TabIndex = ((int)(resources.GetObject("updateCheckBox.TabIndex")));
            this.updateCheckBox.Text = resources.GetString("updateCheckBox.Text");
            this.updateCheckBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("updateCheckBox.TextAlign")));
            this.toolTip1.SetToolTip(this.updateCheckBox, resources.GetString("updateCheckBox.ToolTip"));
            this.updateCheckBox.Visible = ((bool)(resources.GetObject("updateCheckBox.Visible")));
            // 
            // readCheckBox
            // 
            this.readCheckBox.AccessibleDescription = resources.GetString("readCheckBox.AccessibleDescription");
            this.readCheckBox.AccessibleName = resources.GetString("readCheckBox.AccessibleName");
            this.readCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("readCheckBox.Anchor")));
            this.readCheckBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("readCheckBox.Appearance")));
            this.readCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("readCheckBox.BackgroundImage")));
            this.readCheckBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("readCheckBox.CheckAlign")));
            this.readCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("readCheckBox.Dock")));
            this.readCheckBox.Enabled = ((bool)(resources.GetObject("readCheckBox.Enabled")));
            this.readCheckBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("readCheckBox.FlatStyle")));
            this.readCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("readCheckBox.Font")));
            this.helpProvider1.SetHelpKeyword(this.readCheckBox, resources.GetString("readCheckBox.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.readCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("readCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.readCheckBox, resources.GetString("readCheckBox.HelpString"));
            this.readCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("readCheckBox.Image")));
            this.readCheckBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("readCheckBox.ImageAlign")));
            this.readCheckBox.ImageIndex = ((int)(resources.GetObject("readCheckBox.ImageIndex")));
            this.readCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("readCheckBox.ImeMode")));
            this.readCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("readCheckBox.Location")));
            this.readCheckBox.Name = "readCheckBox";
            this.readCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("readCheckBox.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.readCheckBox, ((bool)(resources.GetObject("readCheckBox.ShowHelp"))));
            this.readCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("readCheckBox.Size")));
            this.readCheckBox.TabIndex = ((int)(resources.GetObject("readCheckBox.TabIndex")));
            this.readCheckBox.Text = resources.GetString("readCheckBox.Text");
            this.readCheckBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("readCheckBox.TextAlign")));
            this.toolTip1.SetToolTip(this.readCheckBox, resources.GetString("readCheckBox.ToolTip"));
            this.readCheckBox.Visible = ((bool)(resources.GetObject("readCheckBox.Visible")));
            // 
            // transmitCheckBox
            // 
            this.transmitCheckBox.AccessibleDescription = resources.GetString("transmitCheckBox.AccessibleDescription");
            this.transmitCheckBox.AccessibleName = resources.GetString("transmitCheckBox.AccessibleName");
            this.transmitCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("transmitCheckBox.Anchor")));
            this.transmitCheckBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("transmitCheckBox.Appearance")));
            this.transmitCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("transmitCheckBox.BackgroundImage")));
            this.transmitCheckBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("transmitCheckBox.CheckAlign")));
            this.transmitCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("transmitCheckBox.Dock")));
            this.transmitCheckBox.Enabled = ((bool)(resources.GetObject("transmitCheckBox.Enabled")));
            this.transmitCheckBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("transmitCheckBox.FlatStyle")));
            this.transmitCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("transmitCheckBox.Font")));
            this.helpProvider1.SetHelpKeyword(this.transmitCheckBox, resources.GetString("transmitCheckBox.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.transmitCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("transmitCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.transmitCheckBox, resources.GetString("transmitCheckBox.HelpString"));
            this.transmitCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("transmitCheckBox.Image")));
            this.transmitCheckBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("transmitCheckBox.ImageAlign")));
            this.transmitCheckBox.ImageIndex = ((int)(resources.GetObject("transmitCheckBox.ImageIndex")));
            this.transmitCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("transmitCheckBox.ImeMode")));
            this.transmitCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("transmitCheckBox.Location")));
            this.transmitCheckBox.Name = "transmitCheckBox";
            this.transmitCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("transmitCheckBox.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.transmitCheckBox, ((bool)(resources.GetObject("transmitCheckBox.ShowHelp"))));
            this.transmitCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("transmitCheckBox.Size")));
            this.transmitCheckBox.TabIndex = ((int)(resources.GetObject("transmitCheckBox.TabIndex")));
            this.transmitCheckBox.Text = resources.GetString("transmitCheckBox.Text");
            this.transmitCheckBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("transmitCheckBox.TextAlign")));
            this.toolTip1.SetToolTip(this.transmitCheckBox, resources.GetString("transmitCheckBox.ToolTip"));
            this.transmitCheckBox.Visible = ((bool)(resources.GetObject("transmitCheckBox.Visible")));
            // 
            // associationsLabel
            // 
            this.associationsLabel.AccessibleDescription = resources.GetString("associationsLabel.AccessibleDescription");
            this.associationsLabel.AccessibleName = resources.GetString("associationsLabel.AccessibleName");
            this.associationsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("associationsLabel.Anchor")));
            this.associationsLabel.AutoSize = ((bool)(resources.GetObject("associationsLabel.AutoSize")));
            this.associationsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("associationsLabel.Dock")));
            this.associationsLabel.Enabled = ((bool)(resources.GetObject("associationsLabel.Enabled")));
            this.associationsLabel.Font = ((System.Drawing.Font)(resources.GetObject("associationsLabel.Font")));
            this.helpProvider1.SetHelpKeyword(this.associationsLabel, resources.GetString("associationsLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.associationsLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("associationsLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.associationsLabel, resources.GetString("associationsLabel.HelpString"));
            this.associationsLabel.Image = ((System.Drawing.Image)(resources.GetObject("associationsLabel.Image")));
            this.associationsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("associationsLabel.ImageAlign")));
            this.associationsLabel.ImageIndex = ((int)(resources.GetObject("associationsLabel.ImageIndex")));
            this.associationsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("associationsLabel.ImeMode")));
            this.associationsLabel.Location = ((System.Drawing.Point)(resources.GetObject("associationsLabel.Location")));
            this.associationsLabel.Name = "associationsLabel";
            this.associationsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("associationsLabel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.associationsLabel, ((bool)(resources.GetObject("associationsLabel.ShowHelp"))));
            this.associationsLabel.Size = ((System.Drawing.Size)(resources.GetObject("associationsLabel.Size")));
            this.associationsLabel.TabIndex = ((int)(resources.GetObject("associationsLabel.TabIndex")));
            this.associationsLabel.Text = resources.GetString("associationsLabel.Text");
            this.associationsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("associationsLabel.TextAlign")));
            this.toolTip1.SetToolTip(this.associationsLabel, resources.GetString("associationsLabel.ToolTip"));
            this.associationsLabel.Visible = ((bool)(resources.GetObject("associationsLabel.Visible")));
            // 
            // setSendingButton
            // 
            this.setSendingButton.AccessibleDescription = resources.GetString("setSendingButton.AccessibleDescription");
            this.setSendingButton.AccessibleName = resources.GetString("setSendingButton.AccessibleName");
            this.setSendingButton.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.setSendingButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("setSendingButton.Anchor")));
            this.setSendingButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("setSendingButton.BackgroundImage")));
            this.setSendingButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("setSendingButton.Dock")));
            this.setSendingButton.Enabled = ((bool)(resources.GetObject("setSendingButton.Enabled")));
            this.setSendingButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("setSendingButton.FlatStyle")));
            this.setSendingButton.Font = ((System.Drawing.Font)(resources.GetObject("setSendingButton.Font")));
            this.helpProvider1.SetHelpKeyword(this.setSendingButton, resources.GetString("setSendingButton.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.setSendingButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("setSendingButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.setSendingButton, resources.GetString("setSendingButton.HelpString"));
            this.setSendingButton.Image = ((System.Drawing.Image)(resources.GetObject("setSendingButton.Image")));
            this.setSendingButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("setSendingButton.ImageAlign")));
            this.setSendingButton.ImageIndex = ((int)(resources.GetObject("setSendingButton.ImageIndex")));
            this.setSendingButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("setSendingButton.ImeMode")));
            this.setSendingButton.Location = ((System.Drawing.Point)(resources.GetObject("setSendingButton.Location")));
            this.setSendingButton.Name = "setSendingButton";
            this.setSendingButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("setSendingButton.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.setSendingButton, ((bool)(resources.GetObject("setSendingButton.ShowHelp"))));
            this.setSendingButton.Size = ((System.Drawing.Size)(resources.GetObject("setSendingButton.Size")));
            this.setSendingButton.TabIndex = ((int)(resources.GetObject("setSendingButton.TabIndex")));
            this.setSendingButton.Text = resources.GetString("setSendingButton.Text");
            this.setSendingButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("setSendingButton.TextAlign")));
            this.toolTip1.SetToolTip(this.setSendingButton, resources.GetString("setSendingButton.ToolTip"));
            this.setSendingButton.Visible = ((bool)(resources.GetObject("setSendingButton.Visible")));
            this.setSendingButton.Click += new System.EventHandler(this.setSendingButton_Click);
            // 
            // deleteAssociationButton
            // 
            this.deleteAssociationButton.AccessibleDescription = resources.GetString("deleteAssociationButton.AccessibleDescription");
            this.deleteAssociationButton.AccessibleName = resources.GetString("deleteAssociationButton.AccessibleName");
            this.deleteAssociationButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("deleteAssociationButton.Anchor")));
            this.deleteAssociationButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deleteAssociationButton.BackgroundImage")));
            this.deleteAssociationButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("deleteAssociationButton.Dock")));
            this.deleteAssociationButton.Enabled = ((bool)(resources.GetObject("deleteAssociationButton.Enabled")));
            this.deleteAssociationButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("deleteAssociationButton.FlatStyle")));
            this.deleteAssociationButton.Font = ((System.Drawing.Font)(resources.GetObject("deleteAssociationButton.Font")));
            this.helpProvider1.SetHelpKeyword(this.deleteAssociationButton, resources.GetString("deleteAssociationButton.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.deleteAssociationButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("deleteAssociationButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.deleteAssociationButton, resources.GetString("deleteAssociationButton.HelpString"));
            this.deleteAssociationButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteAssociationButton.Image")));
            this.deleteAssociationButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("deleteAssociationButton.ImageAlign")));
            this.deleteAssociationButton.ImageIndex = ((int)(resources.GetObject("deleteAssociationButton.ImageIndex")));
            this.deleteAssociationButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("deleteAssociationButton.ImeMode")));
            this.deleteAssociationButton.Location = ((System.Drawing.Point)(resources.GetObject("deleteAssociationButton.Location")));
            this.deleteAssociationButton.Name = "deleteAssociationButton";
            this.deleteAssociationButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("deleteAssociationButton.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.deleteAssociationButton, ((bool)(resources.GetObject("deleteAssociationButton.ShowHelp"))));
            this.deleteAssociationButton.Size = ((System.Drawing.Size)(resources.GetObject("deleteAssociationButton.Size")));
            this.deleteAssociationButton.TabIndex = ((int)(resources.GetObject("deleteAssociationButton.TabIndex")));
            this.deleteAssociationButton.Text = resources.GetString("deleteAssociationButton.Text");
            this.deleteAssociationButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("deleteAssociationButton.TextAlign")));
            this.toolTip1.SetToolTip(this.deleteAssociationButton, resources.GetString("deleteAssociationButton.ToolTip"));
            this.deleteAssociationButton.Visible = ((bool)(resources.GetObject("deleteAssociationButton.Visible")));
            this.deleteAssociationButton.Click += new System.EventHandler(this.deleteAssociationButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
            this.pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
            this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
            this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
            this.helpProvider1.SetHelpKeyword(this.pictureBox1, resources.GetString("pictureBox1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pictureBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pictureBox1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pictureBox1, resources.GetString("pictureBox1.HelpString"));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
            this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
            this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
            this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
            this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
            this.toolTip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
            // 
            // associationsListView
            // 
            this.associationsListView.AccessibleDescription = resources.GetString("associationsListView.AccessibleDescription");
            this.associationsListView.AccessibleName = resources.GetString("associationsListView.AccessibleName");
            this.associationsListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("associationsListView.Alignment")));
            this.associationsListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("associationsListView.Anchor")));
            this.associationsListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("associationsListView.BackgroundImage")));
            this.associationsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.associationsListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("associationsListView.Dock")));
            this.associationsListView.Enabled = ((bool)(resources.GetObject("associationsListView.Enabled")));
            this.associationsListView.Font = ((System.Drawing.Font)(resources.GetObject("associationsListView.Font")));
            this.associationsListView.FullRowSelect = true;
            this.helpProvider1.SetHelpKeyword(this.associationsListView, resources.GetString("associationsListView.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.associationsListView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("associationsListView.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.associationsListView, resources.GetString("associationsListView.HelpString"));
            this.associationsListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("associationsListView.ImeMode")));
            this.associationsListView.LabelWrap = ((bool)(resources.GetObject("associationsListView.LabelWrap")));
            this.associationsListView.Location = ((System.Drawing.Point)(resources.GetObject("associationsListView.Location")));
            this.associationsListView.MultiSelect = false;
            this.associationsListView.Name = "associationsListView";
            this.associationsListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("associationsListView.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.associationsListView, ((bool)(resources.GetObject("associationsListView.ShowHelp"))));
            this.associationsListView.Size = ((System.Drawing.Size)(resources.GetObject("associationsListView.Size")));
            this.associationsListView.TabIndex = ((int)(resources.GetObject("associationsListView.TabIndex")));
            this.associationsListView.Text = resources.GetString("associationsListView.Text");
            this.toolTip1.SetToolTip(this.associationsListView, resources.GetString("associationsListView.ToolTip"));
            this.associationsListView.View = System.Windows.Forms.View.Details;
            this.associationsListView.Visible = ((bool)(resources.GetObject("associationsListView.Visible")));
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = resources.GetString("columnHeader2.Text");
            this.columnHeader2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader2.TextAlign")));
            this.columnHeader2.Width = ((int)(resources.GetObject("columnHeader2.Width")));
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = resources.GetString("columnHeader3.Text");
            this.columnHeader3.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader3.TextAlign")));
            this.columnHeader3.Width = ((int)(resources.GetObject("columnHeader3.Width")));
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = resources.GetString("columnHeader4.Text");
            this.columnHeader4.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader4.TextAlign")));
            this.columnHeader4.Width = ((int)(resources.GetObject("columnHeader4.Width")));
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = resources.GetString("columnHeader5.Text");
            this.columnHeader5.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader5.TextAlign")));
            this.columnHeader5.Width = ((int)(resources.GetObject("columnHeader5.Width")));
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = resources.GetString("columnHeader6.Text");
            this.columnHeader6.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader6.TextAlign")));
            this.columnHeader6.Width = ((int)(resources.GetObject("columnHeader6.Width")));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this.labelFunction);
            this.groupBox1.Controls.Add(this.textBoxFunction);
            this.groupBox1.Controls.Add(this.setSendingButton);
            this.groupBox1.Controls.Add(this.deleteAssociationButton);
            this.groupBox1.Controls.Add(this.typeLabel);
            this.groupBox1.Controls.Add(this.typeBox);
            this.groupBox1.Controls.Add(this.priorityLabel);
            this.groupBox1.Controls.Add(this.nameBox);
            this.groupBox1.Controls.Add(this.priorityBox);
            this.groupBox1.Controls.Add(this.communicationCheckBox);
            this.groupBox1.Controls.Add(this.writeCheckBox);
            this.groupBox1.Controls.Add(this.updateCheckBox);
            this.groupBox1.Controls.Add(this.transmitCheckBox);
            this.groupBox1.Controls.Add(this.readCheckBox);
            this.groupBox1.Controls.Add(this.associationsListView);
            this.groupBox1.Controls.Add(this.associationsLabel);
            this.groupBox1.Controls.Add(this.nameLabel);
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.helpProvider1.SetHelpKeyword(this.groupBox1, resources.GetString("groupBox1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox1, resources.GetString("groupBox1.HelpString"));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // labelFunction
            // 
            this.labelFunction.AccessibleDescription = resources.GetString("labelFunction.AccessibleDescription");
            this.labelFunction.AccessibleName = resources.GetString("labelFunction.AccessibleName");
            this.labelFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelFunction.Anchor")));
            this.labelFunction.AutoSize = ((bool)(resources.GetObject("labelFunction.AutoSize")));
            this.labelFunction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelFunction.Dock")));
            this.labelFunction.Enabled = ((bool)(resources.GetObject("labelFunction.Enabled")));
            this.labelFunction.Font = ((System.Drawing.Font)(resources.GetObject("labelFunction.Font")));
            this.helpProvider1.SetHelpKeyword(this.labelFunction, resources.GetString("labelFunction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelFunction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelFunction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelFunction, resources.GetString("labelFunction.HelpString"));
            this.labelFunction.Image = ((System.Drawing.Image)(resources.GetObject("labelFunction.Image")));
            this.labelFunction.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelFunction.ImageAlign")));
            this.labelFunction.ImageIndex = ((int)(resources.GetObject("labelFunction.ImageIndex")));
            this.labelFunction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelFunction.ImeMode")));
            this.labelFunction.Location = ((System.Drawing.Point)(resources.GetObject("labelFunction.Location")));
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelFunction.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.labelFunction, ((bool)(resources.GetObject("labelFunction.ShowHelp"))));
            this.labelFunction.Size = ((System.Drawing.Size)(resources.GetObject("labelFunction.Size")));
            this.labelFunction.TabIndex = ((int)(resources.GetObject("labelFunction.TabIndex")));
            this.labelFunction.Text = resources.GetString("labelFunction.Text");
            this.labelFunction.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelFunction.TextAlign")));
            this.toolTip1.SetToolTip(this.labelFunction, resources.GetString("labelFunction.ToolTip"));
            this.labelFunction.Visible = ((bool)(resources.GetObject("labelFunction.Visible")));
            // 
            // textBoxFunction
            // 
            this.textBoxFunction.AccessibleDescription = resources.GetString("textBoxFunction.AccessibleDescription");
            this.textBoxFunction.AccessibleName = resources.GetString("textBoxFunction.AccessibleName");
            this.textBoxFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxFunction.Anchor")));
            this.textBoxFunction.AutoSize = ((bool)(resources.GetObject("textBoxFunction.AutoSize")));
            this.textBoxFunction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxFunction.BackgroundImage")));
            this.textBoxFunction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxFunction.Dock")));
            this.textBoxFunction.Enabled = ((bool)(resources.GetObject("textBoxFunction.Enabled")));
            this.textBoxFunction.Font = ((System.Drawing.Font)(resources.GetObject("textBoxFunction.Font")));
            this.helpProvider1.SetHelpKeyword(this.textBoxFunction, resources.GetString("textBoxFunction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.textBoxFunction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBoxFunction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.textBoxFunction, resources.GetString("textBoxFunction.HelpString"));
            this.textBoxFunction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxFunction.ImeMode")));
            this.textBoxFunction.Location = ((System.Drawing.Point)(resources.GetObject("textBoxFunction.Location")));
            this.textBoxFunction.MaxLength = ((int)(resources.GetObject("textBoxFunction.MaxLength")));
            this.textBoxFunction.Multiline = ((bool)(resources.GetObject("textBoxFunction.Multiline")));
            this.textBoxFunction.Name = "textBoxFunction";
            this.textBoxFunction.PasswordChar = ((char)(resources.GetObject("textBoxFunction.PasswordChar")));
            this.textBoxFunction.ReadOnly = true;
            this.textBoxFunction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxFunction.RightToLeft")));
            this.textBoxFunction.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxFunction.ScrollBars")));
            this.helpProvider1.SetShowHelp(this.textBoxFunction, ((bool)(resources.GetObject("textBoxFunction.ShowHelp"))));
            this.textBoxFunction.Size = ((System.Drawing.Size)(resources.GetObject("textBoxFunction.Size")));
            this.textBoxFunction.TabIndex = ((int)(resources.GetObject("textBoxFunction.TabIndex")));
            this.textBoxFunction.Text = resources.GetString("textBoxFunction.Text");
            this.textBoxFunction.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxFunction.TextAlign")));
            this.toolTip1.SetToolTip(this.textBoxFunction, resources.GetString("textBoxFunction.ToolTip"));
            this.textBoxFunction.Visible = ((bool)(resources.GetObject("textBoxFunction.Visible")));
            this.textBoxFunction.WordWrap = ((bool)(resources.GetObject("textBoxFunction.WordWrap")));
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = resources.GetString("helpProvider1.HelpNamespace");
            // 
            // buttonStandard
            // 
            this.buttonStandard.AccessibleDescription = resources.GetString("buttonStandard.AccessibleDescription");
            this.buttonStandard.AccessibleName = resources.GetString("buttonStandard.AccessibleName");
            this.buttonStandard.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonStandard.Anchor")));
            this.buttonStandard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonStandard.BackgroundImage")));
            this.buttonStandard.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonStandard.Dock")));
            this.buttonStandard.Enabled = ((bool)(resources.GetObject("buttonStandard.Enabled")));
            this.buttonStandard.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonStandard.FlatStyle")));
            this.buttonStandard.Font = ((System.Drawing.Font)(resources.GetObject("buttonStandard.Font")));
            this.helpProvider1.SetHelpKeyword(this.buttonStandard, resources.GetString("buttonStandard.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.buttonStandard, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonStandard.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.buttonStandard, resources.GetString("buttonStandard.HelpString"));
            this.buttonStandard.Image = ((System.Drawing.Image)(resources.GetObject("buttonStandard.Image")));
            this.buttonStandard.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonStandard.ImageAlign")));
            this.buttonStandard.ImageIndex = ((int)(resources.GetObject("buttonStandard.ImageIndex")));
            this.buttonStandard.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonStandard.ImeMode")));
            this.buttonStandard.Location = ((System.Drawing.Point)(resources.GetObject("buttonStandard.Location")));
            this.buttonStandard.Name = "buttonStandard";
            this.buttonStandard.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonStandard.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.buttonStandard, ((bool)(resources.GetObject("buttonStandard.ShowHelp"))));
            this.buttonStandard.Size = ((System.Drawing.Size)(resources.GetObject("buttonStandard.Size")));
            this.buttonStandard.TabIndex = ((int)(resources.GetObject("buttonStandard.TabIndex")));
            this.buttonStandard.Text = resources.GetString("buttonStandard.Text");
            this.buttonStandard.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonStandard.TextAlign")));
            this.toolTip1.SetToolTip(this.buttonStandard, resources.GetString("buttonStandard.ToolTip"));
            this.buttonStandard.Visible = ((bool)(resources.GetObject("buttonStandard.Visible")));
            this.buttonStandard.Click += new System.EventHandler(this.buttonStandard_Click);
            // 
            // buttonParameter
            // 
            this.buttonParameter.AccessibleDescription = resources.GetString("buttonParameter.AccessibleDescription");
            this.buttonParameter.AccessibleName = resources.GetString("buttonParameter.AccessibleName");
            this.buttonParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonParameter.Anchor")));
            this.buttonParameter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonParameter.BackgroundImage")));
            this.buttonParameter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonParameter.Dock")));
            this.buttonParameter.Enabled = ((bool)(resources.GetObject("buttonParameter.Enabled")));
            this.buttonParameter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonParameter.FlatStyle")));
            this.buttonParameter.Font = ((System.Drawing.Font)(resources.GetObject("buttonParameter.Font")));
            this.helpProvider1.SetHelpKeyword(this.buttonParameter, resources.GetString("buttonParameter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.buttonParameter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonParameter.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.buttonParameter, resources.GetString("buttonParameter.HelpString"));
            this.buttonParameter.Image = ((System.Drawing.Image)(resources.GetObject("buttonParameter.Image")));
            this.buttonParameter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonParameter.ImageAlign")));
            this.buttonParameter.ImageIndex = ((int)(resources.GetObject("buttonParameter.ImageIndex")));
            this.buttonParameter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonParameter.ImeMode")));
            this.buttonParameter.Location = ((System.Drawing.Point)(resources.GetObject("buttonParameter.Location")));
            this.buttonParameter.Name = "buttonParameter";
            this.buttonParameter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonParameter.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.buttonParameter, ((bool)(resources.GetObject("buttonParameter.ShowHelp"))));
            this.buttonParameter.Size = ((System.Drawing.Size)(resources.GetObject("buttonParameter.Size")));
            this.buttonParameter.TabIndex = ((int)(resources.GetObject("buttonParameter.TabIndex")));
            this.buttonParameter.Text = resources.GetString("buttonParameter.Text");
            this.buttonParameter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonParameter.TextAlign")));
            this.toolTip1.SetToolTip(this.buttonParameter, resources.GetString("buttonParameter.ToolTip"));
            this.buttonParameter.Visible = ((bool)(resources.GetObject("buttonParameter.Visible")));
            this.buttonParameter.Click += new System.EventHandler(this.buttonParameter_Click);
            // 
            // CommunicationObjectEditor
            // 
            this.AcceptButton = this.OK;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.CANCEL;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.buttonParameter);
            this.Controls.Add(this.buttonStandard);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.CANCEL);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.groupBox1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "CommunicationObjectEditor";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CommunicationObjectEditor_Closing);
            this.Load += new System.EventHandler(this.CommunicationObjectEditor_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void CommunicationObjectEditor_Load(object sender, EventArgs e)
		{
			// Only a position saved by an earlier instance's Closing moves the form.
			if (s_lastPosition != Point.Empty)
			{
				this.Location = s_lastPosition;
			}
		}

		private void setSendingButton_Click(object sender, System.EventArgs e)
		{
			// MultiSelect is false, so at most one row is selected and only the first is used.
			ListView.SelectedListViewItemCollection selection = associationsListView.SelectedItems;
			if (selection.Count > 0)
			{
				ListViewItem selectedItem = selection[0];
				// The row is mapped back to an association by its address text before the context
				// is changed, and the list is then rebuilt to show the new send state.
				_context.SetSending(GetAssociationFrom(selectedItem));
				UpdateAssociations();
			}
		}

		private CommunicationObjectController.Association GetAssociationFrom(ListViewItem item)
		{
			return (GetAssociationFromAddress(item.SubItems[4].Text));
		}

		/// <summary>
		/// Linear search by exact string equality on the address. With duplicate addresses the
		/// first match wins; with no match it returns null.
		/// </summary>
		private CommunicationObjectController.Association GetAssociationFromAddress(string address)
		{
			foreach(CommunicationObjectController.Association association in _context.Associations)
			{
				if (association.Address == address)
				{
					return association;
				}
			}
			return null;
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// The finally block restores the default cursor even if a setter or Commit throws.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				(_context as CommunicationObjectController.IContext).Priority = priorityBox.Text;
				(_context as CommunicationObjectController.IContext).ReadEnabled = readCheckBox.Checked;
				(_context as CommunicationObjectController.IContext).WriteEnabled = writeCheckBox.Checked;
				(_context as CommunicationObjectController.IContext).TransmissionEnabled = transmitCheckBox.Checked;
				(_context as CommunicationObjectController.IContext).UpdateEnabled = updateCheckBox.Checked;
				(_context as CommunicationObjectController.IContext).CommunicationEnabled = communicationCheckBox.Checked;

				(_context as CommunicationObjectController.IContext).Commit();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void deleteAssociationButton_Click(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection selection = associationsListView.SelectedItems;
			// Because of short-circuiting, the confirmation box appears only when a row is
			// selected, and the removal happens only if the user answers Yes.
			if ((selection.Count > 0) && (MessageBox.Show(this, CommunicationObjectController.LocalizedAssociationDeletionWarning, this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes))
			{
				ListViewItem selectedItem = selection[0];
				_context.Remove(GetAssociationFrom(selectedItem));
				UpdateAssociations();
			}
		}

        /// <summary>
        /// Resets the controls to defaults and writes nothing to the context until OK. Output
        /// template: read on, write off. Input template: write on, and read is on only when the
        /// element is linked to a staircase light. Any other template keeps its read and write
        /// boxes unchanged. In every case communication and transmit are checked, update is cleared
        /// and priority is set to low.
        /// </summary>
        private void buttonStandard_Click(object sender, EventArgs e)
        {
            if (_element.TemplateId == CommunicationObjectController.s_outputTemplateId)
            {
               readCheckBox.Checked = true;
               writeCheckBox.Checked = false;
            }

            if (_element.TemplateId == CommunicationObjectController.s_inputTemplateId)
            {
                if (CommunicationObjectController.IsInLinkedToStaircaselight(_element))
                {
                    readCheckBox.Checked = true;
                    writeCheckBox.Checked = true;
                }
                else
                {
                    readCheckBox.Checked = false;
                    writeCheckBox.Checked = true;
                }

               
            }

            communicationCheckBox.Checked = true;
            transmitCheckBox.Checked = true;
            updateCheckBox.Checked = false;
            // GetPriorityAsString throws if the low priority is not among the listed names.
            priorityBox.Text = GetPriorityAsString(DalralioTransmissionPriority.dalralioTPLow);            
        }

        /// <summary>
        /// Reverse lookup: converts each display name in Priorities back to a priority value and
        /// returns the first name that matches. For example, asking for low returns the name whose
        /// parsed value equals dalralioTPLow. It throws ArgumentException if no name matches.
        /// </summary>
        private string GetPriorityAsString(InteropDalralioDom.DalralioTransmissionPriority priorityGet)
        {
            DalralioTransmissionPriority priority;

            foreach(string priorityAsString in CommunicationObjectController.Priorities)
            {
                priority = CommunicationObjectController.GetPriorityFromRepresentationalName(priorityAsString);
                if (priority == priorityGet)
                {
                    return priorityAsString;
                }

            }
            throw new System.ArgumentException("no such transmission priority " + priorityGet.ToString());
           
        }

        private void buttonParameter_Click(object sender, EventArgs e)
        {
            // Registry order decides which editor is used: the first one that fits a branch is
            // started, and the method returns. If none fits, nothing happens.
            foreach (IParameterEditor anEditor in ParameterEditorRegistry.GetFor(_element.TemplateId))
            {
                // External-in elements: staircase-light link uses the in/output editor;
                // bidirectional-gate link uses the output editor; neither uses the input editor.
                // Only the input editor may change the type.
                if (_element.TemplateId == TemplateDefinitions.s_templateIdExternalIn)
                {
                    if (anEditor is InOutputParameterEditor && CommunicationObjectController.IsInLinkedToStaircaselight(_element))
                    {
                        StartParameterEditor(anEditor, false);
                        return;
                    }
                    else if (anEditor is OutputParameterEditor && CommunicationObjectController.IsInOutLinkedToBidirectionalGate(_element))
                    {
                        StartParameterEditor(anEditor, false);
                        return;
                    }
                    else if (anEditor is InputParameterEditor && (!CommunicationObjectController.IsInLinkedToStaircaselight(_element) && !CommunicationObjectController.IsInOutLinkedToBidirectionalGate(_element)))
                    {
                        StartParameterEditor(anEditor, true);
                        return;
                    }
                }
                else if (anEditor is OutputParameterEditor)
                {
                    StartParameterEditor(anEditor, true);
                    return;
                }
            }
        }

        private void StartParameterEditor(IParameterEditor editor, bool mayChangeType)
        {
            // The nested editor's result is not checked. The type refresh below runs whenever type
            // change is allowed.
            editor.Start(buttonParameter.Location, _element, _controller);
            if (mayChangeType)
            {
                // Type and subtype are read back from the element after the nested editor and
                // turned into display names for comparison with the context.
                string type = CommunicationObjectController.MakeRepresentationalName(CommunicationObjectController.GetType(_element));
                string subType = CommunicationObjectController.MakeRepresentationalName(CommunicationObjectController.GetSubtype(_element));
                // The context's type and subtype are written only when either one differs, so an
                // unchanged element does not touch them.
                if (((_context as CommunicationObjectController.IContext).ObjectType != type) ||
                    ((_context as CommunicationObjectController.IContext).ObjectSubtype != subType))
                {

                    (_context as CommunicationObjectController.IContext).ObjectType = type;
                    (_context as CommunicationObjectController.IContext).ObjectSubtype = subType;
                }
                typeBox.Text = (_context as CommunicationObjectController.IContext).ObjectType;
                // The update flag is taken from the element's object, not the context, so it
                // replaces whatever the user had checked.
                updateCheckBox.Checked = CommunicationObjectController.GetObject(_element).UpdateEnabled;
            }
        }

        private void CommunicationObjectEditor_Closing(object sender, CancelEventArgs e)
        {
            // Runs for both OK and Cancel, so the next dialog opens at this spot either way.
            s_lastPosition = Location;
        }
	}
}
