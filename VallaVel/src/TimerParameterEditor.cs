/*
 * A modal dialog that edits a timer element's parameters: name, number, filter type, output
 * negation, and three hour/minute/second durations (switch-on delay, switch-off delay and pulse
 * duration). Start builds a TimerParameterEditorController for the element, fills the controls
 * from it, then shows the dialog. Two layers of Validating handlers check each duration against
 * the controller as the user leaves a field. The designer wires one layer to the spinners, and the
 * constructor wires the other to each spinner's inner text box so it can check the typed text. The
 * filter and negation changes reach the controller as soon as they happen, while the OK button
 * writes the number, durations and name and then calls CommitChanges. A static field remembers
 * where the dialog was last closed and shares it across instances.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MelriVel;
using ApplicationController;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;

namespace VallaVel
{
	/// <summary>
	/// Summary description for TimerParameterEditor.
	/// </summary>
	public class TimerParameterEditor : System.Windows.Forms.Form, IParameterEditor
	{
		private System.Windows.Forms.GroupBox groupBoxParameter;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelFilter;
		private System.Windows.Forms.Label labelDelaySwitchOn;
		private System.Windows.Forms.Label labelDelaySwitchOff;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.ComboBox comboBoxFilter;
		private System.Windows.Forms.NumericUpDown numericUpDownHoursOn;
		private System.Windows.Forms.Label labelHour;
		private System.Windows.Forms.NumericUpDown numericUpDownMinutesOn;
		private System.Windows.Forms.NumericUpDown numericUpDownSecondsOn;
		private System.Windows.Forms.Label labelMinutes;
		private System.Windows.Forms.Label labelSeconds;
		private System.Windows.Forms.NumericUpDown numericUpDownSecondsOff;
		private System.Windows.Forms.NumericUpDown numericUpDownMinutesOff;
		private System.Windows.Forms.NumericUpDown numericUpDownHoursOff;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox checkBoxOutputNegated;
		private System.Windows.Forms.Label labelNumber;
		private System.Windows.Forms.TextBox textBoxNumber;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label labelPulseDuration;
		private System.Windows.Forms.NumericUpDown numericUpDownHourPulse;
		private System.Windows.Forms.NumericUpDown numericUpDownMinutePulse;
		private System.Windows.Forms.NumericUpDown numericUpDownSecondPulse;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;

		/// <summary>
		/// Set only by Start and read by nearly every handler, so no handler that touches the
		/// controller may run before Start.
		/// </summary>
		private TimerParameterEditorController _controller;
		
		//For remembering the last position
		private static Point s_lastPosition = System.Drawing.Point.Empty;
		
		#region constructor and Dispose()

		/// <summary>
		/// Fills the filter list and hooks the inner text boxes. This must run after
		/// InitializeComponent, because the controls do not exist until then.
		/// </summary>
		public TimerParameterEditor()
		{			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//insert the available FilterTypes into the ComboBox for them and don't forget to add it to selection below!)
			comboBoxFilter.Items.Add( new FilterTypeComboBoxItem( ParameterDefinitions.GetLocalizedNameOfFilterType( ParameterDefinitions.FilterTypes.FilterTypeTelegramsWithObjectValue0 ), ParameterDefinitions.FilterTypes.FilterTypeTelegramsWithObjectValue0 ) ); 
			// Items appear in the order added, starting with FilterTypeTelegramsWithObjectValue0. SelectFilterTypeInComboBox
			// can only select a type listed here; any other type leaves the selection as it was.
			comboBoxFilter.Items.Add( new FilterTypeComboBoxItem( ParameterDefinitions.GetLocalizedNameOfFilterType( ParameterDefinitions.FilterTypes.FilterTypeNoFilter ), ParameterDefinitions.FilterTypes.FilterTypeNoFilter ) ); 
			comboBoxFilter.Items.Add( new FilterTypeComboBoxItem( ParameterDefinitions.GetLocalizedNameOfFilterType( ParameterDefinitions.FilterTypes.FilterTypeTelegramsWithObjectValue1 ), ParameterDefinitions.FilterTypes.FilterTypeTelegramsWithObjectValue1 ) ); 

			// This replaces the help namespace that InitializeComponent loaded from the resources.
			this.helpProvider1.HelpNamespace = MelriVel.Path.CompletePathToHelpFile;

			//Assign events of textboxes to close...

			this.GetTextBoxOfNumericUpDown( numericUpDownHourPulse ).Validating += new CancelEventHandler(this.NumericUpDownPulse_Validating);
			// Each of the nine spinners also gets a handler on its edit box, which parses the raw
			// text before the spinner accepts it. GetTextBoxOfNumericUpDown throws here if a
			// spinner has no TextBox child, so construction fails.
			this.GetTextBoxOfNumericUpDown( numericUpDownMinutePulse ).Validating += new CancelEventHandler(this.NumericUpDownPulse_Validating);
			this.GetTextBoxOfNumericUpDown( numericUpDownSecondPulse ).Validating += new CancelEventHandler(this.NumericUpDownPulse_Validating);
			this.GetTextBoxOfNumericUpDown( numericUpDownHoursOn ).Validating += new CancelEventHandler(this.NumericUpDownOn_Validating);
			this.GetTextBoxOfNumericUpDown( numericUpDownMinutesOn ).Validating += new CancelEventHandler(this.NumericUpDownOn_Validating);
			this.GetTextBoxOfNumericUpDown( numericUpDownSecondsOn ).Validating += new CancelEventHandler(this.NumericUpDownOn_Validating);
			this.GetTextBoxOfNumericUpDown( numericUpDownHoursOff ).Validating += new CancelEventHandler(this.NumericUpDownOff_Validating);
			this.GetTextBoxOfNumericUpDown( numericUpDownMinutesOff ).Validating += new CancelEventHandler(this.NumericUpDownOff_Validating);
			this.GetTextBoxOfNumericUpDown( numericUpDownSecondsOff ).Validating += new CancelEventHandler(this.NumericUpDownOff_Validating);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Clearing the group box's child list first stops the group box's Dispose from
				// reaching its children, so only the controls disposed explicitly below are
				// released here.
				this.groupBoxParameter.Controls.Clear();
				this.groupBoxParameter.Dispose();

				this.numericUpDownMinutesOn.Dispose();
				this.numericUpDownSecondsOn.Dispose();
				
				this.numericUpDownSecondsOff.Dispose();
				this.numericUpDownMinutesOff.Dispose();
				this.numericUpDownHoursOff.Dispose();

				this.numericUpDownHoursOn.Dispose();

				this.comboBoxFilter.Items.Clear();
				this.comboBoxFilter.Dispose();

				this.checkBoxOutputNegated.Dispose();

				this.textBoxName.Dispose();

				this.checkBoxOutputNegated.Dispose();

			}
			base.Dispose( disposing );
		}

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TimerParameterEditor));
			this.groupBoxParameter = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownSecondPulse = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMinutePulse = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownHourPulse = new System.Windows.Forms.NumericUpDown();
			this.labelPulseDuration = new System.Windows.Forms.Label();
			this.textBoxNumber = new System.Windows.Forms.TextBox();
			this.labelNumber = new System.Windows.Forms.Label();
			this.checkBoxOutputNegated = new System.Windows.Forms.CheckBox();
			this.numericUpDownSecondsOff = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMinutesOff = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownHoursOff = new System.Windows.Forms.NumericUpDown();
			this.labelSeconds = new System.Windows.Forms.Label();
			this.labelMinutes = new System.Windows.Forms.Label();
			this.numericUpDownSecondsOn = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownMinutesOn = new System.Windows.Forms.NumericUpDown();
			this.labelHour = new System.Windows.Forms.Label();
			this.numericUpDownHoursOn = new System.Windows.Forms.NumericUpDown();
			this.comboBoxFilter = new System.Windows.Forms.ComboBox();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDelaySwitchOff = new System.Windows.Forms.Label();
			this.labelDelaySwitchOn = new System.Windows.Forms.Label();
			this.labelFilter = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxParameter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSecondPulse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutePulse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHourPulse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSecondsOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutesOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoursOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSecondsOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutesOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoursOn)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxParameter
			// 
			this.groupBoxParameter.AccessibleDescription = resources.GetString("groupBoxParameter.AccessibleDescription");
			this.groupBoxParameter.AccessibleName = resources.GetString("groupBoxParameter.AccessibleName");
			this.groupBoxParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxParameter.Anchor")));
			this.groupBoxParameter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxParameter.BackgroundImage")));
			this.groupBoxParameter.Controls.Add(this.label6);
			this.groupBoxParameter.Controls.Add(this.label5);
			this.groupBoxParameter.Controls.Add(this.label4);
			this.groupBoxParameter.Controls.Add(this.label3);
			this.groupBoxParameter.Controls.Add(this.label2);
			this.groupBoxParameter.Controls.Add(this.label1);
			this.groupBoxParameter.Controls.Add(this.numericUpDownSecondPulse);
			this.groupBoxParameter.Controls.Add(this.numericUpDownMinutePulse);
			this.groupBoxParameter.Controls.Add(this.numericUpDownHourPulse);
			this.groupBoxParameter.Controls.Add(this.labelPulseDuration);
			this.groupBoxParameter.Controls.Add(this.textBoxNumber);
			this.groupBoxParameter.Controls.Add(this.labelNumber);
			this.groupBoxParameter.Controls.Add(this.checkBoxOutputNegated);
			this.groupBoxParameter.Controls.Add(this.numericUpDownSecondsOff);
			this.groupBoxParameter.Controls.Add(this.numericUpDownMinutesOff);
			this.groupBoxParameter.Controls.Add(this.numericUpDownHoursOff);
			this.groupBoxParameter.Controls.Add(this.labelSeconds);
			this.groupBoxParameter.Controls.Add(this.labelMinutes);
			this.groupBoxParameter.Controls.Add(this.numericUpDownSecondsOn);
			this.groupBoxParameter.Controls.Add(this.numericUpDownMinutesOn);
			this.groupBoxParameter.Controls.Add(this.labelHour);
			this.groupBoxParameter.Controls.Add(this.numericUpDownHoursOn);
			this.groupBoxParameter.Controls.Add(this.comboBoxFilter);
			this.groupBoxParameter.Controls.Add(this.textBoxName);
			this.groupBoxParameter.Controls.Add(this.labelDelaySwitchOff);
			this.groupBoxParameter.Controls.Add(this.labelDelaySwitchOn);
			this.groupBoxParameter.Controls.Add(this.labelFilter);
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
			this.groupBoxParameter.Enter += new System.EventHandler(this.groupBoxParameter_Enter);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = resources.GetString("label6.AccessibleDescription");
			this.label6.AccessibleName = resources.GetString("label6.AccessibleName");
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
			this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
			this.label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
			this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
			this.label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
			this.helpProvider1.SetHelpKeyword(this.label6, resources.GetString("label6.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.label6, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label6.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label6, resources.GetString("label6.HelpString"));
			this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
			this.label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
			this.label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
			this.label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
			this.label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
			this.label6.Name = "label6";
			this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
			this.label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
			this.label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
			this.label6.Text = resources.GetString("label6.Text");
			this.label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
			this.label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
			// 
			// label5
			// 
			this.label5.AccessibleDescription = resources.GetString("label5.AccessibleDescription");
			this.label5.AccessibleName = resources.GetString("label5.AccessibleName");
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
			this.label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
			this.label5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
			this.label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
			this.label5.Font = ((System.Drawing.Font)(resources.GetObject("label5.Font")));
			this.helpProvider1.SetHelpKeyword(this.label5, resources.GetString("label5.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.label5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label5.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label5, resources.GetString("label5.HelpString"));
			this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
			this.label5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
			this.label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
			this.label5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
			this.label5.Location = ((System.Drawing.Point)(resources.GetObject("label5.Location")));
			this.label5.Name = "label5";
			this.label5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
			this.label5.Size = ((System.Drawing.Size)(resources.GetObject("label5.Size")));
			this.label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
			this.label5.Text = resources.GetString("label5.Text");
			this.label5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
			this.label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
			// 
			// label4
			// 
			this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
			this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
			this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
			this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
			this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
			this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
			this.helpProvider1.SetHelpKeyword(this.label4, resources.GetString("label4.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.label4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label4.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label4, resources.GetString("label4.HelpString"));
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
			this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
			this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
			this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
			this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
			this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
			this.label4.Text = resources.GetString("label4.Text");
			this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
			this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.helpProvider1.SetHelpKeyword(this.label3, resources.GetString("label3.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.label3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label3.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label3, resources.GetString("label3.HelpString"));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.helpProvider1.SetHelpKeyword(this.label2, resources.GetString("label2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.label2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label2, resources.GetString("label2.HelpString"));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.helpProvider1.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// numericUpDownSecondPulse
			// 
			this.numericUpDownSecondPulse.AccessibleDescription = resources.GetString("numericUpDownSecondPulse.AccessibleDescription");
			this.numericUpDownSecondPulse.AccessibleName = resources.GetString("numericUpDownSecondPulse.AccessibleName");
			this.numericUpDownSecondPulse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownSecondPulse.Anchor")));
			this.numericUpDownSecondPulse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownSecondPulse.Dock")));
			this.numericUpDownSecondPulse.Enabled = ((bool)(resources.GetObject("numericUpDownSecondPulse.Enabled")));
			this.numericUpDownSecondPulse.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownSecondPulse.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownSecondPulse, resources.GetString("numericUpDownSecondPulse.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownSecondPulse, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownSecondPulse.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownSecondPulse, resources.GetString("numericUpDownSecondPulse.HelpString"));
			this.numericUpDownSecondPulse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownSecondPulse.ImeMode")));
			this.numericUpDownSecondPulse.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownSecondPulse.Location")));
			this.numericUpDownSecondPulse.Maximum = new System.Decimal(new int[] {
																					 59,
																					 0,
																					 0,
																					 0});
			this.numericUpDownSecondPulse.Name = "numericUpDownSecondPulse";
			this.numericUpDownSecondPulse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownSecondPulse.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownSecondPulse, ((bool)(resources.GetObject("numericUpDownSecondPulse.ShowHelp"))));
			this.numericUpDownSecondPulse.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownSecondPulse.Size")));
			this.numericUpDownSecondPulse.TabIndex = ((int)(resources.GetObject("numericUpDownSecondPulse.TabIndex")));
			this.numericUpDownSecondPulse.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownSecondPulse.TextAlign")));
			this.numericUpDownSecondPulse.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownSecondPulse.ThousandsSeparator")));
			this.numericUpDownSecondPulse.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownSecondPulse.UpDownAlign")));
			this.numericUpDownSecondPulse.Visible = ((bool)(resources.GetObject("numericUpDownSecondPulse.Visible")));
			this.numericUpDownSecondPulse.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownSecondPulse_Validating);
			// 
			// numericUpDownMinutePulse
			// 
			this.numericUpDownMinutePulse.AccessibleDescription = resources.GetString("numericUpDownMinutePulse.AccessibleDescription");
			this.numericUpDownMinutePulse.AccessibleName = resources.GetString("numericUpDownMinutePulse.AccessibleName");
			this.numericUpDownMinutePulse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownMinutePulse.Anchor")));
			this.numericUpDownMinutePulse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownMinutePulse.Dock")));
			this.numericUpDownMinutePulse.Enabled = ((bool)(resources.GetObject("numericUpDownMinutePulse.Enabled")));
			this.numericUpDownMinutePulse.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownMinutePulse.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownMinutePulse, resources.GetString("numericUpDownMinutePulse.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownMinutePulse, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownMinutePulse.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownMinutePulse, resources.GetString("numericUpDownMinutePulse.HelpString"));
			this.numericUpDownMinutePulse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownMinutePulse.ImeMode")));
			this.numericUpDownMinutePulse.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownMinutePulse.Location")));
			this.numericUpDownMinutePulse.Maximum = new System.Decimal(new int[] {
																					 59,
																					 0,
																					 0,
																					 0});
			this.numericUpDownMinutePulse.Name = "numericUpDownMinutePulse";
			this.numericUpDownMinutePulse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownMinutePulse.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownMinutePulse, ((bool)(resources.GetObject("numericUpDownMinutePulse.ShowHelp"))));
			this.numericUpDownMinutePulse.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownMinutePulse.Size")));
			this.numericUpDownMinutePulse.TabIndex = ((int)(resources.GetObject("numericUpDownMinutePulse.TabIndex")));
			this.numericUpDownMinutePulse.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownMinutePulse.TextAlign")));
			this.numericUpDownMinutePulse.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownMinutePulse.ThousandsSeparator")));
			this.numericUpDownMinutePulse.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownMinutePulse.UpDownAlign")));
			this.numericUpDownMinutePulse.Visible = ((bool)(resources.GetObject("numericUpDownMinutePulse.Visible")));
			this.numericUpDownMinutePulse.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownMinutePulse_Validating);
			// 
			// numericUpDownHourPulse
			// 
			this.numericUpDownHourPulse.AccessibleDescription = resources.GetString("numericUpDownHourPulse.AccessibleDescription");
			this.numericUpDownHourPulse.AccessibleName = resources.GetString("numericUpDownHourPulse.AccessibleName");
			this.numericUpDownHourPulse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownHourPulse.Anchor")));
			this.numericUpDownHourPulse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownHourPulse.Dock")));
			this.numericUpDownHourPulse.Enabled = ((bool)(resources.GetObject("numericUpDownHourPulse.Enabled")));
			this.numericUpDownHourPulse.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownHourPulse.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownHourPulse, resources.GetString("numericUpDownHourPulse.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownHourPulse, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownHourPulse.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownHourPulse, resources.GetString("numericUpDownHourPulse.HelpString"));
			this.numericUpDownHourPulse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownHourPulse.ImeMode")));
			this.numericUpDownHourPulse.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownHourPulse.Location")));
			this.numericUpDownHourPulse.Maximum = new System.Decimal(new int[] {
																				   24,
																				   0,
																				   0,
																				   0});
			this.numericUpDownHourPulse.Name = "numericUpDownHourPulse";
			this.numericUpDownHourPulse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownHourPulse.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownHourPulse, ((bool)(resources.GetObject("numericUpDownHourPulse.ShowHelp"))));
			this.numericUpDownHourPulse.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownHourPulse.Size")));
			this.numericUpDownHourPulse.TabIndex = ((int)(resources.GetObject("numericUpDownHourPulse.TabIndex")));
			this.numericUpDownHourPulse.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownHourPulse.TextAlign")));
			this.numericUpDownHourPulse.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownHourPulse.ThousandsSeparator")));
			this.numericUpDownHourPulse.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownHourPulse.UpDownAlign")));
			this.numericUpDownHourPulse.Visible = ((bool)(resources.GetObject("numericUpDownHourPulse.Visible")));
			this.numericUpDownHourPulse.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownHourPulse_Validating);
			// 
			// labelPulseDuration
			// 
			this.labelPulseDuration.AccessibleDescription = resources.GetString("labelPulseDuration.AccessibleDescription");
			this.labelPulseDuration.AccessibleName = resources.GetString("labelPulseDuration.AccessibleName");
			this.labelPulseDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelPulseDuration.Anchor")));
			this.labelPulseDuration.AutoSize = ((bool)(resources.GetObject("labelPulseDuration.AutoSize")));
			this.labelPulseDuration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelPulseDuration.Dock")));
			this.labelPulseDuration.Enabled = ((bool)(resources.GetObject("labelPulseDuration.Enabled")));
			this.labelPulseDuration.Font = ((System.Drawing.Font)(resources.GetObject("labelPulseDuration.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelPulseDuration, resources.GetString("labelPulseDuration.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelPulseDuration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelPulseDuration.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelPulseDuration, resources.GetString("labelPulseDuration.HelpString"));
			this.labelPulseDuration.Image = ((System.Drawing.Image)(resources.GetObject("labelPulseDuration.Image")));
			this.labelPulseDuration.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPulseDuration.ImageAlign")));
			this.labelPulseDuration.ImageIndex = ((int)(resources.GetObject("labelPulseDuration.ImageIndex")));
			this.labelPulseDuration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelPulseDuration.ImeMode")));
			this.labelPulseDuration.Location = ((System.Drawing.Point)(resources.GetObject("labelPulseDuration.Location")));
			this.labelPulseDuration.Name = "labelPulseDuration";
			this.labelPulseDuration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelPulseDuration.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelPulseDuration, ((bool)(resources.GetObject("labelPulseDuration.ShowHelp"))));
			this.labelPulseDuration.Size = ((System.Drawing.Size)(resources.GetObject("labelPulseDuration.Size")));
			this.labelPulseDuration.TabIndex = ((int)(resources.GetObject("labelPulseDuration.TabIndex")));
			this.labelPulseDuration.Text = resources.GetString("labelPulseDuration.Text");
			this.labelPulseDuration.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPulseDuration.TextAlign")));
			this.labelPulseDuration.Visible = ((bool)(resources.GetObject("labelPulseDuration.Visible")));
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
			// checkBoxOutputNegated
			// 
			this.checkBoxOutputNegated.AccessibleDescription = resources.GetString("checkBoxOutputNegated.AccessibleDescription");
			this.checkBoxOutputNegated.AccessibleName = resources.GetString("checkBoxOutputNegated.AccessibleName");
			this.checkBoxOutputNegated.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxOutputNegated.Anchor")));
			this.checkBoxOutputNegated.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxOutputNegated.Appearance")));
			this.checkBoxOutputNegated.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxOutputNegated.BackgroundImage")));
			this.checkBoxOutputNegated.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxOutputNegated.CheckAlign")));
			this.checkBoxOutputNegated.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxOutputNegated.Dock")));
			this.checkBoxOutputNegated.Enabled = ((bool)(resources.GetObject("checkBoxOutputNegated.Enabled")));
			this.checkBoxOutputNegated.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxOutputNegated.FlatStyle")));
			this.checkBoxOutputNegated.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxOutputNegated.Font")));
			this.helpProvider1.SetHelpKeyword(this.checkBoxOutputNegated, resources.GetString("checkBoxOutputNegated.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.checkBoxOutputNegated, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkBoxOutputNegated.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.checkBoxOutputNegated, resources.GetString("checkBoxOutputNegated.HelpString"));
			this.checkBoxOutputNegated.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxOutputNegated.Image")));
			this.checkBoxOutputNegated.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxOutputNegated.ImageAlign")));
			this.checkBoxOutputNegated.ImageIndex = ((int)(resources.GetObject("checkBoxOutputNegated.ImageIndex")));
			this.checkBoxOutputNegated.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxOutputNegated.ImeMode")));
			this.checkBoxOutputNegated.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxOutputNegated.Location")));
			this.checkBoxOutputNegated.Name = "checkBoxOutputNegated";
			this.checkBoxOutputNegated.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxOutputNegated.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.checkBoxOutputNegated, ((bool)(resources.GetObject("checkBoxOutputNegated.ShowHelp"))));
			this.checkBoxOutputNegated.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxOutputNegated.Size")));
			this.checkBoxOutputNegated.TabIndex = ((int)(resources.GetObject("checkBoxOutputNegated.TabIndex")));
			this.checkBoxOutputNegated.Text = resources.GetString("checkBoxOutputNegated.Text");
			this.checkBoxOutputNegated.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxOutputNegated.TextAlign")));
			this.checkBoxOutputNegated.Visible = ((bool)(resources.GetObject("checkBoxOutputNegated.Visible")));
			this.checkBoxOutputNegated.CheckedChanged += new System.EventHandler(this.OnChangedOutputNegated);
			// 
			// numericUpDownSecondsOff
			// 
			this.numericUpDownSecondsOff.AccessibleDescription = resources.GetString("numericUpDownSecondsOff.AccessibleDescription");
			this.numericUpDownSecondsOff.AccessibleName = resources.GetString("numericUpDownSecondsOff.AccessibleName");
			this.numericUpDownSecondsOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownSecondsOff.Anchor")));
			this.numericUpDownSecondsOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownSecondsOff.Dock")));
			this.numericUpDownSecondsOff.Enabled = ((bool)(resources.GetObject("numericUpDownSecondsOff.Enabled")));
			this.numericUpDownSecondsOff.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownSecondsOff.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownSecondsOff, resources.GetString("numericUpDownSecondsOff.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownSecondsOff, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownSecondsOff.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownSecondsOff, resources.GetString("numericUpDownSecondsOff.HelpString"));
			this.numericUpDownSecondsOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownSecondsOff.ImeMode")));
			this.numericUpDownSecondsOff.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownSecondsOff.Location")));
			this.numericUpDownSecondsOff.Maximum = new System.Decimal(new int[] {
																					59,
																					0,
																					0,
																					0});
			this.numericUpDownSecondsOff.Name = "numericUpDownSecondsOff";
			this.numericUpDownSecondsOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownSecondsOff.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownSecondsOff, ((bool)(resources.GetObject("numericUpDownSecondsOff.ShowHelp"))));
			this.numericUpDownSecondsOff.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownSecondsOff.Size")));
			this.numericUpDownSecondsOff.TabIndex = ((int)(resources.GetObject("numericUpDownSecondsOff.TabIndex")));
			this.numericUpDownSecondsOff.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownSecondsOff.TextAlign")));
			this.numericUpDownSecondsOff.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownSecondsOff.ThousandsSeparator")));
			this.numericUpDownSecondsOff.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownSecondsOff.UpDownAlign")));
			this.numericUpDownSecondsOff.Visible = ((bool)(resources.GetObject("numericUpDownSecondsOff.Visible")));
			this.numericUpDownSecondsOff.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownSecondsOff_Validating);
			// 
			// numericUpDownMinutesOff
			// 
			this.numericUpDownMinutesOff.AccessibleDescription = resources.GetString("numericUpDownMinutesOff.AccessibleDescription");
			this.numericUpDownMinutesOff.AccessibleName = resources.GetString("numericUpDownMinutesOff.AccessibleName");
			this.numericUpDownMinutesOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownMinutesOff.Anchor")));
			this.numericUpDownMinutesOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownMinutesOff.Dock")));
			this.numericUpDownMinutesOff.Enabled = ((bool)(resources.GetObject("numericUpDownMinutesOff.Enabled")));
			this.numericUpDownMinutesOff.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownMinutesOff.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownMinutesOff, resources.GetString("numericUpDownMinutesOff.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownMinutesOff, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownMinutesOff.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownMinutesOff, resources.GetString("numericUpDownMinutesOff.HelpString"));
			this.numericUpDownMinutesOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownMinutesOff.ImeMode")));
			this.numericUpDownMinutesOff.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownMinutesOff.Location")));
			this.numericUpDownMinutesOff.Maximum = new System.Decimal(new int[] {
																					59,
																					0,
																					0,
																					0});
			this.numericUpDownMinutesOff.Name = "numericUpDownMinutesOff";
			this.numericUpDownMinutesOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownMinutesOff.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownMinutesOff, ((bool)(resources.GetObject("numericUpDownMinutesOff.ShowHelp"))));
			this.numericUpDownMinutesOff.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownMinutesOff.Size")));
			this.numericUpDownMinutesOff.TabIndex = ((int)(resources.GetObject("numericUpDownMinutesOff.TabIndex")));
			this.numericUpDownMinutesOff.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownMinutesOff.TextAlign")));
			this.numericUpDownMinutesOff.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownMinutesOff.ThousandsSeparator")));
			this.numericUpDownMinutesOff.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownMinutesOff.UpDownAlign")));
			this.numericUpDownMinutesOff.Visible = ((bool)(resources.GetObject("numericUpDownMinutesOff.Visible")));
			this.numericUpDownMinutesOff.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownMinutesOff_Validating);
			// 
			// numericUpDownHoursOff
			// 
			this.numericUpDownHoursOff.AccessibleDescription = resources.GetString("numericUpDownHoursOff.AccessibleDescription");
			this.numericUpDownHoursOff.AccessibleName = resources.GetString("numericUpDownHoursOff.AccessibleName");
			this.numericUpDownHoursOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownHoursOff.Anchor")));
			this.numericUpDownHoursOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownHoursOff.Dock")));
			this.numericUpDownHoursOff.Enabled = ((bool)(resources.GetObject("numericUpDownHoursOff.Enabled")));
			this.numericUpDownHoursOff.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownHoursOff.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownHoursOff, resources.GetString("numericUpDownHoursOff.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownHoursOff, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownHoursOff.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownHoursOff, resources.GetString("numericUpDownHoursOff.HelpString"));
			this.numericUpDownHoursOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownHoursOff.ImeMode")));
			this.numericUpDownHoursOff.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownHoursOff.Location")));
			this.numericUpDownHoursOff.Maximum = new System.Decimal(new int[] {
																				  24,
																				  0,
																				  0,
																				  0});
			this.numericUpDownHoursOff.Name = "numericUpDownHoursOff";
			this.numericUpDownHoursOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownHoursOff.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownHoursOff, ((bool)(resources.GetObject("numericUpDownHoursOff.ShowHelp"))));
			this.numericUpDownHoursOff.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownHoursOff.Size")));
			this.numericUpDownHoursOff.TabIndex = ((int)(resources.GetObject("numericUpDownHoursOff.TabIndex")));
			this.numericUpDownHoursOff.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownHoursOff.TextAlign")));
			this.numericUpDownHoursOff.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownHoursOff.ThousandsSeparator")));
			this.numericUpDownHoursOff.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownHoursOff.UpDownAlign")));
			this.numericUpDownHoursOff.Visible = ((bool)(resources.GetObject("numericUpDownHoursOff.Visible")));
			this.numericUpDownHoursOff.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownHoursOff_Validating);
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
			// numericUpDownSecondsOn
			// 
			this.numericUpDownSecondsOn.AccessibleDescription = resources.GetString("numericUpDownSecondsOn.AccessibleDescription");
			this.numericUpDownSecondsOn.AccessibleName = resources.GetString("numericUpDownSecondsOn.AccessibleName");
			this.numericUpDownSecondsOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownSecondsOn.Anchor")));
			this.numericUpDownSecondsOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownSecondsOn.Dock")));
			this.numericUpDownSecondsOn.Enabled = ((bool)(resources.GetObject("numericUpDownSecondsOn.Enabled")));
			this.numericUpDownSecondsOn.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownSecondsOn.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownSecondsOn, resources.GetString("numericUpDownSecondsOn.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownSecondsOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownSecondsOn.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownSecondsOn, resources.GetString("numericUpDownSecondsOn.HelpString"));
			this.numericUpDownSecondsOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownSecondsOn.ImeMode")));
			this.numericUpDownSecondsOn.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownSecondsOn.Location")));
			this.numericUpDownSecondsOn.Maximum = new System.Decimal(new int[] {
																				   59,
																				   0,
																				   0,
																				   0});
			this.numericUpDownSecondsOn.Name = "numericUpDownSecondsOn";
			this.numericUpDownSecondsOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownSecondsOn.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownSecondsOn, ((bool)(resources.GetObject("numericUpDownSecondsOn.ShowHelp"))));
			this.numericUpDownSecondsOn.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownSecondsOn.Size")));
			this.numericUpDownSecondsOn.TabIndex = ((int)(resources.GetObject("numericUpDownSecondsOn.TabIndex")));
			this.numericUpDownSecondsOn.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownSecondsOn.TextAlign")));
			this.numericUpDownSecondsOn.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownSecondsOn.ThousandsSeparator")));
			this.numericUpDownSecondsOn.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownSecondsOn.UpDownAlign")));
			this.numericUpDownSecondsOn.Visible = ((bool)(resources.GetObject("numericUpDownSecondsOn.Visible")));
			this.numericUpDownSecondsOn.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownSecondsOn_Validating);
			// 
			// numericUpDownMinutesOn
			// 
			this.numericUpDownMinutesOn.AccessibleDescription = resources.GetString("numericUpDownMinutesOn.AccessibleDescription");
			this.numericUpDownMinutesOn.AccessibleName = resources.GetString("numericUpDownMinutesOn.AccessibleName");
			this.numericUpDownMinutesOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownMinutesOn.Anchor")));
			this.numericUpDownMinutesOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownMinutesOn.Dock")));
			this.numericUpDownMinutesOn.Enabled = ((bool)(resources.GetObject("numericUpDownMinutesOn.Enabled")));
			this.numericUpDownMinutesOn.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownMinutesOn.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownMinutesOn, resources.GetString("numericUpDownMinutesOn.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownMinutesOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownMinutesOn.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownMinutesOn, resources.GetString("numericUpDownMinutesOn.HelpString"));
			this.numericUpDownMinutesOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownMinutesOn.ImeMode")));
			this.numericUpDownMinutesOn.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownMinutesOn.Location")));
			this.numericUpDownMinutesOn.Maximum = new System.Decimal(new int[] {
																				   59,
																				   0,
																				   0,
																				   0});
			this.numericUpDownMinutesOn.Name = "numericUpDownMinutesOn";
			this.numericUpDownMinutesOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownMinutesOn.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownMinutesOn, ((bool)(resources.GetObject("numericUpDownMinutesOn.ShowHelp"))));
			this.numericUpDownMinutesOn.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownMinutesOn.Size")));
			this.numericUpDownMinutesOn.TabIndex = ((int)(resources.GetObject("numericUpDownMinutesOn.TabIndex")));
			this.numericUpDownMinutesOn.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownMinutesOn.TextAlign")));
			this.numericUpDownMinutesOn.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownMinutesOn.ThousandsSeparator")));
			this.numericUpDownMinutesOn.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownMinutesOn.UpDownAlign")));
			this.numericUpDownMinutesOn.Visible = ((bool)(resources.GetObject("numericUpDownMinutesOn.Visible")));
			this.numericUpDownMinutesOn.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownMinutesOn_Validating);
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
			// numericUpDownHoursOn
			// 
			this.numericUpDownHoursOn.AccessibleDescription = resources.GetString("numericUpDownHoursOn.AccessibleDescription");
			this.numericUpDownHoursOn.AccessibleName = resources.GetString("numericUpDownHoursOn.AccessibleName");
			this.numericUpDownHoursOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownHoursOn.Anchor")));
			this.numericUpDownHoursOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownHoursOn.Dock")));
			this.numericUpDownHoursOn.Enabled = ((bool)(resources.GetObject("numericUpDownHoursOn.Enabled")));
			this.numericUpDownHoursOn.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownHoursOn.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownHoursOn, resources.GetString("numericUpDownHoursOn.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownHoursOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownHoursOn.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownHoursOn, resources.GetString("numericUpDownHoursOn.HelpString"));
			this.numericUpDownHoursOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownHoursOn.ImeMode")));
			this.numericUpDownHoursOn.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownHoursOn.Location")));
			this.numericUpDownHoursOn.Maximum = new System.Decimal(new int[] {
																				 24,
																				 0,
																				 0,
																				 0});
			this.numericUpDownHoursOn.Name = "numericUpDownHoursOn";
			this.numericUpDownHoursOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownHoursOn.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownHoursOn, ((bool)(resources.GetObject("numericUpDownHoursOn.ShowHelp"))));
			this.numericUpDownHoursOn.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownHoursOn.Size")));
			this.numericUpDownHoursOn.TabIndex = ((int)(resources.GetObject("numericUpDownHoursOn.TabIndex")));
			this.numericUpDownHoursOn.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownHoursOn.TextAlign")));
			this.numericUpDownHoursOn.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownHoursOn.ThousandsSeparator")));
			this.numericUpDownHoursOn.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownHoursOn.UpDownAlign")));
			this.numericUpDownHoursOn.Visible = ((bool)(resources.GetObject("numericUpDownHoursOn.Visible")));
			this.numericUpDownHoursOn.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownHoursOn_Validating);
			// 
			// comboBoxFilter
			// 
			this.comboBoxFilter.AccessibleDescription = resources.GetString("comboBoxFilter.AccessibleDescription");
			this.comboBoxFilter.AccessibleName = resources.GetString("comboBoxFilter.AccessibleName");
			this.comboBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxFilter.Anchor")));
			this.comboBoxFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxFilter.BackgroundImage")));
			this.comboBoxFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxFilter.Dock")));
			this.comboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFilter.Enabled = ((bool)(resources.GetObject("comboBoxFilter.Enabled")));
			this.comboBoxFilter.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxFilter.Font")));
			this.helpProvider1.SetHelpKeyword(this.comboBoxFilter, resources.GetString("comboBoxFilter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.comboBoxFilter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxFilter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.comboBoxFilter, resources.GetString("comboBoxFilter.HelpString"));
			this.comboBoxFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxFilter.ImeMode")));
			this.comboBoxFilter.IntegralHeight = ((bool)(resources.GetObject("comboBoxFilter.IntegralHeight")));
			this.comboBoxFilter.ItemHeight = ((int)(resources.GetObject("comboBoxFilter.ItemHeight")));
			this.comboBoxFilter.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxFilter.Location")));
			this.comboBoxFilter.MaxDropDownItems = ((int)(resources.GetObject("comboBoxFilter.MaxDropDownItems")));
			this.comboBoxFilter.MaxLength = ((int)(resources.GetObject("comboBoxFilter.MaxLength")));
			this.comboBoxFilter.Name = "comboBoxFilter";
			this.comboBoxFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxFilter.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.comboBoxFilter, ((bool)(resources.GetObject("comboBoxFilter.ShowHelp"))));
			this.comboBoxFilter.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxFilter.Size")));
			this.comboBoxFilter.TabIndex = ((int)(resources.GetObject("comboBoxFilter.TabIndex")));
			this.comboBoxFilter.Text = resources.GetString("comboBoxFilter.Text");
			this.comboBoxFilter.Visible = ((bool)(resources.GetObject("comboBoxFilter.Visible")));
			this.comboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.OnFilterChanged);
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
			// labelDelaySwitchOff
			// 
			this.labelDelaySwitchOff.AccessibleDescription = resources.GetString("labelDelaySwitchOff.AccessibleDescription");
			this.labelDelaySwitchOff.AccessibleName = resources.GetString("labelDelaySwitchOff.AccessibleName");
			this.labelDelaySwitchOff.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDelaySwitchOff.Anchor")));
			this.labelDelaySwitchOff.AutoSize = ((bool)(resources.GetObject("labelDelaySwitchOff.AutoSize")));
			this.labelDelaySwitchOff.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDelaySwitchOff.Dock")));
			this.labelDelaySwitchOff.Enabled = ((bool)(resources.GetObject("labelDelaySwitchOff.Enabled")));
			this.labelDelaySwitchOff.Font = ((System.Drawing.Font)(resources.GetObject("labelDelaySwitchOff.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelDelaySwitchOff, resources.GetString("labelDelaySwitchOff.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelDelaySwitchOff, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelDelaySwitchOff.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelDelaySwitchOff, resources.GetString("labelDelaySwitchOff.HelpString"));
			this.labelDelaySwitchOff.Image = ((System.Drawing.Image)(resources.GetObject("labelDelaySwitchOff.Image")));
			this.labelDelaySwitchOff.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDelaySwitchOff.ImageAlign")));
			this.labelDelaySwitchOff.ImageIndex = ((int)(resources.GetObject("labelDelaySwitchOff.ImageIndex")));
			this.labelDelaySwitchOff.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDelaySwitchOff.ImeMode")));
			this.labelDelaySwitchOff.Location = ((System.Drawing.Point)(resources.GetObject("labelDelaySwitchOff.Location")));
			this.labelDelaySwitchOff.Name = "labelDelaySwitchOff";
			this.labelDelaySwitchOff.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDelaySwitchOff.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelDelaySwitchOff, ((bool)(resources.GetObject("labelDelaySwitchOff.ShowHelp"))));
			this.labelDelaySwitchOff.Size = ((System.Drawing.Size)(resources.GetObject("labelDelaySwitchOff.Size")));
			this.labelDelaySwitchOff.TabIndex = ((int)(resources.GetObject("labelDelaySwitchOff.TabIndex")));
			this.labelDelaySwitchOff.Text = resources.GetString("labelDelaySwitchOff.Text");
			this.labelDelaySwitchOff.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDelaySwitchOff.TextAlign")));
			this.labelDelaySwitchOff.Visible = ((bool)(resources.GetObject("labelDelaySwitchOff.Visible")));
			// 
			// labelDelaySwitchOn
			// 
			this.labelDelaySwitchOn.AccessibleDescription = resources.GetString("labelDelaySwitchOn.AccessibleDescription");
			this.labelDelaySwitchOn.AccessibleName = resources.GetString("labelDelaySwitchOn.AccessibleName");
			this.labelDelaySwitchOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDelaySwitchOn.Anchor")));
			this.labelDelaySwitchOn.AutoSize = ((bool)(resources.GetObject("labelDelaySwitchOn.AutoSize")));
			this.labelDelaySwitchOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDelaySwitchOn.Dock")));
			this.labelDelaySwitchOn.Enabled = ((bool)(resources.GetObject("labelDelaySwitchOn.Enabled")));
			this.labelDelaySwitchOn.Font = ((System.Drawing.Font)(resources.GetObject("labelDelaySwitchOn.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelDelaySwitchOn, resources.GetString("labelDelaySwitchOn.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelDelaySwitchOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelDelaySwitchOn.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelDelaySwitchOn, resources.GetString("labelDelaySwitchOn.HelpString"));
			this.labelDelaySwitchOn.Image = ((System.Drawing.Image)(resources.GetObject("labelDelaySwitchOn.Image")));
			this.labelDelaySwitchOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDelaySwitchOn.ImageAlign")));
			this.labelDelaySwitchOn.ImageIndex = ((int)(resources.GetObject("labelDelaySwitchOn.ImageIndex")));
			this.labelDelaySwitchOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDelaySwitchOn.ImeMode")));
			this.labelDelaySwitchOn.Location = ((System.Drawing.Point)(resources.GetObject("labelDelaySwitchOn.Location")));
			this.labelDelaySwitchOn.Name = "labelDelaySwitchOn";
			this.labelDelaySwitchOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDelaySwitchOn.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelDelaySwitchOn, ((bool)(resources.GetObject("labelDelaySwitchOn.ShowHelp"))));
			this.labelDelaySwitchOn.Size = ((System.Drawing.Size)(resources.GetObject("labelDelaySwitchOn.Size")));
			this.labelDelaySwitchOn.TabIndex = ((int)(resources.GetObject("labelDelaySwitchOn.TabIndex")));
			this.labelDelaySwitchOn.Text = resources.GetString("labelDelaySwitchOn.Text");
			this.labelDelaySwitchOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDelaySwitchOn.TextAlign")));
			this.labelDelaySwitchOn.Visible = ((bool)(resources.GetObject("labelDelaySwitchOn.Visible")));
			// 
			// labelFilter
			// 
			this.labelFilter.AccessibleDescription = resources.GetString("labelFilter.AccessibleDescription");
			this.labelFilter.AccessibleName = resources.GetString("labelFilter.AccessibleName");
			this.labelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelFilter.Anchor")));
			this.labelFilter.AutoSize = ((bool)(resources.GetObject("labelFilter.AutoSize")));
			this.labelFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelFilter.Dock")));
			this.labelFilter.Enabled = ((bool)(resources.GetObject("labelFilter.Enabled")));
			this.labelFilter.Font = ((System.Drawing.Font)(resources.GetObject("labelFilter.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelFilter, resources.GetString("labelFilter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelFilter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelFilter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelFilter, resources.GetString("labelFilter.HelpString"));
			this.labelFilter.Image = ((System.Drawing.Image)(resources.GetObject("labelFilter.Image")));
			this.labelFilter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelFilter.ImageAlign")));
			this.labelFilter.ImageIndex = ((int)(resources.GetObject("labelFilter.ImageIndex")));
			this.labelFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelFilter.ImeMode")));
			this.labelFilter.Location = ((System.Drawing.Point)(resources.GetObject("labelFilter.Location")));
			this.labelFilter.Name = "labelFilter";
			this.labelFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelFilter.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelFilter, ((bool)(resources.GetObject("labelFilter.ShowHelp"))));
			this.labelFilter.Size = ((System.Drawing.Size)(resources.GetObject("labelFilter.Size")));
			this.labelFilter.TabIndex = ((int)(resources.GetObject("labelFilter.TabIndex")));
			this.labelFilter.Text = resources.GetString("labelFilter.Text");
			this.labelFilter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelFilter.TextAlign")));
			this.labelFilter.Visible = ((bool)(resources.GetObject("labelFilter.Visible")));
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
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = resources.GetString("helpProvider1.HelpNamespace");
			// 
			// TimerParameterEditor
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
			this.Name = "TimerParameterEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TimerParameterEditor_Closing);
			this.Load += new System.EventHandler(this.TimerParameterEditor_Load);
			this.groupBoxParameter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSecondPulse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutePulse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHourPulse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSecondsOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutesOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoursOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSecondsOn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinutesOn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoursOn)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Copies every value from the controller into the controls. Setting the filter selection
		/// and the check box can raise SelectedIndexChanged and CheckedChanged, which write
		/// straight back to the controller, so _controller must already be assigned.
		/// </summary>
		private void InitializeDialogFromElement()
		{
			textBoxName.Text = _controller.GetName();

			//user delay switch on
			int hoursOn = 0, minutesOn = 0, secondsOn = 0;
			_controller.GetDelayOnValues( ref hoursOn, ref minutesOn, ref secondsOn );
			// The value is set while the designer range still applies (hours 0 to 24), so the
			// controller must return a value inside that range or NumericUpDown throws.
			numericUpDownHoursOn.Value = hoursOn;

			numericUpDownHoursOn.Minimum = 0;
			// If the controller's maximum is lower than the value just set, NumericUpDown lowers
			// the value to the new maximum. For example, a value of 20 with a maximum of 10
			// becomes 10.
			numericUpDownHoursOn.Maximum = _controller.GetMaximumAllowedHoursForDelay();

			numericUpDownMinutesOn.Value = minutesOn;
			numericUpDownMinutesOn.Minimum = 0;
			numericUpDownMinutesOn.Maximum = 59;

			numericUpDownSecondsOn.Value = secondsOn;
			numericUpDownSecondsOn.Minimum = 0;
			numericUpDownSecondsOn.Maximum = 59;

			//user delay switch off
			int hoursOff = 0, minutesOff = 0, secondsOff = 0;
			_controller.GetDelayOffValues( ref hoursOff, ref minutesOff, ref secondsOff );
			numericUpDownHoursOff.Value = hoursOff;

			numericUpDownHoursOff.Minimum = 0;
			numericUpDownHoursOff.Maximum = _controller.GetMaximumAllowedHoursForDelay();

			numericUpDownMinutesOff.Value = minutesOff;
			numericUpDownMinutesOff.Minimum = 0;
			numericUpDownMinutesOff.Maximum = 59;

			numericUpDownSecondsOff.Value = secondsOff;
			numericUpDownSecondsOff.Minimum = 0;
			numericUpDownSecondsOff.Maximum = 59;

			//pulse duration
			int hoursPulse = 0, minutesPulse = 0, secondsPulse = 0;
			_controller.GetPulseDurationValues( ref hoursPulse, ref minutesPulse, ref secondsPulse );
			numericUpDownHourPulse.Value = hoursPulse;

			numericUpDownHourPulse.Minimum = 0;
			numericUpDownHourPulse.Maximum = _controller.GetMaximumAllowedHoursForDelay();

			numericUpDownMinutePulse.Value = minutesPulse;
			numericUpDownMinutePulse.Minimum = 0;
			numericUpDownMinutePulse.Maximum = 59;

			numericUpDownSecondPulse.Value = secondsPulse;
			numericUpDownSecondPulse.Minimum = 0;
			numericUpDownSecondPulse.Maximum = 59;

			//FilterTyp
			SelectFilterTypeInComboBox( _controller.GetFilterType() );

			//OutPoint negated
			checkBoxOutputNegated.Checked = _controller.IsOutputNegated();
			// The check box may be disabled while still showing the controller's negation state.
			checkBoxOutputNegated.Enabled = _controller.CanNegateOutPoint();

			//Number
			textBoxNumber.Text = _controller.Number;
			// The number box is always enabled, whatever its designer setting. Its text is only
			// checked when OK is pressed.
			textBoxNumber.Enabled = true;
		}

		/// <summary>
		/// Scans the items in their added order and selects the first one whose FilterType matches.
		/// Changing the selection raises SelectedIndexChanged and so calls OnFilterChanged.
		/// </summary>
		private void SelectFilterTypeInComboBox( ParameterDefinitions.FilterTypes type )
		{
			foreach ( FilterTypeComboBoxItem cbItem in comboBoxFilter.Items )
			{
				if ( cbItem.FilterType == type )
				{
					comboBoxFilter.SelectedItem = cbItem;
					break;
				}
			}
		}

		/// <summary>
		/// Sends the chosen filter to the controller straight away rather than waiting for OK. The
		/// cast relies on every item being a FilterTypeComboBoxItem.
		/// </summary>
		private void OnFilterChanged(object sender, System.EventArgs e)
		{
			FilterTypeComboBoxItem selectedItem = (FilterTypeComboBoxItem) comboBoxFilter.SelectedItem;
			_controller.SetFilterType( selectedItem.FilterType );
		}

		/// <summary>
		/// btnOK has DialogResult OK, so the dialog closes after this handler unless DialogResult
		/// is reset. The number is checked first, and if SetNumber throws a ValidationException
		/// nothing else is written.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				_controller.SetNumber( textBoxNumber.Text );
			}
			catch( ValidationException ve )
			{
				MessageBox.Show( ve.Message );
				// Setting None keeps the dialog open so the user can correct the number, which
				// then receives focus.
				DialogResult = System.Windows.Forms.DialogResult.None;
				textBoxNumber.Focus();
				return;
			}

			// Each duration is written only if the controller still accepts it. A rejected
			// duration is left out while the other values and the name are still written.
			if ( this.CurrentDelayOnIsValid )
			{
				_controller.SetDelayOnValue
					(
					(int) numericUpDownHoursOn.Value,
					(int) numericUpDownMinutesOn.Value,
					(int) numericUpDownSecondsOn.Value
					);
			}

			if ( this.CurrentDelayOffIsValid )
			{
				_controller.SetDelayOffValue
					(
					(int) numericUpDownHoursOff.Value,
					(int) numericUpDownMinutesOff.Value,
					(int) numericUpDownSecondsOff.Value
					);
			}

			if ( this.CurrentPulseDurationIsValid )
			{
				_controller.SetPulseDurationValue
					(
					(int) numericUpDownHourPulse.Value,
					(int) numericUpDownMinutePulse.Value,
					(int) numericUpDownSecondPulse.Value
					);
			}

			// CommitChanges comes last, after every setter has run, so it sees the whole edited
			// state.
			_controller.SetName( textBoxName.Text );
			_controller.CommitChanges();
		}

		/// <summary>
		/// Sends the check box state to the controller at once, including when
		/// InitializeDialogFromElement changes it.
		/// </summary>
		private void OnChangedOutputNegated(object sender, System.EventArgs e)
		{
			_controller.NegateOutput( checkBoxOutputNegated.Checked );
		}

		#region Checks for current values
		/// <summary>
		/// Reads the spinners' current Value properties rather than the text being typed. Casting
		/// to int truncates any fraction, so 2.9 becomes 2.
		/// </summary>
		private bool CurrentDelayOnIsValid
		{
			get
			{
				return _controller.CanSetDelayOnToThis(
					(int) numericUpDownHoursOn.Value,
					(int) numericUpDownMinutesOn.Value,
					(int) numericUpDownSecondsOn.Value );
			}
		}

		private bool CurrentDelayOffIsValid
		{
			get
			{
				return _controller.CanSetDelayOffToThis(
					(int) numericUpDownHoursOff.Value,
					(int) numericUpDownMinutesOff.Value,
					(int) numericUpDownSecondsOff.Value );
			}
		}

		private bool CurrentPulseDurationIsValid
		{
			get
			{
				return _controller.CanSetPulseDurationToThis(
					(int) numericUpDownHourPulse.Value,
					(int) numericUpDownMinutePulse.Value,
					(int) numericUpDownSecondPulse.Value );
			}
		}
		#endregion

	
		
		#region IParameterEditor Members

		/// <summary>
		/// The controller is created from the element before the controls are filled, because
		/// filling them fires handlers that use it. The method returns OK or Cancel, depending on
		/// how the dialog was closed.
		/// </summary>
		public System.Windows.Forms.DialogResult Start(System.Drawing.Point initialPosition, LSGLLogicInterfaces.IElement element, ApplicationController.GraphicLayoutController controller)
		{
			_controller = new TimerParameterEditorController( element );
			InitializeDialogFromElement();
			// This start position can be overridden in Load by the position remembered from an
			// earlier close.
			this.Location = initialPosition;
			return this.ShowDialog();
		}

		#endregion


		#region FilterTypeComboBoxItem
		/// <summary>
		/// Pairs a localized display name with a filter type. The combo box shows ToString, and the
		/// code matches items by FilterType.
		/// </summary>
		private class FilterTypeComboBoxItem
		{
			private string _name;
			private ParameterDefinitions.FilterTypes _type;
			
			public FilterTypeComboBoxItem( string visibleName, ParameterDefinitions.FilterTypes type )
			{
				_type = type;
				_name = visibleName;
			}
			public override string ToString()
			{
				return _name;
			}

			public string VisibleName{ get{ return _name; } }
			public ParameterDefinitions.FilterTypes FilterType{ get{ return _type; } }
		}
		#endregion

		private void groupBoxParameter_Enter(object sender, System.EventArgs e)
		{
	
		}

		/// <summary>
		/// Cancelling keeps the focus in the name box until the controller accepts the name,
		/// showing the controller's message each time it refuses.
		/// </summary>
		private void OnValidatingSetName(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( _controller.CanSetName( textBoxName.Text ) == true )
			{
				e.Cancel = false;
			}
			else
			{
				MessageBox.Show( this, _controller.MessageTextNameCannotBeSet );
				e.Cancel = true;
			}
		}
		#region _r_ Validation for UpDown Controls On

		/// <summary>
		/// This is the designer-wired check on the spinner itself. If the current on-delay triple
		/// is rejected, the handler shows the range message and cancels the focus change.
		/// </summary>
		private void numericUpDownHoursOn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if ( CurrentDelayOnIsValid == false )
				{
					MessageBox.Show
					(
						this,
						_controller.GetDelayOutOfRangeMessageBoxText(),
						_controller.GetDelayOutOfRangeMessageBoxCaption()
					);
					e.Cancel = true;
				}
			}
			finally
			{
				// This runs in finally, so the maximums are adjusted whether the check passes,
				// fails or throws.
				TimerParameterEditorController.AdjustMaxValues( numericUpDownHoursOn, numericUpDownMinutesOn, numericUpDownSecondsOn );
			}
		}

		/// <summary>
		/// Same as the hours handler. The check covers the whole on-delay triple, not just the
		/// minutes.
		/// </summary>
		private void numericUpDownMinutesOn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if ( CurrentDelayOnIsValid == false )
				{
					MessageBox.Show
					(
						this,
						_controller.GetDelayOutOfRangeMessageBoxText(),
						_controller.GetDelayOutOfRangeMessageBoxCaption()
					);
					e.Cancel = true;
				}
			}
			finally
			{
				TimerParameterEditorController.AdjustMaxValues( numericUpDownHoursOn, numericUpDownMinutesOn, numericUpDownSecondsOn );
			}
		}

		/// <summary>
		/// Same check on the on-delay triple, triggered from the seconds spinner.
		/// </summary>
		private void numericUpDownSecondsOn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if ( CurrentDelayOnIsValid == false )
				{
					MessageBox.Show
					(
						this,
						_controller.GetDelayOutOfRangeMessageBoxText(),
						_controller.GetDelayOutOfRangeMessageBoxCaption()
					);
					e.Cancel = true;
				}
			}
			finally
			{
				TimerParameterEditorController.AdjustMaxValues( numericUpDownHoursOn, numericUpDownMinutesOn, numericUpDownSecondsOn );
			}
		}
		#endregion
		#region _r_ Validation for UpDown Controls Off

		/// <summary>
		/// This mirrors the on-delay handlers for the off-delay triple, using the same range
		/// message.
		/// </summary>
		private void numericUpDownHoursOff_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if ( CurrentDelayOffIsValid == false )
				{
					MessageBox.Show
					(
						this,
						_controller.GetDelayOutOfRangeMessageBoxText(),
						_controller.GetDelayOutOfRangeMessageBoxCaption()
					);
					e.Cancel = true;
				}
			}
			finally
			{
				TimerParameterEditorController.AdjustMaxValues( numericUpDownHoursOff, numericUpDownMinutesOff, numericUpDownSecondsOff );
			}
		}

		private void numericUpDownMinutesOff_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if ( CurrentDelayOffIsValid == false )
				{
					MessageBox.Show
					(
						this,
						_controller.GetDelayOutOfRangeMessageBoxText(),
						_controller.GetDelayOutOfRangeMessageBoxCaption()
					);
					e.Cancel = true;
				}
			}
			finally
			{
				TimerParameterEditorController.AdjustMaxValues( numericUpDownHoursOff, numericUpDownMinutesOff, numericUpDownSecondsOff );
			}
		}

		private void numericUpDownSecondsOff_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if ( CurrentDelayOffIsValid == false )
				{
					MessageBox.Show
						(
						this,
						_controller.GetDelayOutOfRangeMessageBoxText(),
						_controller.GetDelayOutOfRangeMessageBoxCaption()
						);
					e.Cancel = true;
				}
			}
			finally
			{
				TimerParameterEditorController.AdjustMaxValues( numericUpDownHoursOff, numericUpDownMinutesOff, numericUpDownSecondsOff );
			}
		}
		#endregion
		#region _r_ Validation for UpDown Controls Pulse Duration

		/// <summary>
		/// Shared by the three pulse spinners. It reuses the delay range message and caption for
		/// the pulse duration.
		/// </summary>
		private void ValidatePulseDuration( System.ComponentModel.CancelEventArgs e )
		{
			try
			{
				if ( CurrentPulseDurationIsValid == false )
				{
					MessageBox.Show
						(
						this,
						_controller.GetDelayOutOfRangeMessageBoxText(),
						_controller.GetDelayOutOfRangeMessageBoxCaption()
						);
					e.Cancel = true;
				}
			}
			finally
			{
				TimerParameterEditorController.AdjustMaxValues( numericUpDownHourPulse, numericUpDownMinutePulse, numericUpDownSecondPulse );
			}

		}
		/// <summary>
		/// All three pulse spinner handlers forward to ValidatePulseDuration, and only the event
		/// args are used.
		/// </summary>
		private void numericUpDownHourPulse_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ValidatePulseDuration( e );
		}

		private void numericUpDownMinutePulse_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ValidatePulseDuration( e );
		}

		private void numericUpDownSecondPulse_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.ValidatePulseDuration( e );
		}
		#endregion

		/// <summary>
		/// A remembered position of Point.Empty, meaning no earlier close (or a close at exactly
		/// 0,0), leaves the position given to Start in place.
		/// </summary>
		private void TimerParameterEditor_Load(object sender, System.EventArgs e)
		{
			if( s_lastPosition != Point.Empty )
			{
				this.Location = s_lastPosition;
			}
		}

		/// <summary>
		/// This records the location on every close attempt, whether through OK, Cancel or the
		/// close box, so the next dialog of this type opens where this one was.
		/// </summary>
		private void TimerParameterEditor_Closing(object sender, CancelEventArgs e)
		{
			s_lastPosition = this.Location;
		}

		/// <summary>
		/// Reads a static member of the controller, so it works before Start has created
		/// _controller.
		/// </summary>
		public string Description { get{ return TimerParameterEditorController.Description; } }

		#region GetTextBoxOfNumericUpDown()

		/// <summary>
		/// Returns the first child control that is a TextBox and throws NotSupportedException if
		/// there is none.
		/// </summary>
		private TextBox GetTextBoxOfNumericUpDown( NumericUpDown numericUpDown )
		{
			foreach( Control ctrl in numericUpDown.Controls )
			{
				if( ctrl is TextBox )
					return ctrl as TextBox;
			}
			throw new NotSupportedException( "Numeric up/down has no TextBox" );
		}
		#endregion

		/// <summary>
		/// Checks the text typed into one off-delay spinner together with the other two spinners'
		/// committed values. The sender's parent shows which part (hours, minutes or seconds) the
		/// typed text stands for.
		/// </summary>
		private void NumericUpDownOff_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = false; //again True only if changed!
			bool changed = false;

			// The check is skipped while the Cancel button has focus, so a bad entry does not
			// block cancelling the dialog.
			if( !btnCancel.Focused )
			{
				try
				{
					TextBox textBox = sender as TextBox;
					// Empty or non-numeric text throws FormatException. An out-of-range number
					// throws OverflowException, either here or at the int cast below, and both are
					// caught and treated as invalid. For example, "99999999999" parses as a
					// decimal but overflows the int cast.
					decimal val = Convert.ToDecimal( textBox.Text );

					if( textBox.Parent == numericUpDownHoursOff )
					{
						// For example, typing "3" into the hours box while the minutes are 0 and
						// the seconds are 0 asks CanSetDelayOffToThis(3, 0, 0).
						if( !_controller.CanSetDelayOffToThis( (int)val,
							(int)numericUpDownMinutesOff.Value,
							(int)numericUpDownSecondsOff.Value ) )
							changed = true;
					}
					else if( textBox.Parent == numericUpDownMinutesOff )
					{
						if( !_controller.CanSetDelayOffToThis(
							(int)numericUpDownHoursOff.Value,(int)val,
							(int)numericUpDownSecondsOff.Value ) )
							changed = true;
					}
					else if( textBox.Parent == numericUpDownSecondsOff )
					{
						if( !_controller.CanSetDelayOffToThis(
							(int)numericUpDownHoursOff.Value,
							(int)numericUpDownMinutesOff.Value,(int)val ) )
							changed = true;
					}
					else
						throw new ArgumentException( "Unknown sender","sender" );
				}
				catch( System.FormatException )
				{
					changed = true;
				}
				catch( System.OverflowException )
				{
					changed = true;
				}
			}

			if( changed )
			{
				MessageBox.Show( this,
					_controller.GetDelayOutOfRangeMessageBoxText(),
					_controller.GetDelayOutOfRangeMessageBoxCaption() );
				e.Cancel = true;
			}
		}

		/// <summary>
		/// This is the same typed-text check for the on-delay spinners, tested with
		/// CanSetDelayOnToThis.
		/// </summary>
		private void NumericUpDownOn_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = false; //again True only if changed!
			bool changed = false;

			if( !btnCancel.Focused )
			{
				try
				{
					TextBox textBox = sender as TextBox;
					decimal val = Convert.ToDecimal( textBox.Text );

					if( textBox.Parent == numericUpDownHoursOn )
					{
						if( !_controller.CanSetDelayOnToThis( (int)val,
							(int)numericUpDownMinutesOn.Value,
							(int)numericUpDownSecondsOn.Value ) )
							changed = true;
					}
					else if( textBox.Parent == numericUpDownMinutesOn )
					{
						if( !_controller.CanSetDelayOnToThis(
							(int)numericUpDownHoursOn.Value,(int)val,
							(int)numericUpDownSecondsOn.Value ) )
							changed = true;
					}
					else if( textBox.Parent == numericUpDownSecondsOn )
					{
						if( !_controller.CanSetDelayOnToThis(
							(int)numericUpDownHoursOn.Value,
							(int)numericUpDownMinutesOn.Value,(int)val ) )
							changed = true;
					}
					else
						throw new ArgumentException( "Unknown sender","sender" );
				}
				catch( System.FormatException )
				{
					changed = true;
				}
				catch( System.OverflowException )
				{
					changed = true;
				}
			}

			if( changed )
			{
				MessageBox.Show( this,
					_controller.GetDelayOutOfRangeMessageBoxText(),
					_controller.GetDelayOutOfRangeMessageBoxCaption() );
				e.Cancel = true;
			}
		}

		/// <summary>
		/// This is the same typed-text check for the pulse spinners, tested with
		/// CanSetPulseDurationToThis and shown with the delay range message.
		/// </summary>
		private void NumericUpDownPulse_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = false; //again True only if changed!
			bool changed = false;

			if( !btnCancel.Focused )
			{
				try
				{
					TextBox textBox = sender as TextBox;
					decimal val = Convert.ToDecimal( textBox.Text );

					if( textBox.Parent == numericUpDownHourPulse )
					{
						if( !_controller.CanSetPulseDurationToThis( (int)val,
							(int)numericUpDownMinutePulse.Value,
							(int)numericUpDownSecondPulse.Value ) )
							changed = true;
					}
					else if( textBox.Parent == numericUpDownMinutePulse )
					{
						if( !_controller.CanSetPulseDurationToThis(
							(int)numericUpDownHourPulse.Value,(int)val,
							(int)numericUpDownSecondPulse.Value ) )
							changed = true;
					}
					else if( textBox.Parent == numericUpDownSecondPulse )
					{
						if( !_controller.CanSetPulseDurationToThis(
							(int)numericUpDownHourPulse.Value,
							(int)numericUpDownMinutePulse.Value,(int)val ) )
							changed = true;
					}
					else
						throw new ArgumentException( "Unknown sender","sender" );
				}
				catch( System.FormatException )
				{
					changed = true;
				}
				catch( System.OverflowException )
				{
					changed = true;
				}
			}

			if( changed )
			{
				MessageBox.Show( this,
					_controller.GetDelayOutOfRangeMessageBoxText(),
					_controller.GetDelayOutOfRangeMessageBoxCaption() );
				e.Cancel = true;
			}
		}
	}
}
