/*
 * A modal dialog for editing one logic element: its name, gate type (AND, OR or XOR), up to eight
 * inputs with link and negation markers, output negation and a number. Start creates a
 * LogicElementParameterEditorController for the element, copies its state into the controls and
 * shows the dialog. Each control event forwards the edit to that controller, and the input
 * handlers then rebuild the list from it. OK validates the number, sets the name and commits. The
 * last closing position is kept in a static field shared by every instance, so the dialog reopens
 * where it was left.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LSGLLogicInterfaces;

namespace VallaVel
{
	/// <summary>
	/// Summary description for LogicElementParameterEditor.
	/// </summary>
	public class LogicElementParameterEditor : System.Windows.Forms.Form, ApplicationController.IParameterEditor
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.CheckBox checkBoxNegateOutput;
		private System.Windows.Forms.Label labelNumber;
		private System.Windows.Forms.TextBox textBoxNumber;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBoxParameter;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Label labelInputs;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.ListView listViewInputs;
		private System.Windows.Forms.Button btnNewInput;
		private System.Windows.Forms.Button btnDeleteInput;
		private System.Windows.Forms.Button btnNegateInput;
		private System.Windows.Forms.ColumnHeader columnHeaderInputName;
		private System.Windows.Forms.ColumnHeader columnHeaderLinked;
		private System.Windows.Forms.ColumnHeader columnHeaderNegated;
		private System.Windows.Forms.ComboBox comboBoxType;

		/// <summary>
		/// Created anew by each Start call and read by every handler. It must exist before any
		/// control event fires.
		/// </summary>
		private ApplicationController.LogicElementParameterEditorController _controller;
		private System.Resources.ResourceManager _resources = new System.Resources.ResourceManager(typeof(LogicElementParameterEditor));

		// ===================
		public LogicElementParameterEditor()
		{
			// Required for Windows Form Designer support
			this.InitializeComponent();

			InitializeComboBoxOfGatterTypes();

			// Replaces the HelpNamespace that InitializeComponent loaded from resources.
			helpProvider1.HelpNamespace = MelriVel.Path.CompletePathToHelpFile;
		}
		// ===================
		protected override void  Dispose( bool disposing )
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
		
		// ===================
		// <summary>
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		// </summary>
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LogicElementParameterEditor));
			this.groupBoxParameter = new System.Windows.Forms.GroupBox();
			this.textBoxNumber = new System.Windows.Forms.TextBox();
			this.labelNumber = new System.Windows.Forms.Label();
			this.btnNegateInput = new System.Windows.Forms.Button();
			this.btnDeleteInput = new System.Windows.Forms.Button();
			this.btnNewInput = new System.Windows.Forms.Button();
			this.checkBoxNegateOutput = new System.Windows.Forms.CheckBox();
			this.listViewInputs = new System.Windows.Forms.ListView();
			this.columnHeaderInputName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLinked = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderNegated = new System.Windows.Forms.ColumnHeader();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelInputs = new System.Windows.Forms.Label();
			this.labelType = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxParameter.SuspendLayout();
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
			this.groupBoxParameter.Controls.Add(this.btnNegateInput);
			this.groupBoxParameter.Controls.Add(this.btnDeleteInput);
			this.groupBoxParameter.Controls.Add(this.btnNewInput);
			this.groupBoxParameter.Controls.Add(this.checkBoxNegateOutput);
			this.groupBoxParameter.Controls.Add(this.listViewInputs);
			this.groupBoxParameter.Controls.Add(this.comboBoxType);
			this.groupBoxParameter.Controls.Add(this.textBoxName);
			this.groupBoxParameter.Controls.Add(this.labelInputs);
			this.groupBoxParameter.Controls.Add(this.labelType);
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
			// btnNegateInput
			// 
			this.btnNegateInput.AccessibleDescription = resources.GetString("btnNegateInput.AccessibleDescription");
			this.btnNegateInput.AccessibleName = resources.GetString("btnNegateInput.AccessibleName");
			this.btnNegateInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNegateInput.Anchor")));
			this.btnNegateInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNegateInput.BackgroundImage")));
			this.btnNegateInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNegateInput.Dock")));
			this.btnNegateInput.Enabled = ((bool)(resources.GetObject("btnNegateInput.Enabled")));
			this.btnNegateInput.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNegateInput.FlatStyle")));
			this.btnNegateInput.Font = ((System.Drawing.Font)(resources.GetObject("btnNegateInput.Font")));
			this.helpProvider1.SetHelpKeyword(this.btnNegateInput, resources.GetString("btnNegateInput.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnNegateInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnNegateInput.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnNegateInput, resources.GetString("btnNegateInput.HelpString"));
			this.btnNegateInput.Image = ((System.Drawing.Image)(resources.GetObject("btnNegateInput.Image")));
			this.btnNegateInput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNegateInput.ImageAlign")));
			this.btnNegateInput.ImageIndex = ((int)(resources.GetObject("btnNegateInput.ImageIndex")));
			this.btnNegateInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNegateInput.ImeMode")));
			this.btnNegateInput.Location = ((System.Drawing.Point)(resources.GetObject("btnNegateInput.Location")));
			this.btnNegateInput.Name = "btnNegateInput";
			this.btnNegateInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNegateInput.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.btnNegateInput, ((bool)(resources.GetObject("btnNegateInput.ShowHelp"))));
			this.btnNegateInput.Size = ((System.Drawing.Size)(resources.GetObject("btnNegateInput.Size")));
			this.btnNegateInput.TabIndex = ((int)(resources.GetObject("btnNegateInput.TabIndex")));
			this.btnNegateInput.Text = resources.GetString("btnNegateInput.Text");
			this.btnNegateInput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNegateInput.TextAlign")));
			this.btnNegateInput.Visible = ((bool)(resources.GetObject("btnNegateInput.Visible")));
			this.btnNegateInput.Click += new System.EventHandler(this.OnBtnClickNegateInPoint);
			// 
			// btnDeleteInput
			// 
			this.btnDeleteInput.AccessibleDescription = resources.GetString("btnDeleteInput.AccessibleDescription");
			this.btnDeleteInput.AccessibleName = resources.GetString("btnDeleteInput.AccessibleName");
			this.btnDeleteInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDeleteInput.Anchor")));
			this.btnDeleteInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteInput.BackgroundImage")));
			this.btnDeleteInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDeleteInput.Dock")));
			this.btnDeleteInput.Enabled = ((bool)(resources.GetObject("btnDeleteInput.Enabled")));
			this.btnDeleteInput.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDeleteInput.FlatStyle")));
			this.btnDeleteInput.Font = ((System.Drawing.Font)(resources.GetObject("btnDeleteInput.Font")));
			this.helpProvider1.SetHelpKeyword(this.btnDeleteInput, resources.GetString("btnDeleteInput.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnDeleteInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnDeleteInput.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnDeleteInput, resources.GetString("btnDeleteInput.HelpString"));
			this.btnDeleteInput.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteInput.Image")));
			this.btnDeleteInput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeleteInput.ImageAlign")));
			this.btnDeleteInput.ImageIndex = ((int)(resources.GetObject("btnDeleteInput.ImageIndex")));
			this.btnDeleteInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDeleteInput.ImeMode")));
			this.btnDeleteInput.Location = ((System.Drawing.Point)(resources.GetObject("btnDeleteInput.Location")));
			this.btnDeleteInput.Name = "btnDeleteInput";
			this.btnDeleteInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDeleteInput.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.btnDeleteInput, ((bool)(resources.GetObject("btnDeleteInput.ShowHelp"))));
			this.btnDeleteInput.Size = ((System.Drawing.Size)(resources.GetObject("btnDeleteInput.Size")));
			this.btnDeleteInput.TabIndex = ((int)(resources.GetObject("btnDeleteInput.TabIndex")));
			this.btnDeleteInput.Text = resources.GetString("btnDeleteInput.Text");
			this.btnDeleteInput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeleteInput.TextAlign")));
			this.btnDeleteInput.Visible = ((bool)(resources.GetObject("btnDeleteInput.Visible")));
			this.btnDeleteInput.Click += new System.EventHandler(this.OnBtnClickDeleteInPoint);
			// 
			// btnNewInput
			// 
			this.btnNewInput.AccessibleDescription = resources.GetString("btnNewInput.AccessibleDescription");
			this.btnNewInput.AccessibleName = resources.GetString("btnNewInput.AccessibleName");
			this.btnNewInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNewInput.Anchor")));
			this.btnNewInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewInput.BackgroundImage")));
			this.btnNewInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNewInput.Dock")));
			this.btnNewInput.Enabled = ((bool)(resources.GetObject("btnNewInput.Enabled")));
			this.btnNewInput.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNewInput.FlatStyle")));
			this.btnNewInput.Font = ((System.Drawing.Font)(resources.GetObject("btnNewInput.Font")));
			this.helpProvider1.SetHelpKeyword(this.btnNewInput, resources.GetString("btnNewInput.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnNewInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnNewInput.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnNewInput, resources.GetString("btnNewInput.HelpString"));
			this.btnNewInput.Image = ((System.Drawing.Image)(resources.GetObject("btnNewInput.Image")));
			this.btnNewInput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNewInput.ImageAlign")));
			this.btnNewInput.ImageIndex = ((int)(resources.GetObject("btnNewInput.ImageIndex")));
			this.btnNewInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNewInput.ImeMode")));
			this.btnNewInput.Location = ((System.Drawing.Point)(resources.GetObject("btnNewInput.Location")));
			this.btnNewInput.Name = "btnNewInput";
			this.btnNewInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNewInput.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.btnNewInput, ((bool)(resources.GetObject("btnNewInput.ShowHelp"))));
			this.btnNewInput.Size = ((System.Drawing.Size)(resources.GetObject("btnNewInput.Size")));
			this.btnNewInput.TabIndex = ((int)(resources.GetObject("btnNewInput.TabIndex")));
			this.btnNewInput.Text = resources.GetString("btnNewInput.Text");
			this.btnNewInput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNewInput.TextAlign")));
			this.btnNewInput.Visible = ((bool)(resources.GetObject("btnNewInput.Visible")));
			this.btnNewInput.Click += new System.EventHandler(this.OnBtnClickNewInPoint);
			// 
			// checkBoxNegateOutput
			// 
			this.checkBoxNegateOutput.AccessibleDescription = resources.GetString("checkBoxNegateOutput.AccessibleDescription");
			this.checkBoxNegateOutput.AccessibleName = resources.GetString("checkBoxNegateOutput.AccessibleName");
			this.checkBoxNegateOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxNegateOutput.Anchor")));
			this.checkBoxNegateOutput.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxNegateOutput.Appearance")));
			this.checkBoxNegateOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxNegateOutput.BackgroundImage")));
			this.checkBoxNegateOutput.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxNegateOutput.CheckAlign")));
			this.checkBoxNegateOutput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxNegateOutput.Dock")));
			this.checkBoxNegateOutput.Enabled = ((bool)(resources.GetObject("checkBoxNegateOutput.Enabled")));
			this.checkBoxNegateOutput.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxNegateOutput.FlatStyle")));
			this.checkBoxNegateOutput.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxNegateOutput.Font")));
			this.helpProvider1.SetHelpKeyword(this.checkBoxNegateOutput, resources.GetString("checkBoxNegateOutput.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.checkBoxNegateOutput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("checkBoxNegateOutput.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.checkBoxNegateOutput, resources.GetString("checkBoxNegateOutput.HelpString"));
			this.checkBoxNegateOutput.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxNegateOutput.Image")));
			this.checkBoxNegateOutput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxNegateOutput.ImageAlign")));
			this.checkBoxNegateOutput.ImageIndex = ((int)(resources.GetObject("checkBoxNegateOutput.ImageIndex")));
			this.checkBoxNegateOutput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxNegateOutput.ImeMode")));
			this.checkBoxNegateOutput.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxNegateOutput.Location")));
			this.checkBoxNegateOutput.Name = "checkBoxNegateOutput";
			this.checkBoxNegateOutput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxNegateOutput.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.checkBoxNegateOutput, ((bool)(resources.GetObject("checkBoxNegateOutput.ShowHelp"))));
			this.checkBoxNegateOutput.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxNegateOutput.Size")));
			this.checkBoxNegateOutput.TabIndex = ((int)(resources.GetObject("checkBoxNegateOutput.TabIndex")));
			this.checkBoxNegateOutput.Text = resources.GetString("checkBoxNegateOutput.Text");
			this.checkBoxNegateOutput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxNegateOutput.TextAlign")));
			this.checkBoxNegateOutput.Visible = ((bool)(resources.GetObject("checkBoxNegateOutput.Visible")));
			this.checkBoxNegateOutput.CheckedChanged += new System.EventHandler(this.OnCheckNegateOutput);
			// 
			// listViewInputs
			// 
			this.listViewInputs.AccessibleDescription = resources.GetString("listViewInputs.AccessibleDescription");
			this.listViewInputs.AccessibleName = resources.GetString("listViewInputs.AccessibleName");
			this.listViewInputs.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("listViewInputs.Alignment")));
			this.listViewInputs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listViewInputs.Anchor")));
			this.listViewInputs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listViewInputs.BackgroundImage")));
			this.listViewInputs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.columnHeaderInputName,
																							  this.columnHeaderLinked,
																							  this.columnHeaderNegated});
			this.listViewInputs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listViewInputs.Dock")));
			this.listViewInputs.Enabled = ((bool)(resources.GetObject("listViewInputs.Enabled")));
			this.listViewInputs.Font = ((System.Drawing.Font)(resources.GetObject("listViewInputs.Font")));
			this.listViewInputs.FullRowSelect = true;
			this.listViewInputs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.helpProvider1.SetHelpKeyword(this.listViewInputs, resources.GetString("listViewInputs.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.listViewInputs, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("listViewInputs.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.listViewInputs, resources.GetString("listViewInputs.HelpString"));
			this.listViewInputs.HideSelection = false;
			this.listViewInputs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listViewInputs.ImeMode")));
			this.listViewInputs.LabelWrap = ((bool)(resources.GetObject("listViewInputs.LabelWrap")));
			this.listViewInputs.Location = ((System.Drawing.Point)(resources.GetObject("listViewInputs.Location")));
			this.listViewInputs.MultiSelect = false;
			this.listViewInputs.Name = "listViewInputs";
			this.listViewInputs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listViewInputs.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.listViewInputs, ((bool)(resources.GetObject("listViewInputs.ShowHelp"))));
			this.listViewInputs.Size = ((System.Drawing.Size)(resources.GetObject("listViewInputs.Size")));
			this.listViewInputs.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewInputs.TabIndex = ((int)(resources.GetObject("listViewInputs.TabIndex")));
			this.listViewInputs.Text = resources.GetString("listViewInputs.Text");
			this.listViewInputs.View = System.Windows.Forms.View.Details;
			this.listViewInputs.Visible = ((bool)(resources.GetObject("listViewInputs.Visible")));
			this.listViewInputs.SelectedIndexChanged += new System.EventHandler(this.OnSelChangedInPoint);
			// 
			// columnHeaderInputName
			// 
			this.columnHeaderInputName.Text = resources.GetString("columnHeaderInputName.Text");
			this.columnHeaderInputName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderInputName.TextAlign")));
			this.columnHeaderInputName.Width = ((int)(resources.GetObject("columnHeaderInputName.Width")));
			// 
			// columnHeaderLinked
			// 
			this.columnHeaderLinked.Text = resources.GetString("columnHeaderLinked.Text");
			this.columnHeaderLinked.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderLinked.TextAlign")));
			this.columnHeaderLinked.Width = ((int)(resources.GetObject("columnHeaderLinked.Width")));
			// 
			// columnHeaderNegated
			// 
			this.columnHeaderNegated.Text = resources.GetString("columnHeaderNegated.Text");
			this.columnHeaderNegated.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderNegated.TextAlign")));
			this.columnHeaderNegated.Width = ((int)(resources.GetObject("columnHeaderNegated.Width")));
			// 
			// comboBoxType
			// 
			this.comboBoxType.AccessibleDescription = resources.GetString("comboBoxType.AccessibleDescription");
			this.comboBoxType.AccessibleName = resources.GetString("comboBoxType.AccessibleName");
			this.comboBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxType.Anchor")));
			this.comboBoxType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxType.BackgroundImage")));
			this.comboBoxType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxType.Dock")));
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Enabled = ((bool)(resources.GetObject("comboBoxType.Enabled")));
			this.comboBoxType.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxType.Font")));
			this.helpProvider1.SetHelpKeyword(this.comboBoxType, resources.GetString("comboBoxType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.comboBoxType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxType.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.comboBoxType, resources.GetString("comboBoxType.HelpString"));
			this.comboBoxType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxType.ImeMode")));
			this.comboBoxType.IntegralHeight = ((bool)(resources.GetObject("comboBoxType.IntegralHeight")));
			this.comboBoxType.ItemHeight = ((int)(resources.GetObject("comboBoxType.ItemHeight")));
			this.comboBoxType.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxType.Location")));
			this.comboBoxType.MaxDropDownItems = ((int)(resources.GetObject("comboBoxType.MaxDropDownItems")));
			this.comboBoxType.MaxLength = ((int)(resources.GetObject("comboBoxType.MaxLength")));
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxType.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.comboBoxType, ((bool)(resources.GetObject("comboBoxType.ShowHelp"))));
			this.comboBoxType.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxType.Size")));
			this.comboBoxType.TabIndex = ((int)(resources.GetObject("comboBoxType.TabIndex")));
			this.comboBoxType.Text = resources.GetString("comboBoxType.Text");
			this.comboBoxType.Visible = ((bool)(resources.GetObject("comboBoxType.Visible")));
			this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.OnGatterTypeChanged);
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
			// labelInputs
			// 
			this.labelInputs.AccessibleDescription = resources.GetString("labelInputs.AccessibleDescription");
			this.labelInputs.AccessibleName = resources.GetString("labelInputs.AccessibleName");
			this.labelInputs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelInputs.Anchor")));
			this.labelInputs.AutoSize = ((bool)(resources.GetObject("labelInputs.AutoSize")));
			this.labelInputs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelInputs.Dock")));
			this.labelInputs.Enabled = ((bool)(resources.GetObject("labelInputs.Enabled")));
			this.labelInputs.Font = ((System.Drawing.Font)(resources.GetObject("labelInputs.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelInputs, resources.GetString("labelInputs.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelInputs, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelInputs.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelInputs, resources.GetString("labelInputs.HelpString"));
			this.labelInputs.Image = ((System.Drawing.Image)(resources.GetObject("labelInputs.Image")));
			this.labelInputs.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelInputs.ImageAlign")));
			this.labelInputs.ImageIndex = ((int)(resources.GetObject("labelInputs.ImageIndex")));
			this.labelInputs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelInputs.ImeMode")));
			this.labelInputs.Location = ((System.Drawing.Point)(resources.GetObject("labelInputs.Location")));
			this.labelInputs.Name = "labelInputs";
			this.labelInputs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelInputs.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelInputs, ((bool)(resources.GetObject("labelInputs.ShowHelp"))));
			this.labelInputs.Size = ((System.Drawing.Size)(resources.GetObject("labelInputs.Size")));
			this.labelInputs.TabIndex = ((int)(resources.GetObject("labelInputs.TabIndex")));
			this.labelInputs.Text = resources.GetString("labelInputs.Text");
			this.labelInputs.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelInputs.TextAlign")));
			this.labelInputs.Visible = ((bool)(resources.GetObject("labelInputs.Visible")));
			// 
			// labelType
			// 
			this.labelType.AccessibleDescription = resources.GetString("labelType.AccessibleDescription");
			this.labelType.AccessibleName = resources.GetString("labelType.AccessibleName");
			this.labelType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelType.Anchor")));
			this.labelType.AutoSize = ((bool)(resources.GetObject("labelType.AutoSize")));
			this.labelType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelType.Dock")));
			this.labelType.Enabled = ((bool)(resources.GetObject("labelType.Enabled")));
			this.labelType.Font = ((System.Drawing.Font)(resources.GetObject("labelType.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelType, resources.GetString("labelType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelType.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelType, resources.GetString("labelType.HelpString"));
			this.labelType.Image = ((System.Drawing.Image)(resources.GetObject("labelType.Image")));
			this.labelType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelType.ImageAlign")));
			this.labelType.ImageIndex = ((int)(resources.GetObject("labelType.ImageIndex")));
			this.labelType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelType.ImeMode")));
			this.labelType.Location = ((System.Drawing.Point)(resources.GetObject("labelType.Location")));
			this.labelType.Name = "labelType";
			this.labelType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelType.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelType, ((bool)(resources.GetObject("labelType.ShowHelp"))));
			this.labelType.Size = ((System.Drawing.Size)(resources.GetObject("labelType.Size")));
			this.labelType.TabIndex = ((int)(resources.GetObject("labelType.TabIndex")));
			this.labelType.Text = resources.GetString("labelType.Text");
			this.labelType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelType.TextAlign")));
			this.labelType.Visible = ((bool)(resources.GetObject("labelType.Visible")));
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
			this.btnOK.Click += new System.EventHandler(this.OnBtnOK);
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
			this.btnCancel.Click += new System.EventHandler(this.OnBtnCancel);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = resources.GetString("helpProvider1.HelpNamespace");
			// 
			// LogicElementParameterEditor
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
			this.Name = "LogicElementParameterEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LogicElementParameterEditor_Closing);
			this.Load += new System.EventHandler(this.LogicElementParameterEditor_Load);
			this.groupBoxParameter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// ===================
		public System.Windows.Forms.DialogResult Start(System.Drawing.Point initialPosition, IElement element, ApplicationController.GraphicLayoutController controller)
		{
			// Assigned before InitializeFromElement because filling the controls raises change
			// events whose handlers call the controller.
			_controller = new ApplicationController.LogicElementParameterEditorController(element, controller);

			this.InitializeFromElement(element);
			// From the second opening on, LogicElementParameterEditor_Load replaces this position
			// with the saved one.
			this.Location = initialPosition;

			return ShowDialog();
		}
		// ===================
		public string Description 
		{
            get { return ApplicationController.LogicElementParameterEditorController.Description; }
		}
		// ===================
		void InitializeFromElement(IElement logicElement)
		{
			textBoxName.Text = _controller.GetName();

			// Setting SelectedItem raises OnGatterTypeChanged, so ChangeGatterType is called with
			// the element's own type. If the type is not one of the three combo entries, nothing
			// is selected.
			SelectComboBoxItemByGatterType(_controller.GetGatterType());
			FillInInPointsToListControl();
			// If the output is negated, switching the box from unchecked to checked raises
			// OnCheckNegateOutput, which calls NegateOutput(true).
			CheckOutPointNegatedCheckBox();
			checkBoxNegateOutput.Enabled = _controller.CanNegateOutput();
			ValidateControlEnabledStates();

			textBoxNumber.Text = _controller.Number;
            // Overrides whatever Enabled value the resources gave this box.
            textBoxNumber.Enabled = true;
		} 

		// ===================
		void CheckOutPointNegatedCheckBox()
		{
			checkBoxNegateOutput.Checked = _controller.IsOutputNegated();
		}

		// ===================
		void FillInInPointsToListControl()
		{
			listViewInputs.Items.Clear();

			// Checks slots 0 to 7. Only slots in use get a row, labelled with the slot number plus
			// one, so used slots 0 and 2 give rows "1" and "3". The handlers pass the row
			// position, not this label, to the controller.
			for(int i=0; i<8; i++)
			{
				if(_controller.IsInputInUse(i))
				{
                    System.Windows.Forms.ListViewItem item = listViewInputs.Items.Add((i + 1).ToString());
					
					if(_controller.IsInputLinked(i))
					{
                        item.SubItems.Add(ApplicationController.LogicElementParameterEditorController.GetHumanReadableTextForLinkedInput());
					}
					else
					{
                        item.SubItems.Add("");
					}

					if(_controller.IsInputNegated(i))
					{
                        item.SubItems.Add(ApplicationController.LogicElementParameterEditorController.GetHumanReadableTextForNegatedInput());
					}
					else
					{
                        item.SubItems.Add("");
					}
				}
			}

			// Clearing the items drops the selection, so the delete and negate buttons are
			// re-evaluated here.
			ValidateControlEnabledStates();
		}
		
		// ===================
		void ValidateControlEnabledStates()
		{
			// The single selected row decides whether delete and negate are allowed. With no
			// selection both stay off.
			if(listViewInputs.SelectedIndices.Count > 0 && listViewInputs.SelectedIndices[0] != -1)
			{
				int selected = listViewInputs.SelectedIndices[0];
				
				btnDeleteInput.Enabled = (_controller.CanDeleteInput(selected)) ? true : false;
				btnNegateInput.Enabled = (_controller.CanNegateInput(selected)) ? true : false;
			}
			else
			{
				btnNegateInput.Enabled = false;
				btnDeleteInput.Enabled = false;
			}

			// Adding depends only on the controller, not on the selection.
			if(_controller.CanAddOneMoreInput())
			{
				btnNewInput.Enabled = true;
			}
			else
			{
				btnNewInput.Enabled = false;
			}
		}
		
		// ===================
		void SelectComboBoxItemByGatterType(LogicTimeDefinitions.TemplateDefinitions.GatterTypes gatterType)
		{
            foreach (GatterTypeComboBoxItem item in comboBoxType.Items)
			{
				if(item.GatterType == gatterType)
				{
					comboBoxType.SelectedItem = item;
					break;
				}
			}
		}
		
		// ===================
		void InitializeComboBoxOfGatterTypes()
		{
            // Filled once in the constructor, before Start, so the items exist when
            // SelectComboBoxItemByGatterType searches them.
            comboBoxType.Items.Add(new GatterTypeComboBoxItem(LogicTimeDefinitions.TemplateDefinitions.GetLocalizedNameOfGatterType(LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeAND), LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeAND));
            comboBoxType.Items.Add(new GatterTypeComboBoxItem(LogicTimeDefinitions.TemplateDefinitions.GetLocalizedNameOfGatterType(LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeOR), LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeOR));
            comboBoxType.Items.Add(new GatterTypeComboBoxItem(LogicTimeDefinitions.TemplateDefinitions.GetLocalizedNameOfGatterType(LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeXOR), LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeXOR));
        }

		// ===================
		void OnBtnOK(object sender, System.EventArgs e)
		{
            try
            {
                // Parses and stores the number first, so a bad value stops the whole commit.
                _controller.SetNumber(textBoxNumber.Text);
            }
            catch (MelriVel.ValidationException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                // btnOK carries DialogResult.OK. Resetting to None keeps the dialog open so the
                // user can correct the number.
                this.DialogResult = DialogResult.None;
                textBoxNumber.Focus();
                return;
            }

            _controller.SetGatterName(textBoxName.Text);
            // This is the only call to CommitChanges. Cancel and closing do not call it.
            _controller.CommitChanges();
        }

		// ===================
		void OnBtnCancel(object sender, System.EventArgs e)
		{
		}
						
		void OnBtnHelp(object sender, System.EventArgs e)
		{
		}

		// ===================
		void OnBtnClickNewInPoint(object sender, System.EventArgs e)
		{
			// The list is rebuilt after every change so its rows and the button states match the
			// controller.
			_controller.AddInput();
			FillInInPointsToListControl();
		}

		// ===================
		void OnBtnClickDeleteInPoint(object sender, System.EventArgs e)
		{
			if(listViewInputs.SelectedIndices.Count > 0)
			{
				_controller.RemoveInput(listViewInputs.SelectedIndices[0]);
				FillInInPointsToListControl();
			}

		}

		// ===================
		void OnBtnClickNegateInPoint(object sender, System.EventArgs e)
		{
			if(listViewInputs.SelectedIndices.Count > 0)
			{
				int selectedInPoint = listViewInputs.SelectedIndices[0];

				// Toggles the selected input's negation: negated becomes plain, plain becomes
				// negated.
				if(_controller.IsInputNegated(selectedInPoint))
				{
					_controller.NegateInput(selectedInPoint, false);
				}				
				else
				{
					_controller.NegateInput(selectedInPoint, true);
				}

				FillInInPointsToListControl();
			}
		}

		// ===================
		void OnValidatingSetName(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(_controller.CanSetName(textBoxName.Text))
			{
				e.Cancel = false;
			}
			else
			{
				MessageBox.Show(this, _controller.MessageTextNameCannotBeSet);
				// Cancelling the Validating event keeps focus in the name box until the controller
				// accepts the text.
				e.Cancel = true;
			}
		}
		
		// ===================
		void OnSelChangedInPoint(object sender, System.EventArgs e)
		{
			// A new selection can change which inputs may be deleted or negated.
			ValidateControlEnabledStates();
		}

		// ===================
		void OnCheckNegateOutput(object sender, System.EventArgs e)
		{
			_controller.NegateOutput(checkBoxNegateOutput.Checked);
		}

		// ===================
		// Kommer från combobox
		void OnGatterTypeChanged(object sender, System.EventArgs e)
		{
            // SelectedItem is always a GatterTypeComboBoxItem, because only those are added to the
            // list.
            GatterTypeComboBoxItem gatterType = (GatterTypeComboBoxItem)comboBoxType.SelectedItem;
			_controller.ChangeGatterType(gatterType.GatterType);
		}

		// ===================
		private void groupBoxParameter_Enter(object sender, System.EventArgs e)
		{
		
		}

		// ===================
        //dialogen stannar kvar på samma position som inför varje ny start 
        private static System.Drawing.Point s_lastPosition = System.Drawing.Point.Empty;
        /// <summary>
        /// Writes the static s_lastPosition, which every later instance reads.
        /// </summary>
        private void LogicElementParameterEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            s_lastPosition = Location; //spara nuvarande position
        }

        // ===================
		//dialogen stannar kvar på samma position som inför varje ny start 
        private void LogicElementParameterEditor_Load(object sender, System.EventArgs e)
        {
            // Point.Empty is 0,0 and marks "never closed". A dialog closed at exactly 0,0
            // therefore keeps the position Start gave it. Load runs inside ShowDialog, after Start
            // set Location.
            if (s_lastPosition != System.Drawing.Point.Empty)
                Location = s_lastPosition;
        }

        /// <summary>
        /// Pairs a gate type with its localized name. ToString returns the name, which the ComboBox
        /// displays.
        /// </summary>
        private class GatterTypeComboBoxItem
        {
            private string _name;
            private LogicTimeDefinitions.TemplateDefinitions.GatterTypes _type;

            public GatterTypeComboBoxItem(string visibleName, LogicTimeDefinitions.TemplateDefinitions.GatterTypes type)
            {
                _type = type;
                _name = visibleName;
            }

            public override string ToString()
            {
                return _name;
            }

            public string VisibleName { get { return _name; } }
            public LogicTimeDefinitions.TemplateDefinitions.GatterTypes GatterType { get { return _type; } }
        }
    }
}
