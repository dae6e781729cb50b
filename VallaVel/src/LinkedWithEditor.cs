/*
 * Shows a modal, read-only dialog listing, for each source point of an element, the points it is
 * linked to. Start creates a LinkToInterfaceController for the element, fills the combo with its
 * source points and the list with the links of the selected one, then shows the dialog. Picking
 * another source point refills the list. The dialog's last screen position is kept in a static
 * field shared by every instance: it is saved on closing and reapplied on load.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelriVel;
using LSGLLogicInterfaces;
using ApplicationController;


namespace VallaVel
{
	public class LinkedWithEditor : System.Windows.Forms.Form, IParameterEditor
    {
        /// <summary>
        /// Point.Empty means no editor has closed yet, so the load handler keeps the location from
        /// the resources.
        /// </summary>
        private static Point s_lastPosition = System.Drawing.Point.Empty;

        private GroupBox groupBox1;
        private Button _closeButton;
        private Label _fromLlabel;
        private ComboBox _fromCombo;
        private Label _toLabel;
        private ListBox _toList;
        private HelpProvider helpProvider1;
        private System.ComponentModel.Container components;

        private LinkToInterfaceController _controller;

		public LinkedWithEditor()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so it replaces the help namespace read from the
			// resources.
			helpProvider1.HelpNamespace = Path.CompletePathToHelpFile;
		}

        public DialogResult Start(Point initialPosition, IElement element, GraphicLayoutController controller)
        {
            _controller = new LinkToInterfaceController(element);
            // Selecting index 0 here may already raise SelectedIndexChanged and fill the list. The
            // explicit refill below still clears the list when there are no source points.
            UpdateFromPoints();
            UpdateLinkedToPoints();
            return ShowDialog();
        }

        protected void UpdateFromPoints()
        {
            _fromCombo.Items.Clear();
            foreach(string fromPoint in _controller.SourcePoints)
            {
                _fromCombo.Items.Add(fromPoint);
            }
            if(_fromCombo.Items.Count > 0)
            {
                _fromCombo.SelectedIndex = 0;
            }
        }

        protected void UpdateLinkedToPoints()
        {
            _toList.Items.Clear();
            // With no selection, the list stays empty after the clear.
            if(_fromCombo.SelectedItem != null)
            {
                ICollection ofPoints = _controller.LinkedToPointsFor((string)_fromCombo.SelectedItem);
                foreach(string point in ofPoints)
                {
                    _toList.Items.Add(point);
                }
            }
         }

        public string Description
        {
            get
            {
                return LinkToInterfaceController.LinkedWithDescription;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LinkedWithEditor));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._toLabel = new System.Windows.Forms.Label();
            this._toList = new System.Windows.Forms.ListBox();
            this._fromCombo = new System.Windows.Forms.ComboBox();
            this._fromLlabel = new System.Windows.Forms.Label();
            this._closeButton = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this._toLabel);
            this.groupBox1.Controls.Add(this._toList);
            this.groupBox1.Controls.Add(this._fromCombo);
            this.groupBox1.Controls.Add(this._fromLlabel);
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
            // _toLabel
            // 
            this._toLabel.AccessibleDescription = resources.GetString("_toLabel.AccessibleDescription");
            this._toLabel.AccessibleName = resources.GetString("_toLabel.AccessibleName");
            this._toLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_toLabel.Anchor")));
            this._toLabel.AutoSize = ((bool)(resources.GetObject("_toLabel.AutoSize")));
            this._toLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_toLabel.Dock")));
            this._toLabel.Enabled = ((bool)(resources.GetObject("_toLabel.Enabled")));
            this._toLabel.Font = ((System.Drawing.Font)(resources.GetObject("_toLabel.Font")));
            this.helpProvider1.SetHelpKeyword(this._toLabel, resources.GetString("_toLabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this._toLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_toLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this._toLabel, resources.GetString("_toLabel.HelpString"));
            this._toLabel.Image = ((System.Drawing.Image)(resources.GetObject("_toLabel.Image")));
            this._toLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_toLabel.ImageAlign")));
            this._toLabel.ImageIndex = ((int)(resources.GetObject("_toLabel.ImageIndex")));
            this._toLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_toLabel.ImeMode")));
            this._toLabel.Location = ((System.Drawing.Point)(resources.GetObject("_toLabel.Location")));
            this._toLabel.Name = "_toLabel";
            this._toLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_toLabel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this._toLabel, ((bool)(resources.GetObject("_toLabel.ShowHelp"))));
            this._toLabel.Size = ((System.Drawing.Size)(resources.GetObject("_toLabel.Size")));
            this._toLabel.TabIndex = ((int)(resources.GetObject("_toLabel.TabIndex")));
            this._toLabel.Text = resources.GetString("_toLabel.Text");
            this._toLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_toLabel.TextAlign")));
            this._toLabel.Visible = ((bool)(resources.GetObject("_toLabel.Visible")));
            // 
            // _toList
            // 
            this._toList.AccessibleDescription = resources.GetString("_toList.AccessibleDescription");
            this._toList.AccessibleName = resources.GetString("_toList.AccessibleName");
            this._toList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_toList.Anchor")));
            this._toList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_toList.BackgroundImage")));
            this._toList.ColumnWidth = ((int)(resources.GetObject("_toList.ColumnWidth")));
            this._toList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_toList.Dock")));
            this._toList.Enabled = ((bool)(resources.GetObject("_toList.Enabled")));
            this._toList.Font = ((System.Drawing.Font)(resources.GetObject("_toList.Font")));
            this.helpProvider1.SetHelpKeyword(this._toList, resources.GetString("_toList.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this._toList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_toList.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this._toList, resources.GetString("_toList.HelpString"));
            this._toList.HorizontalExtent = ((int)(resources.GetObject("_toList.HorizontalExtent")));
            this._toList.HorizontalScrollbar = ((bool)(resources.GetObject("_toList.HorizontalScrollbar")));
            this._toList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_toList.ImeMode")));
            this._toList.IntegralHeight = ((bool)(resources.GetObject("_toList.IntegralHeight")));
            this._toList.ItemHeight = ((int)(resources.GetObject("_toList.ItemHeight")));
            this._toList.Location = ((System.Drawing.Point)(resources.GetObject("_toList.Location")));
            this._toList.Name = "_toList";
            this._toList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_toList.RightToLeft")));
            this._toList.ScrollAlwaysVisible = ((bool)(resources.GetObject("_toList.ScrollAlwaysVisible")));
            this.helpProvider1.SetShowHelp(this._toList, ((bool)(resources.GetObject("_toList.ShowHelp"))));
            this._toList.Size = ((System.Drawing.Size)(resources.GetObject("_toList.Size")));
            this._toList.TabIndex = ((int)(resources.GetObject("_toList.TabIndex")));
            this._toList.Visible = ((bool)(resources.GetObject("_toList.Visible")));
            // 
            // _fromCombo
            // 
            this._fromCombo.AccessibleDescription = resources.GetString("_fromCombo.AccessibleDescription");
            this._fromCombo.AccessibleName = resources.GetString("_fromCombo.AccessibleName");
            this._fromCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_fromCombo.Anchor")));
            this._fromCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_fromCombo.BackgroundImage")));
            this._fromCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_fromCombo.Dock")));
            this._fromCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._fromCombo.Enabled = ((bool)(resources.GetObject("_fromCombo.Enabled")));
            this._fromCombo.Font = ((System.Drawing.Font)(resources.GetObject("_fromCombo.Font")));
            this.helpProvider1.SetHelpKeyword(this._fromCombo, resources.GetString("_fromCombo.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this._fromCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_fromCombo.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this._fromCombo, resources.GetString("_fromCombo.HelpString"));
            this._fromCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_fromCombo.ImeMode")));
            this._fromCombo.IntegralHeight = ((bool)(resources.GetObject("_fromCombo.IntegralHeight")));
            this._fromCombo.ItemHeight = ((int)(resources.GetObject("_fromCombo.ItemHeight")));
            this._fromCombo.Location = ((System.Drawing.Point)(resources.GetObject("_fromCombo.Location")));
            this._fromCombo.MaxDropDownItems = ((int)(resources.GetObject("_fromCombo.MaxDropDownItems")));
            this._fromCombo.MaxLength = ((int)(resources.GetObject("_fromCombo.MaxLength")));
            this._fromCombo.Name = "_fromCombo";
            this._fromCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_fromCombo.RightToLeft")));
            this.helpProvider1.SetShowHelp(this._fromCombo, ((bool)(resources.GetObject("_fromCombo.ShowHelp"))));
            this._fromCombo.Size = ((System.Drawing.Size)(resources.GetObject("_fromCombo.Size")));
            this._fromCombo.TabIndex = ((int)(resources.GetObject("_fromCombo.TabIndex")));
            this._fromCombo.Text = resources.GetString("_fromCombo.Text");
            this._fromCombo.Visible = ((bool)(resources.GetObject("_fromCombo.Visible")));
            this._fromCombo.SelectedIndexChanged += new System.EventHandler(this._fromCombo_SelectedIndexChanged);
            // 
            // _fromLlabel
            // 
            this._fromLlabel.AccessibleDescription = resources.GetString("_fromLlabel.AccessibleDescription");
            this._fromLlabel.AccessibleName = resources.GetString("_fromLlabel.AccessibleName");
            this._fromLlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_fromLlabel.Anchor")));
            this._fromLlabel.AutoSize = ((bool)(resources.GetObject("_fromLlabel.AutoSize")));
            this._fromLlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_fromLlabel.Dock")));
            this._fromLlabel.Enabled = ((bool)(resources.GetObject("_fromLlabel.Enabled")));
            this._fromLlabel.Font = ((System.Drawing.Font)(resources.GetObject("_fromLlabel.Font")));
            this.helpProvider1.SetHelpKeyword(this._fromLlabel, resources.GetString("_fromLlabel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this._fromLlabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_fromLlabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this._fromLlabel, resources.GetString("_fromLlabel.HelpString"));
            this._fromLlabel.Image = ((System.Drawing.Image)(resources.GetObject("_fromLlabel.Image")));
            this._fromLlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_fromLlabel.ImageAlign")));
            this._fromLlabel.ImageIndex = ((int)(resources.GetObject("_fromLlabel.ImageIndex")));
            this._fromLlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_fromLlabel.ImeMode")));
            this._fromLlabel.Location = ((System.Drawing.Point)(resources.GetObject("_fromLlabel.Location")));
            this._fromLlabel.Name = "_fromLlabel";
            this._fromLlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_fromLlabel.RightToLeft")));
            this.helpProvider1.SetShowHelp(this._fromLlabel, ((bool)(resources.GetObject("_fromLlabel.ShowHelp"))));
            this._fromLlabel.Size = ((System.Drawing.Size)(resources.GetObject("_fromLlabel.Size")));
            this._fromLlabel.TabIndex = ((int)(resources.GetObject("_fromLlabel.TabIndex")));
            this._fromLlabel.Text = resources.GetString("_fromLlabel.Text");
            this._fromLlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_fromLlabel.TextAlign")));
            this._fromLlabel.Visible = ((bool)(resources.GetObject("_fromLlabel.Visible")));
            // 
            // _closeButton
            // 
            this._closeButton.AccessibleDescription = resources.GetString("_closeButton.AccessibleDescription");
            this._closeButton.AccessibleName = resources.GetString("_closeButton.AccessibleName");
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_closeButton.Anchor")));
            this._closeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_closeButton.BackgroundImage")));
            this._closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._closeButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_closeButton.Dock")));
            this._closeButton.Enabled = ((bool)(resources.GetObject("_closeButton.Enabled")));
            this._closeButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("_closeButton.FlatStyle")));
            this._closeButton.Font = ((System.Drawing.Font)(resources.GetObject("_closeButton.Font")));
            this.helpProvider1.SetHelpKeyword(this._closeButton, resources.GetString("_closeButton.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this._closeButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_closeButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this._closeButton, resources.GetString("_closeButton.HelpString"));
            this._closeButton.Image = ((System.Drawing.Image)(resources.GetObject("_closeButton.Image")));
            this._closeButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_closeButton.ImageAlign")));
            this._closeButton.ImageIndex = ((int)(resources.GetObject("_closeButton.ImageIndex")));
            this._closeButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_closeButton.ImeMode")));
            this._closeButton.Location = ((System.Drawing.Point)(resources.GetObject("_closeButton.Location")));
            this._closeButton.Name = "_closeButton";
            this._closeButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_closeButton.RightToLeft")));
            this.helpProvider1.SetShowHelp(this._closeButton, ((bool)(resources.GetObject("_closeButton.ShowHelp"))));
            this._closeButton.Size = ((System.Drawing.Size)(resources.GetObject("_closeButton.Size")));
            this._closeButton.TabIndex = ((int)(resources.GetObject("_closeButton.TabIndex")));
            this._closeButton.Text = resources.GetString("_closeButton.Text");
            this._closeButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_closeButton.TextAlign")));
            this._closeButton.Visible = ((bool)(resources.GetObject("_closeButton.Visible")));
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = resources.GetString("helpProvider1.HelpNamespace");
            // 
            // LinkedWithEditor
            // 
            this.AcceptButton = this._closeButton;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this._closeButton);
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
            this.Name = "LinkedWithEditor";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.LinkedWithEditor_Closing);
            this.Load += new System.EventHandler(this.LinkedWithEditor_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void _fromCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateLinkedToPoints();
        }

        private void LinkedWithEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            s_lastPosition = Location;
        }

        private void LinkedWithEditor_Load(object sender, System.EventArgs e)
        {
            // Only an editor closed earlier in this process moves the dialog.
            if(s_lastPosition != System.Drawing.Point.Empty)
            {
                Location = s_lastPosition;
            }
        }
    }
}
