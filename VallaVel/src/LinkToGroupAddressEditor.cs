/*
 * A dialog that links an element to a group address: either an existing one, picked by line and
 * then by name, or a new one whose address box is prefilled with the first free address. Start
 * builds a LinkToGroupAddressController for the element, fills the line combo (which in turn fills
 * the name combo), wires the radio handlers and shows the form modally. While loading, the form
 * proposes a free address, or switches to the existing-address mode when none is left. OK_Click
 * hands the chosen or typed address to the controller and commits it. Closing saves the window
 * position in a static field so the next dialog opens there, and Closed resets the state that
 * marks free addresses as exhausted.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using MelriVel;
using ApplicationController;

namespace VallaVel {
    public class LinkToGroupAddressEditor : System.Windows.Forms.Form
        , IParameterEditor
        {
        // "Last position" means "the position at which the dialog was last closed".
        // This is stored as static data, which means that it will be remembered
        // when the application is running, but forgotten between restarts.

        static Point s_lastPosition;     // Default-constructed == Point.Empty.

        private System.Windows.Forms.Label newGAAddressLabel;
        private System.Windows.Forms.Label newGANameLabel;
        private System.Windows.Forms.TextBox newGAName;
        private System.Windows.Forms.Label ExistingGALineLabel;
        private System.Windows.Forms.ComboBox existingGALine;
        private System.Windows.Forms.Label existingGANameLabel;
        private System.Windows.Forms.ComboBox existingGAName;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        private System.ComponentModel.Container components;
        private System.Resources.ResourceManager _resources = new System.Resources.ResourceManager(typeof(LinkToGroupAddressEditor));
        private System.Windows.Forms.RadioButton newGARadio;
        private System.Windows.Forms.RadioButton ExistingGARadio;
        private System.Windows.Forms.GroupBox groupBox1;
        private HelpProvider helpProvider1;
        private TextBox _newAddressTextBox;

        /// <summary>
        /// Set by the load handler when the free-address search overflows; while true,
        /// OnRadioChanged refuses the new-address mode. Closed resets it.
        /// </summary>
        private bool _noMoreFreeGAs = false;
        private LinkToGroupAddressController _context;

        /// <summary>
        /// Starting point for the free-address search in the load handler, updated after each
        /// successful new link in OK_Click. These are instance fields, so they carry over only when
        /// the same form object is reused.
        /// </summary>
        private long _lastUsedMainAddressForCreateNew = 0;
        private long _lastUsedMiddleAddressForCreateNew = 0;
        private long _lastUsedSubAddressForCreateNew = 1;

        public LinkToGroupAddressEditor() {
            InitializeComponent();
            helpProvider1.HelpNamespace = MelriVel.Path.CompletePathToHelpFile;
        }

        public DialogResult Start(Point initialPosition, LSGLLogicInterfaces.IElement element, GraphicLayoutController controller) {
            DialogResult = DialogResult.OK;

            Cursor.Current = Cursors.WaitCursor;
            try {
                // Must come before the combo is filled: selecting index 0 below raises
                // SelectedIndexChanged, which calls UpdateGroupAddresses, and that reads _context.
                _context =
                    new LinkToGroupAddressController(element);

                this.existingGAName.Text = "";
                this.existingGALine.Text = "";
                this.newGAName.Text = "";
                this.existingGALine.Items.Clear();
                foreach (string s in _context.LineSelections) {
                    this.existingGALine.Items.Add(s);
                }
                // With no lines, nothing is selected, and UpdateGroupAddresses passes a null line
                // to the controller.
                if (this.existingGALine.Items.Count > 0) {
                    this.existingGALine.SelectedIndex = 0;
                }

                UpdateGroupAddresses();

                ExistingGARadio.CheckedChanged += new EventHandler(OnRadioChanged);
                newGARadio.CheckedChanged += new EventHandler(OnRadioChanged);
                // The handlers are attached just before this, so if the check state changes,
                // OnRadioChanged runs and sets which fields are enabled. The load handler, which
                // runs inside ShowDialog, may still switch to the existing mode.
                newGARadio.Checked = true;
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
            return this.ShowDialog();
        }

        protected void UpdateGroupAddresses() {
            Cursor.Current = Cursors.WaitCursor;
            try {
                this.existingGAName.Items.Clear();
                // The GroupAddress objects themselves are the combo items, so the list shows their
                // ToString text and OK_Click casts SelectedItem back to GroupAddress.
                foreach (GroupAddress g in _context.GroupAddresses((string)this.existingGALine.SelectedItem).Values) {
                    this.existingGAName.Items.Add(g);
                }
                if (this.existingGAName.Items.Count > 0) {
                    this.existingGAName.SelectedIndex = 0;
                }
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Both radios raise this handler, and it reads the radio state rather than the sender, so
        /// being called twice for one switch gives the same result.
        /// </summary>
        protected void OnRadioChanged(Object sender, EventArgs e) {
            if (ExistingGARadio.Checked) {
                existingGAName.Enabled = true;
                existingGALine.Enabled = true;

                newGAName.Enabled = false;
                _newAddressTextBox.Enabled = false;
                return;
            }
            // newGARadio.Checked == true
            if (_noMoreFreeGAs) {
                MessageBox.Show(this, MelriVel.GroupAddress.MessageNoMoreFreeGroupAddresses);
                this.newGARadio.Enabled = false;
                this.ExistingGARadio.Checked = true;
                return;
            }
            newGAName.Enabled = true;
            _newAddressTextBox.Enabled = true;

            existingGAName.Enabled = false;
            existingGALine.Enabled = false;
        }

        public string Description {
            get {
                return LinkToGroupAddressController.Description;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
                _newAddressTextBox.Dispose();
                groupBox1.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LinkToGroupAddressEditor));
            this.newGAAddressLabel = new System.Windows.Forms.Label();
            this.newGANameLabel = new System.Windows.Forms.Label();
            this.newGAName = new System.Windows.Forms.TextBox();
            this.ExistingGALineLabel = new System.Windows.Forms.Label();
            this.existingGALine = new System.Windows.Forms.ComboBox();
            this.existingGANameLabel = new System.Windows.Forms.Label();
            this.existingGAName = new System.Windows.Forms.ComboBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.newGARadio = new System.Windows.Forms.RadioButton();
            this.ExistingGARadio = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._newAddressTextBox = new System.Windows.Forms.TextBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newGAAddressLabel
            // 
            this.newGAAddressLabel.AccessibleDescription = resources.GetString("newGAAddressLabel.AccessibleDescription");
            this.newGAAddressLabel.AccessibleName = resources.GetString("newGAAddressLabel.AccessibleName");
            this.newGAAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("newGAAddressLabel.Anchor")));
            this.newGAAddressLabel.AutoSize = ((bool)(resources.GetObject("newGAAddressLabel.AutoSize")));
            this.newGAAddressLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("newGAAddressLabel.Dock")));
            this.newGAAddressLabel.Enabled = ((bool)(resources.GetObject("newGAAddressLabel.Enabled")));
            this.newGAAddressLabel.Font = ((System.Drawing.Font)(resources.GetObject("newGAAddressLabel.Font")));
            this.helpProvider1.SetHelpKeyword(this.newGAAddressLabel, resources.GetString("newGAAddressLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.newGAAddressLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("newGAAddressLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.newGAAddressLabel, resources.GetString("newGAAddressLabel.HelpString"));
            this.newGAAddressLabel.Image = ((System.Drawing.Image)(resources.GetObject("newGAAddressLabel.Image")));
            this.newGAAddressLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("newGAAddressLabel.ImageAlign")));
            this.newGAAddressLabel.ImageIndex = ((int)(resources.GetObject("newGAAddressLabel.ImageIndex")));
            this.newGAAddressLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("newGAAddressLabel.ImeMode")));
            this.newGAAddressLabel.Location = ((System.Drawing.Point)(resources.GetObject("newGAAddressLabel.Location")));
            this.newGAAddressLabel.Name = "newGAAddressLabel";
            this.newGAAddressLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("newGAAddressLabel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.newGAAddressLabel, ((bool)(resources.GetObject("newGAAddressLabel.ShowHelp"))));
            this.newGAAddressLabel.Size = ((System.Drawing.Size)(resources.GetObject("newGAAddressLabel.Size")));
            this.newGAAddressLabel.TabIndex = ((int)(resources.GetObject("newGAAddressLabel.TabIndex")));
            this.newGAAddressLabel.Text = resources.GetString("newGAAddressLabel.Text");
            this.newGAAddressLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("newGAAddressLabel.TextAlign")));
            this.newGAAddressLabel.Visible = ((bool)(resources.GetObject("newGAAddressLabel.Visible")));
            // 
            // newGANameLabel
            // 
            this.newGANameLabel.AccessibleDescription = resources.GetString("newGANameLabel.AccessibleDescription");
            this.newGANameLabel.AccessibleName = resources.GetString("newGANameLabel.AccessibleName");
            this.newGANameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("newGANameLabel.Anchor")));
            this.newGANameLabel.AutoSize = ((bool)(resources.GetObject("newGANameLabel.AutoSize")));
            this.newGANameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("newGANameLabel.Dock")));
            this.newGANameLabel.Enabled = ((bool)(resources.GetObject("newGANameLabel.Enabled")));
            this.newGANameLabel.Font = ((System.Drawing.Font)(resources.GetObject("newGANameLabel.Font")));
            this.helpProvider1.SetHelpKeyword(this.newGANameLabel, resources.GetString("newGANameLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.newGANameLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("newGANameLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.newGANameLabel, resources.GetString("newGANameLabel.HelpString"));
            this.newGANameLabel.Image = ((System.Drawing.Image)(resources.GetObject("newGANameLabel.Image")));
            this.newGANameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("newGANameLabel.ImageAlign")));
            this.newGANameLabel.ImageIndex = ((int)(resources.GetObject("newGANameLabel.ImageIndex")));
            this.newGANameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("newGANameLabel.ImeMode")));
            this.newGANameLabel.Location = ((System.Drawing.Point)(resources.GetObject("newGANameLabel.Location")));
            this.newGANameLabel.Name = "newGANameLabel";
            this.newGANameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("newGANameLabel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.newGANameLabel, ((bool)(resources.GetObject("newGANameLabel.ShowHelp"))));
            this.newGANameLabel.Size = ((System.Drawing.Size)(resources.GetObject("newGANameLabel.Size")));
            this.newGANameLabel.TabIndex = ((int)(resources.GetObject("newGANameLabel.TabIndex")));
            this.newGANameLabel.Text = resources.GetString("newGANameLabel.Text");
            this.newGANameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("newGANameLabel.TextAlign")));
            this.newGANameLabel.Visible = ((bool)(resources.GetObject("newGANameLabel.Visible")));
            // 
            // newGAName
            // 
            this.newGAName.AccessibleDescription = resources.GetString("newGAName.AccessibleDescription");
            this.newGAName.AccessibleName = resources.GetString("newGAName.AccessibleName");
            this.newGAName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("newGAName.Anchor")));
            this.newGAName.AutoSize = ((bool)(resources.GetObject("newGAName.AutoSize")));
            this.newGAName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("newGAName.BackgroundImage")));
            this.newGAName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("newGAName.Dock")));
            this.newGAName.Enabled = ((bool)(resources.GetObject("newGAName.Enabled")));
            this.newGAName.Font = ((System.Drawing.Font)(resources.GetObject("newGAName.Font")));
            this.helpProvider1.SetHelpKeyword(this.newGAName, resources.GetString("newGAName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.newGAName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("newGAName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.newGAName, resources.GetString("newGAName.HelpString"));
            this.newGAName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("newGAName.ImeMode")));
            this.newGAName.Location = ((System.Drawing.Point)(resources.GetObject("newGAName.Location")));
            this.newGAName.MaxLength = ((int)(resources.GetObject("newGAName.MaxLength")));
            this.newGAName.Multiline = ((bool)(resources.GetObject("newGAName.Multiline")));
            this.newGAName.Name = "newGAName";
            this.newGAName.PasswordChar = ((char)(resources.GetObject("newGAName.PasswordChar")));
            this.newGAName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("newGAName.RightToLeft")));
            this.newGAName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("newGAName.ScrollBars")));
            this.helpProvider1.SetShowHelp(this.newGAName, ((bool)(resources.GetObject("newGAName.ShowHelp"))));
            this.newGAName.Size = ((System.Drawing.Size)(resources.GetObject("newGAName.Size")));
            this.newGAName.TabIndex = ((int)(resources.GetObject("newGAName.TabIndex")));
            this.newGAName.Text = resources.GetString("newGAName.Text");
            this.newGAName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("newGAName.TextAlign")));
            this.newGAName.Visible = ((bool)(resources.GetObject("newGAName.Visible")));
            this.newGAName.WordWrap = ((bool)(resources.GetObject("newGAName.WordWrap")));
            // 
            // ExistingGALineLabel
            // 
            this.ExistingGALineLabel.AccessibleDescription = resources.GetString("ExistingGALineLabel.AccessibleDescription");
            this.ExistingGALineLabel.AccessibleName = resources.GetString("ExistingGALineLabel.AccessibleName");
            this.ExistingGALineLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ExistingGALineLabel.Anchor")));
            this.ExistingGALineLabel.AutoSize = ((bool)(resources.GetObject("ExistingGALineLabel.AutoSize")));
            this.ExistingGALineLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ExistingGALineLabel.Dock")));
            this.ExistingGALineLabel.Enabled = ((bool)(resources.GetObject("ExistingGALineLabel.Enabled")));
            this.ExistingGALineLabel.Font = ((System.Drawing.Font)(resources.GetObject("ExistingGALineLabel.Font")));
            this.helpProvider1.SetHelpKeyword(this.ExistingGALineLabel, resources.GetString("ExistingGALineLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ExistingGALineLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ExistingGALineLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ExistingGALineLabel, resources.GetString("ExistingGALineLabel.HelpString"));
            this.ExistingGALineLabel.Image = ((System.Drawing.Image)(resources.GetObject("ExistingGALineLabel.Image")));
            this.ExistingGALineLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ExistingGALineLabel.ImageAlign")));
            this.ExistingGALineLabel.ImageIndex = ((int)(resources.GetObject("ExistingGALineLabel.ImageIndex")));
            this.ExistingGALineLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ExistingGALineLabel.ImeMode")));
            this.ExistingGALineLabel.Location = ((System.Drawing.Point)(resources.GetObject("ExistingGALineLabel.Location")));
            this.ExistingGALineLabel.Name = "ExistingGALineLabel";
            this.ExistingGALineLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ExistingGALineLabel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.ExistingGALineLabel, ((bool)(resources.GetObject("ExistingGALineLabel.ShowHelp"))));
            this.ExistingGALineLabel.Size = ((System.Drawing.Size)(resources.GetObject("ExistingGALineLabel.Size")));
            this.ExistingGALineLabel.TabIndex = ((int)(resources.GetObject("ExistingGALineLabel.TabIndex")));
            this.ExistingGALineLabel.Text = resources.GetString("ExistingGALineLabel.Text");
            this.ExistingGALineLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ExistingGALineLabel.TextAlign")));
            this.ExistingGALineLabel.Visible = ((bool)(resources.GetObject("ExistingGALineLabel.Visible")));
            // 
            // existingGALine
            // 
            this.existingGALine.AccessibleDescription = resources.GetString("existingGALine.AccessibleDescription");
            this.existingGALine.AccessibleName = resources.GetString("existingGALine.AccessibleName");
            this.existingGALine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("existingGALine.Anchor")));
            this.existingGALine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("existingGALine.BackgroundImage")));
            this.existingGALine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("existingGALine.Dock")));
            this.existingGALine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.existingGALine.Enabled = ((bool)(resources.GetObject("existingGALine.Enabled")));
            this.existingGALine.Font = ((System.Drawing.Font)(resources.GetObject("existingGALine.Font")));
            this.helpProvider1.SetHelpKeyword(this.existingGALine, resources.GetString("existingGALine.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.existingGALine, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("existingGALine.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.existingGALine, resources.GetString("existingGALine.HelpString"));
            this.existingGALine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("existingGALine.ImeMode")));
            this.existingGALine.IntegralHeight = ((bool)(resources.GetObject("existingGALine.IntegralHeight")));
            this.existingGALine.ItemHeight = ((int)(resources.GetObject("existingGALine.ItemHeight")));
            this.existingGALine.Location = ((System.Drawing.Point)(resources.GetObject("existingGALine.Location")));
            this.existingGALine.MaxDropDownItems = ((int)(resources.GetObject("existingGALine.MaxDropDownItems")));
            this.existingGALine.MaxLength = ((int)(resources.GetObject("existingGALine.MaxLength")));
            this.existingGALine.Name = "existingGALine";
            this.existingGALine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("existingGALine.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.existingGALine, ((bool)(resources.GetObject("existingGALine.ShowHelp"))));
            this.existingGALine.Size = ((System.Drawing.Size)(resources.GetObject("existingGALine.Size")));
            this.existingGALine.TabIndex = ((int)(resources.GetObject("existingGALine.TabIndex")));
            this.existingGALine.Text = resources.GetString("existingGALine.Text");
            this.existingGALine.Visible = ((bool)(resources.GetObject("existingGALine.Visible")));
            this.existingGALine.SelectedIndexChanged += new System.EventHandler(this.existingGALine_SelectedIndexChanged);
            // 
            // existingGANameLabel
            // 
            this.existingGANameLabel.AccessibleDescription = resources.GetString("existingGANameLabel.AccessibleDescription");
            this.existingGANameLabel.AccessibleName = resources.GetString("existingGANameLabel.AccessibleName");
            this.existingGANameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("existingGANameLabel.Anchor")));
            this.existingGANameLabel.AutoSize = ((bool)(resources.GetObject("existingGANameLabel.AutoSize")));
            this.existingGANameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("existingGANameLabel.Dock")));
            this.existingGANameLabel.Enabled = ((bool)(resources.GetObject("existingGANameLabel.Enabled")));
            this.existingGANameLabel.Font = ((System.Drawing.Font)(resources.GetObject("existingGANameLabel.Font")));
            this.helpProvider1.SetHelpKeyword(this.existingGANameLabel, resources.GetString("existingGANameLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.existingGANameLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("existingGANameLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.existingGANameLabel, resources.GetString("existingGANameLabel.HelpString"));
            this.existingGANameLabel.Image = ((System.Drawing.Image)(resources.GetObject("existingGANameLabel.Image")));
            this.existingGANameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("existingGANameLabel.ImageAlign")));
            this.existingGANameLabel.ImageIndex = ((int)(resources.GetObject("existingGANameLabel.ImageIndex")));
            this.existingGANameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("existingGANameLabel.ImeMode")));
            this.existingGANameLabel.Location = ((System.Drawing.Point)(resources.GetObject("existingGANameLabel.Location")));
            this.existingGANameLabel.Name = "existingGANameLabel";
            this.existingGANameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("existingGANameLabel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.existingGANameLabel, ((bool)(resources.GetObject("existingGANameLabel.ShowHelp"))));
            this.existingGANameLabel.Size = ((System.Drawing.Size)(resources.GetObject("existingGANameLabel.Size")));
            this.existingGANameLabel.TabIndex = ((int)(resources.GetObject("existingGANameLabel.TabIndex")));
            this.existingGANameLabel.Text = resources.GetString("existingGANameLabel.Text");
            this.existingGANameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("existingGANameLabel.TextAlign")));
            this.existingGANameLabel.Visible = ((bool)(resources.GetObject("existingGANameLabel.Visible")));
            // 
            // existingGAName
            // 
            this.existingGAName.AccessibleDescription = resources.GetString("existingGAName.AccessibleDescription");
            this.existingGAName.AccessibleName = resources.GetString("existingGAName.AccessibleName");
            this.existingGAName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("existingGAName.Anchor")));
            this.existingGAName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("existingGAName.BackgroundImage")));
            this.existingGAName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("existingGAName.Dock")));
            this.existingGAName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.existingGAName.Enabled = ((bool)(resources.GetObject("existingGAName.Enabled")));
            this.existingGAName.Font = ((System.Drawing.Font)(resources.GetObject("existingGAName.Font")));
            this.helpProvider1.SetHelpKeyword(this.existingGAName, resources.GetString("existingGAName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.existingGAName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("existingGAName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.existingGAName, resources.GetString("existingGAName.HelpString"));
            this.existingGAName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("existingGAName.ImeMode")));
            this.existingGAName.IntegralHeight = ((bool)(resources.GetObject("existingGAName.IntegralHeight")));
            this.existingGAName.ItemHeight = ((int)(resources.GetObject("existingGAName.ItemHeight")));
            this.existingGAName.Location = ((System.Drawing.Point)(resources.GetObject("existingGAName.Location")));
            this.existingGAName.MaxDropDownItems = ((int)(resources.GetObject("existingGAName.MaxDropDownItems")));
            this.existingGAName.MaxLength = ((int)(resources.GetObject("existingGAName.MaxLength")));
            this.existingGAName.Name = "existingGAName";
            this.existingGAName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("existingGAName.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.existingGAName, ((bool)(resources.GetObject("existingGAName.ShowHelp"))));
            this.existingGAName.Size = ((System.Drawing.Size)(resources.GetObject("existingGAName.Size")));
            this.existingGAName.TabIndex = ((int)(resources.GetObject("existingGAName.TabIndex")));
            this.existingGAName.Text = resources.GetString("existingGAName.Text");
            this.existingGAName.Visible = ((bool)(resources.GetObject("existingGAName.Visible")));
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
            this.OK.Visible = ((bool)(resources.GetObject("OK.Visible")));
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.AccessibleDescription = resources.GetString("Cancel.AccessibleDescription");
            this.Cancel.AccessibleName = resources.GetString("Cancel.AccessibleName");
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Cancel.Anchor")));
            this.Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Cancel.BackgroundImage")));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Cancel.Dock")));
            this.Cancel.Enabled = ((bool)(resources.GetObject("Cancel.Enabled")));
            this.Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Cancel.FlatStyle")));
            this.Cancel.Font = ((System.Drawing.Font)(resources.GetObject("Cancel.Font")));
            this.helpProvider1.SetHelpKeyword(this.Cancel, resources.GetString("Cancel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.Cancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("Cancel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.Cancel, resources.GetString("Cancel.HelpString"));
            this.Cancel.Image = ((System.Drawing.Image)(resources.GetObject("Cancel.Image")));
            this.Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Cancel.ImageAlign")));
            this.Cancel.ImageIndex = ((int)(resources.GetObject("Cancel.ImageIndex")));
            this.Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Cancel.ImeMode")));
            this.Cancel.Location = ((System.Drawing.Point)(resources.GetObject("Cancel.Location")));
            this.Cancel.Name = "Cancel";
            this.Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Cancel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.Cancel, ((bool)(resources.GetObject("Cancel.ShowHelp"))));
            this.Cancel.Size = ((System.Drawing.Size)(resources.GetObject("Cancel.Size")));
            this.Cancel.TabIndex = ((int)(resources.GetObject("Cancel.TabIndex")));
            this.Cancel.Text = resources.GetString("Cancel.Text");
            this.Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Cancel.TextAlign")));
            this.Cancel.Visible = ((bool)(resources.GetObject("Cancel.Visible")));
            // 
            // newGARadio
            // 
            this.newGARadio.AccessibleDescription = resources.GetString("newGARadio.AccessibleDescription");
            this.newGARadio.AccessibleName = resources.GetString("newGARadio.AccessibleName");
            this.newGARadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("newGARadio.Anchor")));
            this.newGARadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("newGARadio.Appearance")));
            this.newGARadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("newGARadio.BackgroundImage")));
            this.newGARadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("newGARadio.CheckAlign")));
            this.newGARadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("newGARadio.Dock")));
            this.newGARadio.Enabled = ((bool)(resources.GetObject("newGARadio.Enabled")));
            this.newGARadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("newGARadio.FlatStyle")));
            this.newGARadio.Font = ((System.Drawing.Font)(resources.GetObject("newGARadio.Font")));
            this.helpProvider1.SetHelpKeyword(this.newGARadio, resources.GetString("newGARadio.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.newGARadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("newGARadio.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.newGARadio, resources.GetString("newGARadio.HelpString"));
            this.newGARadio.Image = ((System.Drawing.Image)(resources.GetObject("newGARadio.Image")));
            this.newGARadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("newGARadio.ImageAlign")));
            this.newGARadio.ImageIndex = ((int)(resources.GetObject("newGARadio.ImageIndex")));
            this.newGARadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("newGARadio.ImeMode")));
            this.newGARadio.Location = ((System.Drawing.Point)(resources.GetObject("newGARadio.Location")));
            this.newGARadio.Name = "newGARadio";
            this.newGARadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("newGARadio.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.newGARadio, ((bool)(resources.GetObject("newGARadio.ShowHelp"))));
            this.newGARadio.Size = ((System.Drawing.Size)(resources.GetObject("newGARadio.Size")));
            this.newGARadio.TabIndex = ((int)(resources.GetObject("newGARadio.TabIndex")));
            this.newGARadio.Text = resources.GetString("newGARadio.Text");
            this.newGARadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("newGARadio.TextAlign")));
            this.newGARadio.Visible = ((bool)(resources.GetObject("newGARadio.Visible")));
            // 
            // ExistingGARadio
            // 
            this.ExistingGARadio.AccessibleDescription = resources.GetString("ExistingGARadio.AccessibleDescription");
            this.ExistingGARadio.AccessibleName = resources.GetString("ExistingGARadio.AccessibleName");
            this.ExistingGARadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ExistingGARadio.Anchor")));
            this.ExistingGARadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ExistingGARadio.Appearance")));
            this.ExistingGARadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ExistingGARadio.BackgroundImage")));
            this.ExistingGARadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ExistingGARadio.CheckAlign")));
            this.ExistingGARadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ExistingGARadio.Dock")));
            this.ExistingGARadio.Enabled = ((bool)(resources.GetObject("ExistingGARadio.Enabled")));
            this.ExistingGARadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ExistingGARadio.FlatStyle")));
            this.ExistingGARadio.Font = ((System.Drawing.Font)(resources.GetObject("ExistingGARadio.Font")));
            this.helpProvider1.SetHelpKeyword(this.ExistingGARadio, resources.GetString("ExistingGARadio.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ExistingGARadio, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ExistingGARadio.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ExistingGARadio, resources.GetString("ExistingGARadio.HelpString"));
            this.ExistingGARadio.Image = ((System.Drawing.Image)(resources.GetObject("ExistingGARadio.Image")));
            this.ExistingGARadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ExistingGARadio.ImageAlign")));
            this.ExistingGARadio.ImageIndex = ((int)(resources.GetObject("ExistingGARadio.ImageIndex")));
            this.ExistingGARadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ExistingGARadio.ImeMode")));
            this.ExistingGARadio.Location = ((System.Drawing.Point)(resources.GetObject("ExistingGARadio.Location")));
            this.ExistingGARadio.Name = "ExistingGARadio";
            this.ExistingGARadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ExistingGARadio.RightToLeft")));
            this.helpProvider1.SetShowHelp(this.ExistingGARadio, ((bool)(resources.GetObject("ExistingGARadio.ShowHelp"))));
            this.ExistingGARadio.Size = ((System.Drawing.Size)(resources.GetObject("ExistingGARadio.Size")));
            this.ExistingGARadio.TabIndex = ((int)(resources.GetObject("ExistingGARadio.TabIndex")));
            this.ExistingGARadio.Text = resources.GetString("ExistingGARadio.Text");
            this.ExistingGARadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ExistingGARadio.TextAlign")));
            this.ExistingGARadio.Visible = ((bool)(resources.GetObject("ExistingGARadio.Visible")));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this._newAddressTextBox);
            this.groupBox1.Controls.Add(this.newGAName);
            this.groupBox1.Controls.Add(this.newGAAddressLabel);
            this.groupBox1.Controls.Add(this.newGANameLabel);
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
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // _newAddressTextBox
            // 
            this._newAddressTextBox.AccessibleDescription = resources.GetString("_newAddressTextBox.AccessibleDescription");
            this._newAddressTextBox.AccessibleName = resources.GetString("_newAddressTextBox.AccessibleName");
            this._newAddressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_newAddressTextBox.Anchor")));
            this._newAddressTextBox.AutoSize = ((bool)(resources.GetObject("_newAddressTextBox.AutoSize")));
            this._newAddressTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_newAddressTextBox.BackgroundImage")));
            this._newAddressTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_newAddressTextBox.Dock")));
            this._newAddressTextBox.Enabled = ((bool)(resources.GetObject("_newAddressTextBox.Enabled")));
            this._newAddressTextBox.Font = ((System.Drawing.Font)(resources.GetObject("_newAddressTextBox.Font")));
            this.helpProvider1.SetHelpKeyword(this._newAddressTextBox, resources.GetString("_newAddressTextBox.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this._newAddressTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_newAddressTextBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this._newAddressTextBox, resources.GetString("_newAddressTextBox.HelpString"));
            this._newAddressTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_newAddressTextBox.ImeMode")));
            this._newAddressTextBox.Location = ((System.Drawing.Point)(resources.GetObject("_newAddressTextBox.Location")));
            this._newAddressTextBox.MaxLength = ((int)(resources.GetObject("_newAddressTextBox.MaxLength")));
            this._newAddressTextBox.Multiline = ((bool)(resources.GetObject("_newAddressTextBox.Multiline")));
            this._newAddressTextBox.Name = "_newAddressTextBox";
            this._newAddressTextBox.PasswordChar = ((char)(resources.GetObject("_newAddressTextBox.PasswordChar")));
            this._newAddressTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_newAddressTextBox.RightToLeft")));
            this._newAddressTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("_newAddressTextBox.ScrollBars")));
            this.helpProvider1.SetShowHelp(this._newAddressTextBox, ((bool)(resources.GetObject("_newAddressTextBox.ShowHelp"))));
            this._newAddressTextBox.Size = ((System.Drawing.Size)(resources.GetObject("_newAddressTextBox.Size")));
            this._newAddressTextBox.TabIndex = ((int)(resources.GetObject("_newAddressTextBox.TabIndex")));
            this._newAddressTextBox.Text = resources.GetString("_newAddressTextBox.Text");
            this._newAddressTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("_newAddressTextBox.TextAlign")));
            this._newAddressTextBox.Visible = ((bool)(resources.GetObject("_newAddressTextBox.Visible")));
            this._newAddressTextBox.WordWrap = ((bool)(resources.GetObject("_newAddressTextBox.WordWrap")));
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = resources.GetString("helpProvider1.HelpNamespace");
            // 
            // LinkToGroupAddressEditor
            // 
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.AcceptButton = this.OK;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.Cancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.Cancel,
                                                                          this.OK,
                                                                          this.existingGAName,
                                                                          this.existingGANameLabel,
                                                                          this.existingGALine,
                                                                          this.ExistingGALineLabel,
                                                                          this.newGARadio,
                                                                          this.ExistingGARadio,
                                                                          this.groupBox1});
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "LinkToGroupAddressEditor";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.LinkToGroupAddressEditor_Closing);
            this.Load += new System.EventHandler(this.LinkToGroupAddressEditor_Load);
            this.Closed += new System.EventHandler(this.LinkToGroupAddressEditor_Closed);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Searches for a free address starting from the last one created. An OverflowException
        /// means none is left, so the new-address box stays unfilled and the existing mode is
        /// forced.
        /// </summary>
        private void LinkToGroupAddressEditor_Load(object sender, EventArgs e) {
            try {
                try {
                    long main = -1, middle = -1, sub = -1;
                    GroupAddress.FirstFreeGroupAddress(
                        _lastUsedMainAddressForCreateNew, _lastUsedMiddleAddressForCreateNew, _lastUsedSubAddressForCreateNew,
                        ref main, ref middle, ref sub);
                    _newAddressTextBox.Text = GroupAddress.FormatAddress(main, middle, sub);
                }
                catch (OverflowException) {
                    _noMoreFreeGAs = true;
                    ExistingGARadio.Checked = true;
                }
            }
            finally {
                // Point.Empty means no dialog has closed yet in this run, so the designer's
                // StartPosition and Location apply. Otherwise the form reopens where the last one
                // closed. Doing this in finally restores the position even if the address search
                // throws something other than an overflow.
                if (s_lastPosition != Point.Empty) {
                    this.Location = s_lastPosition;
                }
            }
        }

        /// <summary>
        /// The OK button's DialogResult is OK, so the form closes after this handler. On a
        /// ValidationException, setting DialogResult to Cancel makes ShowDialog return Cancel. In
        /// the existing mode with nothing selected, nothing is linked but the result stays OK.
        /// </summary>
        private void OK_Click(Object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            try {
                try {
                    if (ExistingGARadio.Checked) {
                        if (existingGAName.SelectedItem != null) {
                            _context.LinkToExistingGroup((GroupAddress)existingGAName.SelectedItem);
                            _context.Commit();
                        }
                    }
                    else {
                        long main = -1, middle = -1, sub = -1;
                        // Parses the address text into its three parts. Storing the parsed triple
                        // afterwards means the next search starts from the address just used.
                        _context.UnformatAddress(_newAddressTextBox.Text, ref main, ref middle, ref sub);
                        _context.LinkToNewGroup(main, middle, sub, this.newGAName.Text);
                        _context.Commit();

                        _lastUsedMainAddressForCreateNew = main;
                        _lastUsedMiddleAddressForCreateNew = middle;
                        _lastUsedSubAddressForCreateNew = sub;
                    }
                }
                catch (ValidationException exception) {
                    MessageBox.Show(exception.Message);
                    DialogResult = DialogResult.Cancel;
                }
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void existingGALine_SelectedIndexChanged(object sender, System.EventArgs e) {
            UpdateGroupAddresses();
        }
        /// <summary>
        /// Accepts the text only if XmlConvert parses it as an integer within the control's
        /// Minimum..Maximum. For example, with a range of 0..7 the text "9" throws FormatException.
        /// A null text, a non-numeric text and an out-of-range number all cancel the validation and
        /// show the same range message.
        /// </summary>
        private void ValidateAddressRange(NumericUpDown control, CancelEventArgs e) {
            try {
                long i = XmlConvert.ToInt32(control.Text);
                if (i < (long)control.Minimum || i > (long)control.Maximum) {
                    throw new FormatException();
                }
            }
            catch (ArgumentNullException) {
                e.Cancel = true;
                MessageBox.Show(LinkToGroupAddressController.MakeRangeDescription(
                    (long)control.Minimum, (long)control.Maximum));
            }
            catch (FormatException) {
                e.Cancel = true;
                MessageBox.Show(LinkToGroupAddressController.MakeRangeDescription(
                    (long)control.Minimum, (long)control.Maximum));
            }
            catch (OverflowException) {
                e.Cancel = true;
                MessageBox.Show(LinkToGroupAddressController.MakeRangeDescription(
                    (long)control.Minimum, (long)control.Maximum));
            }
        }

        /// <summary>
        /// Lets the next Start on this same form begin with the new-address radio usable. The load
        /// handler then recomputes whether free addresses remain.
        /// </summary>
        private void LinkToGroupAddressEditor_Closed(object sender, EventArgs e) {
            newGARadio.Enabled = true;
            _noMoreFreeGAs = false;
        }

        private void LinkToGroupAddressEditor_Closing(object sender, CancelEventArgs e) {
            // Stored in the static field, so every later instance in this process opens at this
            // position.
            s_lastPosition = this.Location;
        }
    } // class LinkToGroupAddressEditor
} // namespace
