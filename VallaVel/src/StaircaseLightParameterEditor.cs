/*
 * A modal dialog that edits a staircase light element's name, number and auto-reset delay through
 * a StaircaseLightParameterEditorController. Start creates the controller, fills the controls from
 * it and shows the dialog. The name is checked when its box loses focus. The delay is checked
 * twice: once on the raw text inside each NumericUpDown and once on the control's committed Value.
 * OK pushes number, name and delay to the controller and then commits. A static field shared by
 * every instance keeps the last closing position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace VallaVel
{
	/// <summary>
	/// Parameter editor for staircase light elements: name, number and auto reset delay.
	/// </summary>
	public class StaircaseLightParameterEditor : System.Windows.Forms.Form, ApplicationController.IParameterEditor
	{
		private			System.Windows.Forms.GroupBox				groupBoxParameter;
		private			System.Windows.Forms.Label					labelName;
		private			System.Windows.Forms.Label					labelAutoreset;
		private			System.Windows.Forms.TextBox				textBoxName;

		private			System.Windows.Forms.Label					labelSeconds;
		private			System.Windows.Forms.Label					labelMinutes;
		private			System.Windows.Forms.NumericUpDown			numericUpDownSeconds;
		private			System.Windows.Forms.NumericUpDown			numericUpDownMinutes;
		private			System.Windows.Forms.Label					labelHour;
		private			System.Windows.Forms.NumericUpDown			numericUpDownHours;
		private			System.Windows.Forms.Button					btnCancel;
		private			System.Windows.Forms.Button					btnOK;
		private			System.Windows.Forms.Label					labelNumber;
		private			System.Windows.Forms.TextBox				textBoxNumber;
		private			System.Windows.Forms.HelpProvider			helpProvider1;
		private			System.ComponentModel.Container				components;

		/// <summary>
		/// Set only by Start, and every handler dereferences it, so Start must run before the
		/// dialog is shown.
		/// </summary>
		private ApplicationController.StaircaseLightParameterEditorController _controller;

		/// <summary>
		/// Point.Empty means no editor has closed yet, so Load keeps the position passed to Start.
		/// </summary>
		private static System.Drawing.Point s_lastPosition = Point.Empty;

		public StaircaseLightParameterEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			helpProvider1.HelpNamespace = MelriVel.Path.CompletePathToHelpFile;

			// Hooking the inner TextBox lets typed text be checked before the NumericUpDown parses
			// it and clamps it into Value.
			GetTextBoxOfNumericUpDown(numericUpDownHours).Validating += new CancelEventHandler(NumericUpDown_Validating);
			GetTextBoxOfNumericUpDown(numericUpDownMinutes).Validating += new CancelEventHandler(NumericUpDown_Validating);
			GetTextBoxOfNumericUpDown(numericUpDownSeconds).Validating += new CancelEventHandler(NumericUpDown_Validating);
		}

		/// <summary>
		/// Returns the first TextBox child, or throws NotSupportedException if the control has
		/// none.
		/// </summary>
		private System.Windows.Forms.TextBox GetTextBoxOfNumericUpDown(System.Windows.Forms.NumericUpDown numericUpDown)
		{
			foreach(Control control in numericUpDown.Controls)
			{
				if(control is System.Windows.Forms.TextBox)
				{
					return control as System.Windows.Forms.TextBox;
				}
			}
			throw new System.NotSupportedException("Numeric up/down has no TextBox");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StaircaseLightParameterEditor));
			this.groupBoxParameter = new System.Windows.Forms.GroupBox();
			this.textBoxNumber = new System.Windows.Forms.TextBox();
			this.labelNumber = new System.Windows.Forms.Label();
			this.labelSeconds = new System.Windows.Forms.Label();
			this.labelMinutes = new System.Windows.Forms.Label();
			this.numericUpDownSeconds = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMinutes = new System.Windows.Forms.NumericUpDown();
			this.labelHour = new System.Windows.Forms.Label();
			this.numericUpDownHours = new System.Windows.Forms.NumericUpDown();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelAutoreset = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxParameter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHours)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxParameter
			// 
			this.groupBoxParameter.AccessibleDescription = resources.GetString("groupBoxParameter.AccessibleDescription");
			this.groupBoxParameter.AccessibleName = resources.GetString("groupBoxParameter.AccessibleName");
			this.groupBoxParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxParameter.Anchor")));
			this.groupBoxParameter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxParameter.BackgroundImage")));
			this.groupBoxParameter.Controls.Add(this.textBoxNumber);
			this.groupBoxParameter.Controls.Add(this.labelNumber);
			this.groupBoxParameter.Controls.Add(this.labelSeconds);
			this.groupBoxParameter.Controls.Add(this.labelMinutes);
			this.groupBoxParameter.Controls.Add(this.numericUpDownSeconds);
			this.groupBoxParameter.Controls.Add(this.numericUpDownMinutes);
			this.groupBoxParameter.Controls.Add(this.labelHour);
			this.groupBoxParameter.Controls.Add(this.numericUpDownHours);
			this.groupBoxParameter.Controls.Add(this.textBoxName);
			this.groupBoxParameter.Controls.Add(this.labelAutoreset);
			this.groupBoxParameter.Controls.Add(this.labelName);
			this.groupBoxParameter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxParameter.Dock")));
			this.groupBoxParameter.Enabled = ((bool)(resources.GetObject("groupBoxParameter.Enabled")));
			this.groupBoxParameter.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxParameter.Font")));
			this.helpProvider1.SetHelpKeyword(this.groupBoxParameter, resources.GetString("groupBoxParameter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.groupBoxParameter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxParameter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.groupBoxParameter, resources.GetString("groupBoxParameter.HelpString"));
			this.groupBoxParameter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxParameter.ImeMode")));
			this.groupBoxParameter.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxParameter.Location")));
			this.groupBoxParameter.Name = "groupBoxParameter";
			this.groupBoxParameter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxParameter.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.groupBoxParameter, ((bool)(resources.GetObject("groupBoxParameter.ShowHelp"))));
			this.groupBoxParameter.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxParameter.Size")));
			this.groupBoxParameter.TabIndex = ((int)(resources.GetObject("groupBoxParameter.TabIndex")));
			this.groupBoxParameter.TabStop = false;
			this.groupBoxParameter.Text = resources.GetString("groupBoxParameter.Text");
			this.groupBoxParameter.Visible = ((bool)(resources.GetObject("groupBoxParameter.Visible")));
			// 
			// textBoxNumber
			// 
			this.textBoxNumber.AccessibleDescription = resources.GetString("textBoxNumber.AccessibleDescription");
			this.textBoxNumber.AccessibleName = resources.GetString("textBoxNumber.AccessibleName");
			this.textBoxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxNumber.Anchor")));
			this.textBoxNumber.AutoSize = ((bool)(resources.GetObject("textBoxNumber.AutoSize")));
			this.textBoxNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxNumber.BackgroundImage")));
			this.textBoxNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxNumber.Dock")));
			this.textBoxNumber.Enabled = ((bool)(resources.GetObject("textBoxNumber.Enabled")));
			this.textBoxNumber.Font = ((System.Drawing.Font)(resources.GetObject("textBoxNumber.Font")));
			this.helpProvider1.SetHelpKeyword(this.textBoxNumber, resources.GetString("textBoxNumber.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.textBoxNumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBoxNumber.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.textBoxNumber, resources.GetString("textBoxNumber.HelpString"));
			this.textBoxNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxNumber.ImeMode")));
			this.textBoxNumber.Location = ((System.Drawing.Point)(resources.GetObject("textBoxNumber.Location")));
			this.textBoxNumber.MaxLength = ((int)(resources.GetObject("textBoxNumber.MaxLength")));
			this.textBoxNumber.Multiline = ((bool)(resources.GetObject("textBoxNumber.Multiline")));
			this.textBoxNumber.Name = "textBoxNumber";
			this.textBoxNumber.PasswordChar = ((char)(resources.GetObject("textBoxNumber.PasswordChar")));
			this.textBoxNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxNumber.RightToLeft")));
			this.textBoxNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxNumber.ScrollBars")));
			this.helpProvider1.SetShowHelp(this.textBoxNumber, ((bool)(resources.GetObject("textBoxNumber.ShowHelp"))));
			this.textBoxNumber.Size = ((System.Drawing.Size)(resources.GetObject("textBoxNumber.Size")));
			this.textBoxNumber.TabIndex = ((int)(resources.GetObject("textBoxNumber.TabIndex")));
			this.textBoxNumber.Text = resources.GetString("textBoxNumber.Text");
			this.textBoxNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxNumber.TextAlign")));
			this.textBoxNumber.Visible = ((bool)(resources.GetObject("textBoxNumber.Visible")));
			this.textBoxNumber.WordWrap = ((bool)(resources.GetObject("textBoxNumber.WordWrap")));
			// 
			// labelNumber
			// 
			this.labelNumber.AccessibleDescription = resources.GetString("labelNumber.AccessibleDescription");
			this.labelNumber.AccessibleName = resources.GetString("labelNumber.AccessibleName");
			this.labelNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelNumber.Anchor")));
			this.labelNumber.AutoSize = ((bool)(resources.GetObject("labelNumber.AutoSize")));
			this.labelNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelNumber.Dock")));
			this.labelNumber.Enabled = ((bool)(resources.GetObject("labelNumber.Enabled")));
			this.labelNumber.Font = ((System.Drawing.Font)(resources.GetObject("labelNumber.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelNumber, resources.GetString("labelNumber.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelNumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelNumber.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelNumber, resources.GetString("labelNumber.HelpString"));
			this.labelNumber.Image = ((System.Drawing.Image)(resources.GetObject("labelNumber.Image")));
			this.labelNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNumber.ImageAlign")));
			this.labelNumber.ImageIndex = ((int)(resources.GetObject("labelNumber.ImageIndex")));
			this.labelNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelNumber.ImeMode")));
			this.labelNumber.Location = ((System.Drawing.Point)(resources.GetObject("labelNumber.Location")));
			this.labelNumber.Name = "labelNumber";
			this.labelNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelNumber.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelNumber, ((bool)(resources.GetObject("labelNumber.ShowHelp"))));
			this.labelNumber.Size = ((System.Drawing.Size)(resources.GetObject("labelNumber.Size")));
			this.labelNumber.TabIndex = ((int)(resources.GetObject("labelNumber.TabIndex")));
			this.labelNumber.Text = resources.GetString("labelNumber.Text");
			this.labelNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelNumber.TextAlign")));
			this.labelNumber.Visible = ((bool)(resources.GetObject("labelNumber.Visible")));
			// 
			// labelSeconds
			// 
			this.labelSeconds.AccessibleDescription = resources.GetString("labelSeconds.AccessibleDescription");
			this.labelSeconds.AccessibleName = resources.GetString("labelSeconds.AccessibleName");
			this.labelSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelSeconds.Anchor")));
			this.labelSeconds.AutoSize = ((bool)(resources.GetObject("labelSeconds.AutoSize")));
			this.labelSeconds.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelSeconds.Dock")));
			this.labelSeconds.Enabled = ((bool)(resources.GetObject("labelSeconds.Enabled")));
			this.labelSeconds.Font = ((System.Drawing.Font)(resources.GetObject("labelSeconds.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelSeconds, resources.GetString("labelSeconds.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelSeconds, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelSeconds.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelSeconds, resources.GetString("labelSeconds.HelpString"));
			this.labelSeconds.Image = ((System.Drawing.Image)(resources.GetObject("labelSeconds.Image")));
			this.labelSeconds.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelSeconds.ImageAlign")));
			this.labelSeconds.ImageIndex = ((int)(resources.GetObject("labelSeconds.ImageIndex")));
			this.labelSeconds.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelSeconds.ImeMode")));
			this.labelSeconds.Location = ((System.Drawing.Point)(resources.GetObject("labelSeconds.Location")));
			this.labelSeconds.Name = "labelSeconds";
			this.labelSeconds.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelSeconds.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelSeconds, ((bool)(resources.GetObject("labelSeconds.ShowHelp"))));
			this.labelSeconds.Size = ((System.Drawing.Size)(resources.GetObject("labelSeconds.Size")));
			this.labelSeconds.TabIndex = ((int)(resources.GetObject("labelSeconds.TabIndex")));
			this.labelSeconds.Text = resources.GetString("labelSeconds.Text");
			this.labelSeconds.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelSeconds.TextAlign")));
			this.labelSeconds.Visible = ((bool)(resources.GetObject("labelSeconds.Visible")));
			// 
			// labelMinutes
			// 
			this.labelMinutes.AccessibleDescription = resources.GetString("labelMinutes.AccessibleDescription");
			this.labelMinutes.AccessibleName = resources.GetString("labelMinutes.AccessibleName");
			this.labelMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelMinutes.Anchor")));
			this.labelMinutes.AutoSize = ((bool)(resources.GetObject("labelMinutes.AutoSize")));
			this.labelMinutes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelMinutes.Dock")));
			this.labelMinutes.Enabled = ((bool)(resources.GetObject("labelMinutes.Enabled")));
			this.labelMinutes.Font = ((System.Drawing.Font)(resources.GetObject("labelMinutes.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelMinutes, resources.GetString("labelMinutes.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelMinutes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelMinutes.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelMinutes, resources.GetString("labelMinutes.HelpString"));
			this.labelMinutes.Image = ((System.Drawing.Image)(resources.GetObject("labelMinutes.Image")));
			this.labelMinutes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelMinutes.ImageAlign")));
			this.labelMinutes.ImageIndex = ((int)(resources.GetObject("labelMinutes.ImageIndex")));
			this.labelMinutes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelMinutes.ImeMode")));
			this.labelMinutes.Location = ((System.Drawing.Point)(resources.GetObject("labelMinutes.Location")));
			this.labelMinutes.Name = "labelMinutes";
			this.labelMinutes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelMinutes.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelMinutes, ((bool)(resources.GetObject("labelMinutes.ShowHelp"))));
			this.labelMinutes.Size = ((System.Drawing.Size)(resources.GetObject("labelMinutes.Size")));
			this.labelMinutes.TabIndex = ((int)(resources.GetObject("labelMinutes.TabIndex")));
			this.labelMinutes.Text = resources.GetString("labelMinutes.Text");
			this.labelMinutes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelMinutes.TextAlign")));
			this.labelMinutes.Visible = ((bool)(resources.GetObject("labelMinutes.Visible")));
			// 
			// numericUpDownSeconds
			// 
			this.numericUpDownSeconds.AccessibleDescription = resources.GetString("numericUpDownSeconds.AccessibleDescription");
			this.numericUpDownSeconds.AccessibleName = resources.GetString("numericUpDownSeconds.AccessibleName");
			this.numericUpDownSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownSeconds.Anchor")));
			this.numericUpDownSeconds.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownSeconds.Dock")));
			this.numericUpDownSeconds.Enabled = ((bool)(resources.GetObject("numericUpDownSeconds.Enabled")));
			this.numericUpDownSeconds.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownSeconds.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownSeconds, resources.GetString("numericUpDownSeconds.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownSeconds, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownSeconds.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownSeconds, resources.GetString("numericUpDownSeconds.HelpString"));
			this.numericUpDownSeconds.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownSeconds.ImeMode")));
			this.numericUpDownSeconds.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownSeconds.Location")));
			this.numericUpDownSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDownSeconds.Name = "numericUpDownSeconds";
			this.numericUpDownSeconds.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownSeconds.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownSeconds, ((bool)(resources.GetObject("numericUpDownSeconds.ShowHelp"))));
			this.numericUpDownSeconds.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownSeconds.Size")));
			this.numericUpDownSeconds.TabIndex = ((int)(resources.GetObject("numericUpDownSeconds.TabIndex")));
			this.numericUpDownSeconds.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownSeconds.TextAlign")));
			this.numericUpDownSeconds.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownSeconds.ThousandsSeparator")));
			this.numericUpDownSeconds.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownSeconds.UpDownAlign")));
			this.numericUpDownSeconds.Visible = ((bool)(resources.GetObject("numericUpDownSeconds.Visible")));
			this.numericUpDownSeconds.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownSeconds_Validating);
			// 
			// numericUpDownMinutes
			// 
			this.numericUpDownMinutes.AccessibleDescription = resources.GetString("numericUpDownMinutes.AccessibleDescription");
			this.numericUpDownMinutes.AccessibleName = resources.GetString("numericUpDownMinutes.AccessibleName");
			this.numericUpDownMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownMinutes.Anchor")));
			this.numericUpDownMinutes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownMinutes.Dock")));
			this.numericUpDownMinutes.Enabled = ((bool)(resources.GetObject("numericUpDownMinutes.Enabled")));
			this.numericUpDownMinutes.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownMinutes.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownMinutes, resources.GetString("numericUpDownMinutes.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownMinutes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownMinutes.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownMinutes, resources.GetString("numericUpDownMinutes.HelpString"));
			this.numericUpDownMinutes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownMinutes.ImeMode")));
			this.numericUpDownMinutes.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownMinutes.Location")));
			this.numericUpDownMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDownMinutes.Name = "numericUpDownMinutes";
			this.numericUpDownMinutes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownMinutes.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownMinutes, ((bool)(resources.GetObject("numericUpDownMinutes.ShowHelp"))));
			this.numericUpDownMinutes.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownMinutes.Size")));
			this.numericUpDownMinutes.TabIndex = ((int)(resources.GetObject("numericUpDownMinutes.TabIndex")));
			this.numericUpDownMinutes.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownMinutes.TextAlign")));
			this.numericUpDownMinutes.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownMinutes.ThousandsSeparator")));
			this.numericUpDownMinutes.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownMinutes.UpDownAlign")));
			this.numericUpDownMinutes.Visible = ((bool)(resources.GetObject("numericUpDownMinutes.Visible")));
			this.numericUpDownMinutes.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownMinutes_Validating);
			// 
			// labelHour
			// 
			this.labelHour.AccessibleDescription = resources.GetString("labelHour.AccessibleDescription");
			this.labelHour.AccessibleName = resources.GetString("labelHour.AccessibleName");
			this.labelHour.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelHour.Anchor")));
			this.labelHour.AutoSize = ((bool)(resources.GetObject("labelHour.AutoSize")));
			this.labelHour.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelHour.Dock")));
			this.labelHour.Enabled = ((bool)(resources.GetObject("labelHour.Enabled")));
			this.labelHour.Font = ((System.Drawing.Font)(resources.GetObject("labelHour.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelHour, resources.GetString("labelHour.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelHour, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelHour.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelHour, resources.GetString("labelHour.HelpString"));
			this.labelHour.Image = ((System.Drawing.Image)(resources.GetObject("labelHour.Image")));
			this.labelHour.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelHour.ImageAlign")));
			this.labelHour.ImageIndex = ((int)(resources.GetObject("labelHour.ImageIndex")));
			this.labelHour.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelHour.ImeMode")));
			this.labelHour.Location = ((System.Drawing.Point)(resources.GetObject("labelHour.Location")));
			this.labelHour.Name = "labelHour";
			this.labelHour.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelHour.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelHour, ((bool)(resources.GetObject("labelHour.ShowHelp"))));
			this.labelHour.Size = ((System.Drawing.Size)(resources.GetObject("labelHour.Size")));
			this.labelHour.TabIndex = ((int)(resources.GetObject("labelHour.TabIndex")));
			this.labelHour.Text = resources.GetString("labelHour.Text");
			this.labelHour.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelHour.TextAlign")));
			this.labelHour.Visible = ((bool)(resources.GetObject("labelHour.Visible")));
			// 
			// numericUpDownHours
			// 
			this.numericUpDownHours.AccessibleDescription = resources.GetString("numericUpDownHours.AccessibleDescription");
			this.numericUpDownHours.AccessibleName = resources.GetString("numericUpDownHours.AccessibleName");
			this.numericUpDownHours.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownHours.Anchor")));
			this.numericUpDownHours.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownHours.Dock")));
			this.numericUpDownHours.Enabled = ((bool)(resources.GetObject("numericUpDownHours.Enabled")));
			this.numericUpDownHours.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownHours.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownHours, resources.GetString("numericUpDownHours.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownHours, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownHours.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownHours, resources.GetString("numericUpDownHours.HelpString"));
			this.numericUpDownHours.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownHours.ImeMode")));
			this.numericUpDownHours.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownHours.Location")));
			this.numericUpDownHours.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
			this.numericUpDownHours.Name = "numericUpDownHours";
			this.numericUpDownHours.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownHours.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownHours, ((bool)(resources.GetObject("numericUpDownHours.ShowHelp"))));
			this.numericUpDownHours.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownHours.Size")));
			this.numericUpDownHours.TabIndex = ((int)(resources.GetObject("numericUpDownHours.TabIndex")));
			this.numericUpDownHours.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownHours.TextAlign")));
			this.numericUpDownHours.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownHours.ThousandsSeparator")));
			this.numericUpDownHours.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownHours.UpDownAlign")));
			this.numericUpDownHours.Visible = ((bool)(resources.GetObject("numericUpDownHours.Visible")));
			this.numericUpDownHours.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownHours_Validating);
			// 
			// textBoxName
			// 
			this.textBoxName.AccessibleDescription = resources.GetString("textBoxName.AccessibleDescription");
			this.textBoxName.AccessibleName = resources.GetString("textBoxName.AccessibleName");
			this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxName.Anchor")));
			this.textBoxName.AutoSize = ((bool)(resources.GetObject("textBoxName.AutoSize")));
			this.textBoxName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxName.BackgroundImage")));
			this.textBoxName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxName.Dock")));
			this.textBoxName.Enabled = ((bool)(resources.GetObject("textBoxName.Enabled")));
			this.textBoxName.Font = ((System.Drawing.Font)(resources.GetObject("textBoxName.Font")));
			this.helpProvider1.SetHelpKeyword(this.textBoxName, resources.GetString("textBoxName.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.textBoxName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBoxName.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.textBoxName, resources.GetString("textBoxName.HelpString"));
			this.textBoxName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxName.ImeMode")));
			this.textBoxName.Location = ((System.Drawing.Point)(resources.GetObject("textBoxName.Location")));
			this.textBoxName.MaxLength = ((int)(resources.GetObject("textBoxName.MaxLength")));
			this.textBoxName.Multiline = ((bool)(resources.GetObject("textBoxName.Multiline")));
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.PasswordChar = ((char)(resources.GetObject("textBoxName.PasswordChar")));
			this.textBoxName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxName.RightToLeft")));
			this.textBoxName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxName.ScrollBars")));
			this.helpProvider1.SetShowHelp(this.textBoxName, ((bool)(resources.GetObject("textBoxName.ShowHelp"))));
			this.textBoxName.Size = ((System.Drawing.Size)(resources.GetObject("textBoxName.Size")));
			this.textBoxName.TabIndex = ((int)(resources.GetObject("textBoxName.TabIndex")));
			this.textBoxName.Text = resources.GetString("textBoxName.Text");
			this.textBoxName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxName.TextAlign")));
			this.textBoxName.Visible = ((bool)(resources.GetObject("textBoxName.Visible")));
			this.textBoxName.WordWrap = ((bool)(resources.GetObject("textBoxName.WordWrap")));
			this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidatingSetName);
			// 
			// labelAutoreset
			// 
			this.labelAutoreset.AccessibleDescription = resources.GetString("labelAutoreset.AccessibleDescription");
			this.labelAutoreset.AccessibleName = resources.GetString("labelAutoreset.AccessibleName");
			this.labelAutoreset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelAutoreset.Anchor")));
			this.labelAutoreset.AutoSize = ((bool)(resources.GetObject("labelAutoreset.AutoSize")));
			this.labelAutoreset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelAutoreset.Dock")));
			this.labelAutoreset.Enabled = ((bool)(resources.GetObject("labelAutoreset.Enabled")));
			this.labelAutoreset.Font = ((System.Drawing.Font)(resources.GetObject("labelAutoreset.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelAutoreset, resources.GetString("labelAutoreset.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelAutoreset, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelAutoreset.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelAutoreset, resources.GetString("labelAutoreset.HelpString"));
			this.labelAutoreset.Image = ((System.Drawing.Image)(resources.GetObject("labelAutoreset.Image")));
			this.labelAutoreset.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelAutoreset.ImageAlign")));
			this.labelAutoreset.ImageIndex = ((int)(resources.GetObject("labelAutoreset.ImageIndex")));
			this.labelAutoreset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelAutoreset.ImeMode")));
			this.labelAutoreset.Location = ((System.Drawing.Point)(resources.GetObject("labelAutoreset.Location")));
			this.labelAutoreset.Name = "labelAutoreset";
			this.labelAutoreset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelAutoreset.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelAutoreset, ((bool)(resources.GetObject("labelAutoreset.ShowHelp"))));
			this.labelAutoreset.Size = ((System.Drawing.Size)(resources.GetObject("labelAutoreset.Size")));
			this.labelAutoreset.TabIndex = ((int)(resources.GetObject("labelAutoreset.TabIndex")));
			this.labelAutoreset.Text = resources.GetString("labelAutoreset.Text");
			this.labelAutoreset.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelAutoreset.TextAlign")));
			this.labelAutoreset.Visible = ((bool)(resources.GetObject("labelAutoreset.Visible")));
			// 
			// labelName
			// 
			this.labelName.AccessibleDescription = resources.GetString("labelName.AccessibleDescription");
			this.labelName.AccessibleName = resources.GetString("labelName.AccessibleName");
			this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelName.Anchor")));
			this.labelName.AutoSize = ((bool)(resources.GetObject("labelName.AutoSize")));
			this.labelName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelName.Dock")));
			this.labelName.Enabled = ((bool)(resources.GetObject("labelName.Enabled")));
			this.labelName.Font = ((System.Drawing.Font)(resources.GetObject("labelName.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelName, resources.GetString("labelName.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelName.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelName, resources.GetString("labelName.HelpString"));
			this.labelName.Image = ((System.Drawing.Image)(resources.GetObject("labelName.Image")));
			this.labelName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelName.ImageAlign")));
			this.labelName.ImageIndex = ((int)(resources.GetObject("labelName.ImageIndex")));
			this.labelName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelName.ImeMode")));
			this.labelName.Location = ((System.Drawing.Point)(resources.GetObject("labelName.Location")));
			this.labelName.Name = "labelName";
			this.labelName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelName.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelName, ((bool)(resources.GetObject("labelName.ShowHelp"))));
			this.labelName.Size = ((System.Drawing.Size)(resources.GetObject("labelName.Size")));
			this.labelName.TabIndex = ((int)(resources.GetObject("labelName.TabIndex")));
			this.labelName.Text = resources.GetString("labelName.Text");
			this.labelName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelName.TextAlign")));
			this.labelName.Visible = ((bool)(resources.GetObject("labelName.Visible")));
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.helpProvider1.SetHelpKeyword(this.btnCancel, resources.GetString("btnCancel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCancel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnCancel, resources.GetString("btnCancel.HelpString"));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.helpProvider1.SetHelpKeyword(this.btnOK, resources.GetString("btnOK.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnOK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnOK.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnOK, resources.GetString("btnOK.HelpString"));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.btnOK, ((bool)(resources.GetObject("btnOK.ShowHelp"))));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.OnBtnClickOK);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = resources.GetString("helpProvider1.HelpNamespace");
			// 
			// StaircaseLightParameterEditor
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btnCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBoxParameter);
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
			this.Name = "StaircaseLightParameterEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.StaircaseLightParameterEditor_Closing);
			this.Load += new System.EventHandler(this.StaircaseLightParameterEditor_Load);
			this.groupBoxParameter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSeconds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHours)).EndInit();
			this.ResumeLayout(false);

		}


		///////////////////////////////////////////////////////////////////////
		// Implementation of interface IParameterEditor:

		#region Implementation of IParameterEditor

		public DialogResult	Start(Point initialPosition, LSGLLogicInterfaces.IElement element, ApplicationController.GraphicLayoutController controller)
		{
			_controller = new ApplicationController.StaircaseLightParameterEditorController(element);

			// Must run before ShowDialog so the controls show the element's values when the dialog
			// opens.
			InitializeDialogFromElement();

			// Load runs during ShowDialog, so a stored s_lastPosition replaces this value.
			this.Location = initialPosition;

			return this.ShowDialog();
		}

		#endregion


		///////////////////////////////////////////////////////////////////////
		// Implementation section:

		private void InitializeDialogFromElement()
		{
			//
			// Initialize dialog
			//
			this.textBoxName.Text = _controller.GetName();

			// The zeros remain as defaults if GetAutoReset leaves any of the ref values untouched.
			int hours = 0;
			int minutes = 0;
			int seconds = 0;
			_controller.GetAutoReset(ref hours, ref minutes, ref seconds);

			// Value is assigned while the designer range of 0 to 24 still applies, so hours must
			// fit that range here. Raising or lowering Maximum afterwards clamps Value to the new
			// limit.
			this.numericUpDownHours.Value = hours;
			this.numericUpDownHours.Minimum = 0;
			this.numericUpDownHours.Maximum = _controller.GetMaximumAllowedHoursForDelay();

			this.numericUpDownMinutes.Value = minutes;
			this.numericUpDownMinutes.Minimum = 0;
			this.numericUpDownMinutes.Maximum = 59;

			this.numericUpDownSeconds.Value = seconds;
			this.numericUpDownSeconds.Minimum = 0;
			this.numericUpDownSeconds.Maximum = 59;

			this.textBoxNumber.Text			= _controller.Number;
			this.textBoxNumber.Enabled		= true;

		}


		/// <summary>
		/// Because btnOK carries DialogResult.OK, the form would close after this handler; setting
		/// None on a number error keeps it open. The number is set first so a rejected number stops
		/// the update before name or delay are written. An invalid delay is skipped without a
		/// message, and CommitChanges still runs.
		/// </summary>
		private void OnBtnClickOK(object sender, System.EventArgs e)
		{
			try
			{
				_controller.SetNumber(this.textBoxNumber.Text);
			}
			catch(MelriVel.ValidationException x)
			{
				MessageBox.Show(x.Message);
				this.DialogResult = DialogResult.None;
				this.textBoxNumber.Focus();
				return;
			}

			_controller.SetName(this.textBoxName.Text);

			if(CurrentAutoResetIsValid)
			{
				_controller.SetAutoReset((int) numericUpDownHours.Value, (int) numericUpDownMinutes.Value, (int) numericUpDownSeconds.Value);
			}

			_controller.CommitChanges();
		}

		/// <summary>
		/// Setting Cancel to true keeps focus in the name box until the controller accepts the
		/// text.
		/// </summary>
		private void OnValidatingSetName(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(_controller.CanSetName(textBoxName.Text))
			{
				e.Cancel = false;
			}
			else
			{
				MessageBox.Show(this, _controller.MessageTextNameCannotBeSet);
				e.Cancel = true;
			}
		}

		///////////////////////////////////////////////////////////////////////
		// Numeric up/down:
		private void numericUpDownHours_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Checks the committed Values of all three fields together. AdjustMaxValues sits in
			// finally, so it runs even when the check fails or the controller throws.
			try
			{
				if (!CurrentAutoResetIsValid)
				{
					MessageBox.Show  (this, _controller.GetDelayOutOfRangeMessageBoxText(), _controller.GetDelayOutOfRangeMessageBoxCaption());
					e.Cancel = true;
				}
			}
			finally
			{
				TimerParameterEditorController.AdjustMaxValues(numericUpDownHours, numericUpDownMinutes, numericUpDownSeconds);
			}
		}

		private void numericUpDownMinutes_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Same check as the hours handler, triggered when the minutes control validates.
			try
			{
				if (!CurrentAutoResetIsValid)
				{
					MessageBox.Show  (this, _controller.GetDelayOutOfRangeMessageBoxText(), _controller.GetDelayOutOfRangeMessageBoxCaption());
					e.Cancel = true;
				}
			}
			finally
			{
				TimerParameterEditorController.AdjustMaxValues(numericUpDownHours, numericUpDownMinutes, numericUpDownSeconds);
			}
		}

		private void numericUpDownSeconds_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Same check as the hours handler, triggered when the seconds control validates.
			try
			{
				if (!CurrentAutoResetIsValid)
				{
					MessageBox.Show  (this, _controller.GetDelayOutOfRangeMessageBoxText(), _controller.GetDelayOutOfRangeMessageBoxCaption());
					e.Cancel = true;
				}
			}
			finally
			{
				TimerParameterEditorController.AdjustMaxValues(numericUpDownHours, numericUpDownMinutes, numericUpDownSeconds);
			}
		}
		
		private void StaircaseLightParameterEditor_Load(object sender, System.EventArgs e)
		{
			// Restores where the last editor closed and overrides the initialPosition given to
			// Start.
			if(!s_lastPosition.Equals(Point.Empty))
			{
				Location = s_lastPosition;
			}
		}

		private void StaircaseLightParameterEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on every close, including Cancel, so the next editor opens at this spot.
			s_lastPosition = Location;
		}

		private bool CurrentAutoResetIsValid
		{
			get
			{
				// Values are cast to int, and the controller decides whether the combined hours,
				// minutes and seconds form an allowed delay.
				return _controller.CanSetAutoResetToThis((int) numericUpDownHours.Value, (int) numericUpDownMinutes.Value, (int) numericUpDownSeconds.Value);
			}
		}

		#region IParameterEditor Members

		public string Description
		{
			get
			{
				// Read from the controller type, so it does not depend on Start having run.
				return ApplicationController.StaircaseLightParameterEditorController.Description;
			}
		}

		#endregion

		private void NumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// When Cancel has focus the check is skipped, so the user can leave with Cancel while
			// the text is invalid.
			e.Cancel = false;
			bool invalid = false;
			if(!this.btnCancel.Focused)
			{
				try
				{
					TextBox textBox = sender as TextBox;
					// Uses the current culture. Non-numeric text gives FormatException, and huge
					// numbers, or an int cast beyond range, give OverflowException; both mark the
					// input invalid.
					decimal val = Convert.ToDecimal(textBox.Text);

					// The parent identifies which field was typed in. Only that field uses the new
					// text, and the other two keep their committed Values; for example, typing 75
					// in minutes with 0 hours and 0 seconds asks CanSetAutoResetToThis(0, 75, 0).
					if(textBox.Parent == this.numericUpDownHours)
					{
						if(!_controller.CanSetAutoResetToThis((int) val, (int) numericUpDownMinutes.Value,(int) numericUpDownSeconds.Value))
						{
							invalid = true;
						}
					}
					else if(textBox.Parent == this.numericUpDownMinutes)
					{
						if(!_controller.CanSetAutoResetToThis((int) numericUpDownHours.Value, (int) val,(int) numericUpDownSeconds.Value))
						{
							invalid = true;
						}
					}
					else if(textBox.Parent == this.numericUpDownSeconds)
					{
						if(!_controller.CanSetAutoResetToThis((int) numericUpDownHours.Value, (int) numericUpDownMinutes.Value,(int) val))
						{
							invalid = true;
						}
					}
					else
					{
						// Not caught below, so it propagates out of the handler.
						throw new ArgumentException("Unknown sender","sender");
					}
				}
				catch(FormatException)
				{
					invalid = true;
				}
				catch(OverflowException) 
				{
					invalid = true;
				}
			}

			if(invalid)
			{
				MessageBox.Show(this, _controller.GetDelayOutOfRangeMessageBoxText(), _controller.GetDelayOutOfRangeMessageBoxCaption());
				e.Cancel = true;
			}
		}

	}
}
