/*
 * A modal dialog that edits one element's input parameter: object type, subtype, and a boot mode
 * plus an initial value for both hot and cold boot. Start wraps the element in a fresh
 * InputParameterController, fills the controls from it, then shows the dialog. Edits go into that
 * controller as they happen, but only OK_Click calls Commit. Hot and cold values follow the same
 * path: each event passes a Change kind to UpdateHotValueControls or UpdateColdValueControls,
 * which read or lay out the three value controls through ValueComparerController. The dialog's
 * last position is kept in a static field and shared by every instance.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LSGLLogicInterfaces;
using LogicTimeDefinitions;

using ApplicationController;
using MelriVel;

namespace VallaVel
{
	public class InputParameterEditor : System.Windows.Forms.Form , IParameterEditor
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Label ObjectTypeLabel;
		private System.Windows.Forms.ComboBox ObjectTypeCombo;
		private System.Windows.Forms.Label InitialTypeHotBootLabel;
		private System.Windows.Forms.ComboBox InitialTypeHotBootCombo;
		private System.Windows.Forms.Label InitialValueHotBootLabel;
		public System.Windows.Forms.Label InitialTypeColdBootLabel;
		private System.Windows.Forms.ComboBox InitialTypeColdBootCombo;
		private System.Windows.Forms.Label InitialValueColdBoot;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label SubtypeLabel;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ComboBox SubtypeCombo;
		private System.Windows.Forms.NumericUpDown numericUpDownInitialHot;
		private System.Windows.Forms.NumericUpDown numericUpDownInitialCold;
		private InputParameterController _context;
		private System.Windows.Forms.NumericUpDown numericUpDownHotFloat;
		private System.Windows.Forms.ComboBox comboBoxExponentHot;
		private System.Windows.Forms.Label labelExponentHot;
		private System.Windows.Forms.NumericUpDown numericUpDownColdFloat;
		private System.Windows.Forms.ComboBox comboBoxExponentCold;
		private System.Windows.Forms.Label labelExponentCold;
		System.Resources.ResourceManager _resources = new System.Resources.ResourceManager(typeof(InputParameterEditor));
		
		/// <summary>
		/// True while UpdateFromContext fills the controls, so the SelectedIndexChanged handlers
		/// skip its programmatic selections instead of writing them back into the controller.
		/// </summary>
		private bool _isInInitialization = false;


		public InputParameterEditor()
		{
			InitializeComponent();

			// Runs after InitializeComponent, so it replaces the help namespace the designer
			// loaded from resources.
			helpProvider1.HelpNamespace = global::MelriVel.Path.CompletePathToHelpFile;
		}

		public DialogResult Start( Point initialPosition, IElement element, GraphicLayoutController controller)
		{
			DialogResult = DialogResult.OK;

			// Each call builds a new controller, so nothing carries over from an earlier element
			// except s_lastPosition.
			_context = new InputParameterController( element);
			UpdateFromContext();

			// The Load handler replaces this position with the remembered one once any instance of
			// the dialog has closed.
			Location = initialPosition;

			return ShowDialog();
		}

		private void UpdateFromContext()
		{
			// The finally block clears the flag even if filling throws, so the handlers are not
			// left muted for the rest of the dialog.
			_isInInitialization = true;
			try
			{
				ObjectTypeCombo.Items.Clear();
				foreach ( string type in CommunicationObjectController.ObjectTypes)
					ObjectTypeCombo.Items.Add( type);
				
				// Setting Text on a drop-down-list combo selects the matching item. The
				// SelectedIndexChanged this raises returns early because of the flag.
				ObjectTypeCombo.Text = _context.Type;
				ObjectTypeCombo.Enabled = ! _context.TypeIsFrozen;

				UpdateListOfValidSubtypes();

				InitialTypeHotBootCombo.Items.Clear();
				foreach ( string mode in ParameterDefinitions.LocalizedHotBootModes)
					InitialTypeHotBootCombo.Items.Add( mode);

				InitialTypeHotBootCombo.Text = _context.InitialTypeHotBoot;

				// Data lays out the value controls from the stored value instead of reading their
				// current contents back.
				UpdateHotValueControls( Change.Data);

				InitialTypeColdBootCombo.Items.Clear();
				foreach ( string mode in ParameterDefinitions.LocalizedColdBootModes)
					InitialTypeColdBootCombo.Items.Add( mode);

				InitialTypeColdBootCombo.Text = _context.InitialTypeColdBoot;

				UpdateColdValueControls( Change.Data);
			}
			finally
			{
				_isInInitialization = false;
			}

		}

		protected void UpdateListOfValidSubtypes()
		{
			SubtypeCombo.Items.Clear();
			foreach ( string subtype in _context.ValidSubtypes)
				SubtypeCombo.Items.Add( subtype);

			SubtypeCombo.Text = _context.Subtype;
			
			// With a single valid subtype, or a frozen type, the combo shows the subtype but
			// cannot be changed.
			SubtypeCombo.Enabled = SubtypeCombo.Items.Count > 1 && ! _context.TypeIsFrozen;
		}

		public string Description
		{
			get
			{
				return InputParameterController.Description;
			}
		}
		

		/// <summary>
		/// Disposes of resources used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InputParameterEditor));
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.ObjectTypeLabel = new System.Windows.Forms.Label();
			this.ObjectTypeCombo = new System.Windows.Forms.ComboBox();
			this.InitialTypeHotBootLabel = new System.Windows.Forms.Label();
			this.InitialTypeHotBootCombo = new System.Windows.Forms.ComboBox();
			this.InitialValueHotBootLabel = new System.Windows.Forms.Label();
			this.InitialTypeColdBootLabel = new System.Windows.Forms.Label();
			this.InitialTypeColdBootCombo = new System.Windows.Forms.ComboBox();
			this.InitialValueColdBoot = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelExponentCold = new System.Windows.Forms.Label();
			this.comboBoxExponentCold = new System.Windows.Forms.ComboBox();
			this.numericUpDownColdFloat = new System.Windows.Forms.NumericUpDown();
			this.labelExponentHot = new System.Windows.Forms.Label();
			this.comboBoxExponentHot = new System.Windows.Forms.ComboBox();
			this.numericUpDownHotFloat = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownInitialCold = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownInitialHot = new System.Windows.Forms.NumericUpDown();
			this.SubtypeCombo = new System.Windows.Forms.ComboBox();
			this.SubtypeLabel = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownColdFloat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHotFloat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitialCold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitialHot)).BeginInit();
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
			this.toolTip1.SetToolTip(this.Cancel, resources.GetString("Cancel.ToolTip"));
			this.Cancel.Visible = ((bool)(resources.GetObject("Cancel.Visible")));
			// 
			// ObjectTypeLabel
			// 
			this.ObjectTypeLabel.AccessibleDescription = resources.GetString("ObjectTypeLabel.AccessibleDescription");
			this.ObjectTypeLabel.AccessibleName = resources.GetString("ObjectTypeLabel.AccessibleName");
			this.ObjectTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ObjectTypeLabel.Anchor")));
			this.ObjectTypeLabel.AutoSize = ((bool)(resources.GetObject("ObjectTypeLabel.AutoSize")));
			this.ObjectTypeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ObjectTypeLabel.Dock")));
			this.ObjectTypeLabel.Enabled = ((bool)(resources.GetObject("ObjectTypeLabel.Enabled")));
			this.ObjectTypeLabel.Font = ((System.Drawing.Font)(resources.GetObject("ObjectTypeLabel.Font")));
			this.helpProvider1.SetHelpKeyword(this.ObjectTypeLabel, resources.GetString("ObjectTypeLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ObjectTypeLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ObjectTypeLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.ObjectTypeLabel, resources.GetString("ObjectTypeLabel.HelpString"));
			this.ObjectTypeLabel.Image = ((System.Drawing.Image)(resources.GetObject("ObjectTypeLabel.Image")));
			this.ObjectTypeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ObjectTypeLabel.ImageAlign")));
			this.ObjectTypeLabel.ImageIndex = ((int)(resources.GetObject("ObjectTypeLabel.ImageIndex")));
			this.ObjectTypeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ObjectTypeLabel.ImeMode")));
			this.ObjectTypeLabel.Location = ((System.Drawing.Point)(resources.GetObject("ObjectTypeLabel.Location")));
			this.ObjectTypeLabel.Name = "ObjectTypeLabel";
			this.ObjectTypeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ObjectTypeLabel.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.ObjectTypeLabel, ((bool)(resources.GetObject("ObjectTypeLabel.ShowHelp"))));
			this.ObjectTypeLabel.Size = ((System.Drawing.Size)(resources.GetObject("ObjectTypeLabel.Size")));
			this.ObjectTypeLabel.TabIndex = ((int)(resources.GetObject("ObjectTypeLabel.TabIndex")));
			this.ObjectTypeLabel.Text = resources.GetString("ObjectTypeLabel.Text");
			this.ObjectTypeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ObjectTypeLabel.TextAlign")));
			this.toolTip1.SetToolTip(this.ObjectTypeLabel, resources.GetString("ObjectTypeLabel.ToolTip"));
			this.ObjectTypeLabel.Visible = ((bool)(resources.GetObject("ObjectTypeLabel.Visible")));
			// 
			// ObjectTypeCombo
			// 
			this.ObjectTypeCombo.AccessibleDescription = resources.GetString("ObjectTypeCombo.AccessibleDescription");
			this.ObjectTypeCombo.AccessibleName = resources.GetString("ObjectTypeCombo.AccessibleName");
			this.ObjectTypeCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ObjectTypeCombo.Anchor")));
			this.ObjectTypeCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ObjectTypeCombo.BackgroundImage")));
			this.ObjectTypeCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ObjectTypeCombo.Dock")));
			this.ObjectTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ObjectTypeCombo.Enabled = ((bool)(resources.GetObject("ObjectTypeCombo.Enabled")));
			this.ObjectTypeCombo.Font = ((System.Drawing.Font)(resources.GetObject("ObjectTypeCombo.Font")));
			this.helpProvider1.SetHelpKeyword(this.ObjectTypeCombo, resources.GetString("ObjectTypeCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ObjectTypeCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ObjectTypeCombo.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.ObjectTypeCombo, resources.GetString("ObjectTypeCombo.HelpString"));
			this.ObjectTypeCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ObjectTypeCombo.ImeMode")));
			this.ObjectTypeCombo.IntegralHeight = ((bool)(resources.GetObject("ObjectTypeCombo.IntegralHeight")));
			this.ObjectTypeCombo.ItemHeight = ((int)(resources.GetObject("ObjectTypeCombo.ItemHeight")));
			this.ObjectTypeCombo.Location = ((System.Drawing.Point)(resources.GetObject("ObjectTypeCombo.Location")));
			this.ObjectTypeCombo.MaxDropDownItems = ((int)(resources.GetObject("ObjectTypeCombo.MaxDropDownItems")));
			this.ObjectTypeCombo.MaxLength = ((int)(resources.GetObject("ObjectTypeCombo.MaxLength")));
			this.ObjectTypeCombo.Name = "ObjectTypeCombo";
			this.ObjectTypeCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ObjectTypeCombo.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.ObjectTypeCombo, ((bool)(resources.GetObject("ObjectTypeCombo.ShowHelp"))));
			this.ObjectTypeCombo.Size = ((System.Drawing.Size)(resources.GetObject("ObjectTypeCombo.Size")));
			this.ObjectTypeCombo.TabIndex = ((int)(resources.GetObject("ObjectTypeCombo.TabIndex")));
			this.ObjectTypeCombo.Text = resources.GetString("ObjectTypeCombo.Text");
			this.toolTip1.SetToolTip(this.ObjectTypeCombo, resources.GetString("ObjectTypeCombo.ToolTip"));
			this.ObjectTypeCombo.Visible = ((bool)(resources.GetObject("ObjectTypeCombo.Visible")));
			this.ObjectTypeCombo.SelectedIndexChanged += new System.EventHandler(this.ObjectTypeCombo_SelectedIndexChanged);
			// 
			// InitialTypeHotBootLabel
			// 
			this.InitialTypeHotBootLabel.AccessibleDescription = resources.GetString("InitialTypeHotBootLabel.AccessibleDescription");
			this.InitialTypeHotBootLabel.AccessibleName = resources.GetString("InitialTypeHotBootLabel.AccessibleName");
			this.InitialTypeHotBootLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InitialTypeHotBootLabel.Anchor")));
			this.InitialTypeHotBootLabel.AutoSize = ((bool)(resources.GetObject("InitialTypeHotBootLabel.AutoSize")));
			this.InitialTypeHotBootLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InitialTypeHotBootLabel.Dock")));
			this.InitialTypeHotBootLabel.Enabled = ((bool)(resources.GetObject("InitialTypeHotBootLabel.Enabled")));
			this.InitialTypeHotBootLabel.Font = ((System.Drawing.Font)(resources.GetObject("InitialTypeHotBootLabel.Font")));
			this.helpProvider1.SetHelpKeyword(this.InitialTypeHotBootLabel, resources.GetString("InitialTypeHotBootLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.InitialTypeHotBootLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("InitialTypeHotBootLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.InitialTypeHotBootLabel, resources.GetString("InitialTypeHotBootLabel.HelpString"));
			this.InitialTypeHotBootLabel.Image = ((System.Drawing.Image)(resources.GetObject("InitialTypeHotBootLabel.Image")));
			this.InitialTypeHotBootLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialTypeHotBootLabel.ImageAlign")));
			this.InitialTypeHotBootLabel.ImageIndex = ((int)(resources.GetObject("InitialTypeHotBootLabel.ImageIndex")));
			this.InitialTypeHotBootLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InitialTypeHotBootLabel.ImeMode")));
			this.InitialTypeHotBootLabel.Location = ((System.Drawing.Point)(resources.GetObject("InitialTypeHotBootLabel.Location")));
			this.InitialTypeHotBootLabel.Name = "InitialTypeHotBootLabel";
			this.InitialTypeHotBootLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InitialTypeHotBootLabel.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.InitialTypeHotBootLabel, ((bool)(resources.GetObject("InitialTypeHotBootLabel.ShowHelp"))));
			this.InitialTypeHotBootLabel.Size = ((System.Drawing.Size)(resources.GetObject("InitialTypeHotBootLabel.Size")));
			this.InitialTypeHotBootLabel.TabIndex = ((int)(resources.GetObject("InitialTypeHotBootLabel.TabIndex")));
			this.InitialTypeHotBootLabel.Text = resources.GetString("InitialTypeHotBootLabel.Text");
			this.InitialTypeHotBootLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialTypeHotBootLabel.TextAlign")));
			this.toolTip1.SetToolTip(this.InitialTypeHotBootLabel, resources.GetString("InitialTypeHotBootLabel.ToolTip"));
			this.InitialTypeHotBootLabel.Visible = ((bool)(resources.GetObject("InitialTypeHotBootLabel.Visible")));
			// 
			// InitialTypeHotBootCombo
			// 
			this.InitialTypeHotBootCombo.AccessibleDescription = resources.GetString("InitialTypeHotBootCombo.AccessibleDescription");
			this.InitialTypeHotBootCombo.AccessibleName = resources.GetString("InitialTypeHotBootCombo.AccessibleName");
			this.InitialTypeHotBootCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InitialTypeHotBootCombo.Anchor")));
			this.InitialTypeHotBootCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InitialTypeHotBootCombo.BackgroundImage")));
			this.InitialTypeHotBootCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InitialTypeHotBootCombo.Dock")));
			this.InitialTypeHotBootCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InitialTypeHotBootCombo.Enabled = ((bool)(resources.GetObject("InitialTypeHotBootCombo.Enabled")));
			this.InitialTypeHotBootCombo.Font = ((System.Drawing.Font)(resources.GetObject("InitialTypeHotBootCombo.Font")));
			this.helpProvider1.SetHelpKeyword(this.InitialTypeHotBootCombo, resources.GetString("InitialTypeHotBootCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.InitialTypeHotBootCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("InitialTypeHotBootCombo.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.InitialTypeHotBootCombo, resources.GetString("InitialTypeHotBootCombo.HelpString"));
			this.InitialTypeHotBootCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InitialTypeHotBootCombo.ImeMode")));
			this.InitialTypeHotBootCombo.IntegralHeight = ((bool)(resources.GetObject("InitialTypeHotBootCombo.IntegralHeight")));
			this.InitialTypeHotBootCombo.ItemHeight = ((int)(resources.GetObject("InitialTypeHotBootCombo.ItemHeight")));
			this.InitialTypeHotBootCombo.Location = ((System.Drawing.Point)(resources.GetObject("InitialTypeHotBootCombo.Location")));
			this.InitialTypeHotBootCombo.MaxDropDownItems = ((int)(resources.GetObject("InitialTypeHotBootCombo.MaxDropDownItems")));
			this.InitialTypeHotBootCombo.MaxLength = ((int)(resources.GetObject("InitialTypeHotBootCombo.MaxLength")));
			this.InitialTypeHotBootCombo.Name = "InitialTypeHotBootCombo";
			this.InitialTypeHotBootCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InitialTypeHotBootCombo.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.InitialTypeHotBootCombo, ((bool)(resources.GetObject("InitialTypeHotBootCombo.ShowHelp"))));
			this.InitialTypeHotBootCombo.Size = ((System.Drawing.Size)(resources.GetObject("InitialTypeHotBootCombo.Size")));
			this.InitialTypeHotBootCombo.TabIndex = ((int)(resources.GetObject("InitialTypeHotBootCombo.TabIndex")));
			this.InitialTypeHotBootCombo.Text = resources.GetString("InitialTypeHotBootCombo.Text");
			this.toolTip1.SetToolTip(this.InitialTypeHotBootCombo, resources.GetString("InitialTypeHotBootCombo.ToolTip"));
			this.InitialTypeHotBootCombo.Visible = ((bool)(resources.GetObject("InitialTypeHotBootCombo.Visible")));
			this.InitialTypeHotBootCombo.SelectedIndexChanged += new System.EventHandler(this.InitialTypeHotBootCombo_SelectedIndexChanged);
			// 
			// InitialValueHotBootLabel
			// 
			this.InitialValueHotBootLabel.AccessibleDescription = resources.GetString("InitialValueHotBootLabel.AccessibleDescription");
			this.InitialValueHotBootLabel.AccessibleName = resources.GetString("InitialValueHotBootLabel.AccessibleName");
			this.InitialValueHotBootLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InitialValueHotBootLabel.Anchor")));
			this.InitialValueHotBootLabel.AutoSize = ((bool)(resources.GetObject("InitialValueHotBootLabel.AutoSize")));
			this.InitialValueHotBootLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InitialValueHotBootLabel.Dock")));
			this.InitialValueHotBootLabel.Enabled = ((bool)(resources.GetObject("InitialValueHotBootLabel.Enabled")));
			this.InitialValueHotBootLabel.Font = ((System.Drawing.Font)(resources.GetObject("InitialValueHotBootLabel.Font")));
			this.helpProvider1.SetHelpKeyword(this.InitialValueHotBootLabel, resources.GetString("InitialValueHotBootLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.InitialValueHotBootLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("InitialValueHotBootLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.InitialValueHotBootLabel, resources.GetString("InitialValueHotBootLabel.HelpString"));
			this.InitialValueHotBootLabel.Image = ((System.Drawing.Image)(resources.GetObject("InitialValueHotBootLabel.Image")));
			this.InitialValueHotBootLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialValueHotBootLabel.ImageAlign")));
			this.InitialValueHotBootLabel.ImageIndex = ((int)(resources.GetObject("InitialValueHotBootLabel.ImageIndex")));
			this.InitialValueHotBootLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InitialValueHotBootLabel.ImeMode")));
			this.InitialValueHotBootLabel.Location = ((System.Drawing.Point)(resources.GetObject("InitialValueHotBootLabel.Location")));
			this.InitialValueHotBootLabel.Name = "InitialValueHotBootLabel";
			this.InitialValueHotBootLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InitialValueHotBootLabel.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.InitialValueHotBootLabel, ((bool)(resources.GetObject("InitialValueHotBootLabel.ShowHelp"))));
			this.InitialValueHotBootLabel.Size = ((System.Drawing.Size)(resources.GetObject("InitialValueHotBootLabel.Size")));
			this.InitialValueHotBootLabel.TabIndex = ((int)(resources.GetObject("InitialValueHotBootLabel.TabIndex")));
			this.InitialValueHotBootLabel.Text = resources.GetString("InitialValueHotBootLabel.Text");
			this.InitialValueHotBootLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialValueHotBootLabel.TextAlign")));
			this.toolTip1.SetToolTip(this.InitialValueHotBootLabel, resources.GetString("InitialValueHotBootLabel.ToolTip"));
			this.InitialValueHotBootLabel.Visible = ((bool)(resources.GetObject("InitialValueHotBootLabel.Visible")));
			// 
			// InitialTypeColdBootLabel
			// 
			this.InitialTypeColdBootLabel.AccessibleDescription = resources.GetString("InitialTypeColdBootLabel.AccessibleDescription");
			this.InitialTypeColdBootLabel.AccessibleName = resources.GetString("InitialTypeColdBootLabel.AccessibleName");
			this.InitialTypeColdBootLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InitialTypeColdBootLabel.Anchor")));
			this.InitialTypeColdBootLabel.AutoSize = ((bool)(resources.GetObject("InitialTypeColdBootLabel.AutoSize")));
			this.InitialTypeColdBootLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InitialTypeColdBootLabel.Dock")));
			this.InitialTypeColdBootLabel.Enabled = ((bool)(resources.GetObject("InitialTypeColdBootLabel.Enabled")));
			this.InitialTypeColdBootLabel.Font = ((System.Drawing.Font)(resources.GetObject("InitialTypeColdBootLabel.Font")));
			this.helpProvider1.SetHelpKeyword(this.InitialTypeColdBootLabel, resources.GetString("InitialTypeColdBootLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.InitialTypeColdBootLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("InitialTypeColdBootLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.InitialTypeColdBootLabel, resources.GetString("InitialTypeColdBootLabel.HelpString"));
			this.InitialTypeColdBootLabel.Image = ((System.Drawing.Image)(resources.GetObject("InitialTypeColdBootLabel.Image")));
			this.InitialTypeColdBootLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialTypeColdBootLabel.ImageAlign")));
			this.InitialTypeColdBootLabel.ImageIndex = ((int)(resources.GetObject("InitialTypeColdBootLabel.ImageIndex")));
			this.InitialTypeColdBootLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InitialTypeColdBootLabel.ImeMode")));
			this.InitialTypeColdBootLabel.Location = ((System.Drawing.Point)(resources.GetObject("InitialTypeColdBootLabel.Location")));
			this.InitialTypeColdBootLabel.Name = "InitialTypeColdBootLabel";
			this.InitialTypeColdBootLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InitialTypeColdBootLabel.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.InitialTypeColdBootLabel, ((bool)(resources.GetObject("InitialTypeColdBootLabel.ShowHelp"))));
			this.InitialTypeColdBootLabel.Size = ((System.Drawing.Size)(resources.GetObject("InitialTypeColdBootLabel.Size")));
			this.InitialTypeColdBootLabel.TabIndex = ((int)(resources.GetObject("InitialTypeColdBootLabel.TabIndex")));
			this.InitialTypeColdBootLabel.Text = resources.GetString("InitialTypeColdBootLabel.Text");
			this.InitialTypeColdBootLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialTypeColdBootLabel.TextAlign")));
			this.toolTip1.SetToolTip(this.InitialTypeColdBootLabel, resources.GetString("InitialTypeColdBootLabel.ToolTip"));
			this.InitialTypeColdBootLabel.Visible = ((bool)(resources.GetObject("InitialTypeColdBootLabel.Visible")));
			// 
			// InitialTypeColdBootCombo
			// 
			this.InitialTypeColdBootCombo.AccessibleDescription = resources.GetString("InitialTypeColdBootCombo.AccessibleDescription");
			this.InitialTypeColdBootCombo.AccessibleName = resources.GetString("InitialTypeColdBootCombo.AccessibleName");
			this.InitialTypeColdBootCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InitialTypeColdBootCombo.Anchor")));
			this.InitialTypeColdBootCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InitialTypeColdBootCombo.BackgroundImage")));
			this.InitialTypeColdBootCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InitialTypeColdBootCombo.Dock")));
			this.InitialTypeColdBootCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InitialTypeColdBootCombo.Enabled = ((bool)(resources.GetObject("InitialTypeColdBootCombo.Enabled")));
			this.InitialTypeColdBootCombo.Font = ((System.Drawing.Font)(resources.GetObject("InitialTypeColdBootCombo.Font")));
			this.helpProvider1.SetHelpKeyword(this.InitialTypeColdBootCombo, resources.GetString("InitialTypeColdBootCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.InitialTypeColdBootCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("InitialTypeColdBootCombo.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.InitialTypeColdBootCombo, resources.GetString("InitialTypeColdBootCombo.HelpString"));
			this.InitialTypeColdBootCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InitialTypeColdBootCombo.ImeMode")));
			this.InitialTypeColdBootCombo.IntegralHeight = ((bool)(resources.GetObject("InitialTypeColdBootCombo.IntegralHeight")));
			this.InitialTypeColdBootCombo.ItemHeight = ((int)(resources.GetObject("InitialTypeColdBootCombo.ItemHeight")));
			this.InitialTypeColdBootCombo.Location = ((System.Drawing.Point)(resources.GetObject("InitialTypeColdBootCombo.Location")));
			this.InitialTypeColdBootCombo.MaxDropDownItems = ((int)(resources.GetObject("InitialTypeColdBootCombo.MaxDropDownItems")));
			this.InitialTypeColdBootCombo.MaxLength = ((int)(resources.GetObject("InitialTypeColdBootCombo.MaxLength")));
			this.InitialTypeColdBootCombo.Name = "InitialTypeColdBootCombo";
			this.InitialTypeColdBootCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InitialTypeColdBootCombo.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.InitialTypeColdBootCombo, ((bool)(resources.GetObject("InitialTypeColdBootCombo.ShowHelp"))));
			this.InitialTypeColdBootCombo.Size = ((System.Drawing.Size)(resources.GetObject("InitialTypeColdBootCombo.Size")));
			this.InitialTypeColdBootCombo.TabIndex = ((int)(resources.GetObject("InitialTypeColdBootCombo.TabIndex")));
			this.InitialTypeColdBootCombo.Text = resources.GetString("InitialTypeColdBootCombo.Text");
			this.toolTip1.SetToolTip(this.InitialTypeColdBootCombo, resources.GetString("InitialTypeColdBootCombo.ToolTip"));
			this.InitialTypeColdBootCombo.Visible = ((bool)(resources.GetObject("InitialTypeColdBootCombo.Visible")));
			this.InitialTypeColdBootCombo.SelectedIndexChanged += new System.EventHandler(this.InitialTypeColdBootCombo_SelectedIndexChanged);
			// 
			// InitialValueColdBoot
			// 
			this.InitialValueColdBoot.AccessibleDescription = resources.GetString("InitialValueColdBoot.AccessibleDescription");
			this.InitialValueColdBoot.AccessibleName = resources.GetString("InitialValueColdBoot.AccessibleName");
			this.InitialValueColdBoot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InitialValueColdBoot.Anchor")));
			this.InitialValueColdBoot.AutoSize = ((bool)(resources.GetObject("InitialValueColdBoot.AutoSize")));
			this.InitialValueColdBoot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InitialValueColdBoot.Dock")));
			this.InitialValueColdBoot.Enabled = ((bool)(resources.GetObject("InitialValueColdBoot.Enabled")));
			this.InitialValueColdBoot.Font = ((System.Drawing.Font)(resources.GetObject("InitialValueColdBoot.Font")));
			this.helpProvider1.SetHelpKeyword(this.InitialValueColdBoot, resources.GetString("InitialValueColdBoot.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.InitialValueColdBoot, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("InitialValueColdBoot.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.InitialValueColdBoot, resources.GetString("InitialValueColdBoot.HelpString"));
			this.InitialValueColdBoot.Image = ((System.Drawing.Image)(resources.GetObject("InitialValueColdBoot.Image")));
			this.InitialValueColdBoot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialValueColdBoot.ImageAlign")));
			this.InitialValueColdBoot.ImageIndex = ((int)(resources.GetObject("InitialValueColdBoot.ImageIndex")));
			this.InitialValueColdBoot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InitialValueColdBoot.ImeMode")));
			this.InitialValueColdBoot.Location = ((System.Drawing.Point)(resources.GetObject("InitialValueColdBoot.Location")));
			this.InitialValueColdBoot.Name = "InitialValueColdBoot";
			this.InitialValueColdBoot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InitialValueColdBoot.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.InitialValueColdBoot, ((bool)(resources.GetObject("InitialValueColdBoot.ShowHelp"))));
			this.InitialValueColdBoot.Size = ((System.Drawing.Size)(resources.GetObject("InitialValueColdBoot.Size")));
			this.InitialValueColdBoot.TabIndex = ((int)(resources.GetObject("InitialValueColdBoot.TabIndex")));
			this.InitialValueColdBoot.Text = resources.GetString("InitialValueColdBoot.Text");
			this.InitialValueColdBoot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialValueColdBoot.TextAlign")));
			this.toolTip1.SetToolTip(this.InitialValueColdBoot, resources.GetString("InitialValueColdBoot.ToolTip"));
			this.InitialValueColdBoot.Visible = ((bool)(resources.GetObject("InitialValueColdBoot.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.labelExponentCold);
			this.groupBox1.Controls.Add(this.comboBoxExponentCold);
			this.groupBox1.Controls.Add(this.numericUpDownColdFloat);
			this.groupBox1.Controls.Add(this.labelExponentHot);
			this.groupBox1.Controls.Add(this.comboBoxExponentHot);
			this.groupBox1.Controls.Add(this.numericUpDownHotFloat);
			this.groupBox1.Controls.Add(this.numericUpDownInitialCold);
			this.groupBox1.Controls.Add(this.numericUpDownInitialHot);
			this.groupBox1.Controls.Add(this.SubtypeCombo);
			this.groupBox1.Controls.Add(this.SubtypeLabel);
			this.groupBox1.Controls.Add(this.InitialValueColdBoot);
			this.groupBox1.Controls.Add(this.InitialTypeColdBootCombo);
			this.groupBox1.Controls.Add(this.InitialTypeColdBootLabel);
			this.groupBox1.Controls.Add(this.InitialValueHotBootLabel);
			this.groupBox1.Controls.Add(this.InitialTypeHotBootCombo);
			this.groupBox1.Controls.Add(this.InitialTypeHotBootLabel);
			this.groupBox1.Controls.Add(this.ObjectTypeCombo);
			this.groupBox1.Controls.Add(this.ObjectTypeLabel);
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
			// labelExponentCold
			// 
			this.labelExponentCold.AccessibleDescription = resources.GetString("labelExponentCold.AccessibleDescription");
			this.labelExponentCold.AccessibleName = resources.GetString("labelExponentCold.AccessibleName");
			this.labelExponentCold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelExponentCold.Anchor")));
			this.labelExponentCold.AutoSize = ((bool)(resources.GetObject("labelExponentCold.AutoSize")));
			this.labelExponentCold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelExponentCold.Dock")));
			this.labelExponentCold.Enabled = ((bool)(resources.GetObject("labelExponentCold.Enabled")));
			this.labelExponentCold.Font = ((System.Drawing.Font)(resources.GetObject("labelExponentCold.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelExponentCold, resources.GetString("labelExponentCold.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelExponentCold, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelExponentCold.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelExponentCold, resources.GetString("labelExponentCold.HelpString"));
			this.labelExponentCold.Image = ((System.Drawing.Image)(resources.GetObject("labelExponentCold.Image")));
			this.labelExponentCold.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelExponentCold.ImageAlign")));
			this.labelExponentCold.ImageIndex = ((int)(resources.GetObject("labelExponentCold.ImageIndex")));
			this.labelExponentCold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelExponentCold.ImeMode")));
			this.labelExponentCold.Location = ((System.Drawing.Point)(resources.GetObject("labelExponentCold.Location")));
			this.labelExponentCold.Name = "labelExponentCold";
			this.labelExponentCold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelExponentCold.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelExponentCold, ((bool)(resources.GetObject("labelExponentCold.ShowHelp"))));
			this.labelExponentCold.Size = ((System.Drawing.Size)(resources.GetObject("labelExponentCold.Size")));
			this.labelExponentCold.TabIndex = ((int)(resources.GetObject("labelExponentCold.TabIndex")));
			this.labelExponentCold.Text = resources.GetString("labelExponentCold.Text");
			this.labelExponentCold.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelExponentCold.TextAlign")));
			this.toolTip1.SetToolTip(this.labelExponentCold, resources.GetString("labelExponentCold.ToolTip"));
			this.labelExponentCold.Visible = ((bool)(resources.GetObject("labelExponentCold.Visible")));
			// 
			// comboBoxExponentCold
			// 
			this.comboBoxExponentCold.AccessibleDescription = resources.GetString("comboBoxExponentCold.AccessibleDescription");
			this.comboBoxExponentCold.AccessibleName = resources.GetString("comboBoxExponentCold.AccessibleName");
			this.comboBoxExponentCold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxExponentCold.Anchor")));
			this.comboBoxExponentCold.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxExponentCold.BackgroundImage")));
			this.comboBoxExponentCold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxExponentCold.Dock")));
			this.comboBoxExponentCold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExponentCold.Enabled = ((bool)(resources.GetObject("comboBoxExponentCold.Enabled")));
			this.comboBoxExponentCold.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxExponentCold.Font")));
			this.helpProvider1.SetHelpKeyword(this.comboBoxExponentCold, resources.GetString("comboBoxExponentCold.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.comboBoxExponentCold, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxExponentCold.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.comboBoxExponentCold, resources.GetString("comboBoxExponentCold.HelpString"));
			this.comboBoxExponentCold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxExponentCold.ImeMode")));
			this.comboBoxExponentCold.IntegralHeight = ((bool)(resources.GetObject("comboBoxExponentCold.IntegralHeight")));
			this.comboBoxExponentCold.ItemHeight = ((int)(resources.GetObject("comboBoxExponentCold.ItemHeight")));
			this.comboBoxExponentCold.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxExponentCold.Location")));
			this.comboBoxExponentCold.MaxDropDownItems = ((int)(resources.GetObject("comboBoxExponentCold.MaxDropDownItems")));
			this.comboBoxExponentCold.MaxLength = ((int)(resources.GetObject("comboBoxExponentCold.MaxLength")));
			this.comboBoxExponentCold.Name = "comboBoxExponentCold";
			this.comboBoxExponentCold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxExponentCold.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.comboBoxExponentCold, ((bool)(resources.GetObject("comboBoxExponentCold.ShowHelp"))));
			this.comboBoxExponentCold.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxExponentCold.Size")));
			this.comboBoxExponentCold.TabIndex = ((int)(resources.GetObject("comboBoxExponentCold.TabIndex")));
			this.comboBoxExponentCold.Text = resources.GetString("comboBoxExponentCold.Text");
			this.toolTip1.SetToolTip(this.comboBoxExponentCold, resources.GetString("comboBoxExponentCold.ToolTip"));
			this.comboBoxExponentCold.Visible = ((bool)(resources.GetObject("comboBoxExponentCold.Visible")));
			this.comboBoxExponentCold.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxExponentCold_Validating);
			this.comboBoxExponentCold.SelectedIndexChanged += new System.EventHandler(this.comboBoxExponentCold_SelectedIndexChanged);
			// 
			// numericUpDownColdFloat
			// 
			this.numericUpDownColdFloat.AccessibleDescription = resources.GetString("numericUpDownColdFloat.AccessibleDescription");
			this.numericUpDownColdFloat.AccessibleName = resources.GetString("numericUpDownColdFloat.AccessibleName");
			this.numericUpDownColdFloat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownColdFloat.Anchor")));
			this.numericUpDownColdFloat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownColdFloat.Dock")));
			this.numericUpDownColdFloat.Enabled = ((bool)(resources.GetObject("numericUpDownColdFloat.Enabled")));
			this.numericUpDownColdFloat.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownColdFloat.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownColdFloat, resources.GetString("numericUpDownColdFloat.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownColdFloat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownColdFloat.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownColdFloat, resources.GetString("numericUpDownColdFloat.HelpString"));
			this.numericUpDownColdFloat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownColdFloat.ImeMode")));
			this.numericUpDownColdFloat.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownColdFloat.Location")));
			this.numericUpDownColdFloat.Name = "numericUpDownColdFloat";
			this.numericUpDownColdFloat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownColdFloat.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownColdFloat, ((bool)(resources.GetObject("numericUpDownColdFloat.ShowHelp"))));
			this.numericUpDownColdFloat.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownColdFloat.Size")));
			this.numericUpDownColdFloat.TabIndex = ((int)(resources.GetObject("numericUpDownColdFloat.TabIndex")));
			this.numericUpDownColdFloat.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownColdFloat.TextAlign")));
			this.numericUpDownColdFloat.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownColdFloat.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numericUpDownColdFloat, resources.GetString("numericUpDownColdFloat.ToolTip"));
			this.numericUpDownColdFloat.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownColdFloat.UpDownAlign")));
			this.numericUpDownColdFloat.Visible = ((bool)(resources.GetObject("numericUpDownColdFloat.Visible")));
			this.numericUpDownColdFloat.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownColdFloat_Validating);
			// 
			// labelExponentHot
			// 
			this.labelExponentHot.AccessibleDescription = resources.GetString("labelExponentHot.AccessibleDescription");
			this.labelExponentHot.AccessibleName = resources.GetString("labelExponentHot.AccessibleName");
			this.labelExponentHot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelExponentHot.Anchor")));
			this.labelExponentHot.AutoSize = ((bool)(resources.GetObject("labelExponentHot.AutoSize")));
			this.labelExponentHot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelExponentHot.Dock")));
			this.labelExponentHot.Enabled = ((bool)(resources.GetObject("labelExponentHot.Enabled")));
			this.labelExponentHot.Font = ((System.Drawing.Font)(resources.GetObject("labelExponentHot.Font")));
			this.helpProvider1.SetHelpKeyword(this.labelExponentHot, resources.GetString("labelExponentHot.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.labelExponentHot, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelExponentHot.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.labelExponentHot, resources.GetString("labelExponentHot.HelpString"));
			this.labelExponentHot.Image = ((System.Drawing.Image)(resources.GetObject("labelExponentHot.Image")));
			this.labelExponentHot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelExponentHot.ImageAlign")));
			this.labelExponentHot.ImageIndex = ((int)(resources.GetObject("labelExponentHot.ImageIndex")));
			this.labelExponentHot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelExponentHot.ImeMode")));
			this.labelExponentHot.Location = ((System.Drawing.Point)(resources.GetObject("labelExponentHot.Location")));
			this.labelExponentHot.Name = "labelExponentHot";
			this.labelExponentHot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelExponentHot.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.labelExponentHot, ((bool)(resources.GetObject("labelExponentHot.ShowHelp"))));
			this.labelExponentHot.Size = ((System.Drawing.Size)(resources.GetObject("labelExponentHot.Size")));
			this.labelExponentHot.TabIndex = ((int)(resources.GetObject("labelExponentHot.TabIndex")));
			this.labelExponentHot.Text = resources.GetString("labelExponentHot.Text");
			this.labelExponentHot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelExponentHot.TextAlign")));
			this.toolTip1.SetToolTip(this.labelExponentHot, resources.GetString("labelExponentHot.ToolTip"));
			this.labelExponentHot.Visible = ((bool)(resources.GetObject("labelExponentHot.Visible")));
			// 
			// comboBoxExponentHot
			// 
			this.comboBoxExponentHot.AccessibleDescription = resources.GetString("comboBoxExponentHot.AccessibleDescription");
			this.comboBoxExponentHot.AccessibleName = resources.GetString("comboBoxExponentHot.AccessibleName");
			this.comboBoxExponentHot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBoxExponentHot.Anchor")));
			this.comboBoxExponentHot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBoxExponentHot.BackgroundImage")));
			this.comboBoxExponentHot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBoxExponentHot.Dock")));
			this.comboBoxExponentHot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExponentHot.Enabled = ((bool)(resources.GetObject("comboBoxExponentHot.Enabled")));
			this.comboBoxExponentHot.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxExponentHot.Font")));
			this.helpProvider1.SetHelpKeyword(this.comboBoxExponentHot, resources.GetString("comboBoxExponentHot.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.comboBoxExponentHot, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("comboBoxExponentHot.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.comboBoxExponentHot, resources.GetString("comboBoxExponentHot.HelpString"));
			this.comboBoxExponentHot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBoxExponentHot.ImeMode")));
			this.comboBoxExponentHot.IntegralHeight = ((bool)(resources.GetObject("comboBoxExponentHot.IntegralHeight")));
			this.comboBoxExponentHot.ItemHeight = ((int)(resources.GetObject("comboBoxExponentHot.ItemHeight")));
			this.comboBoxExponentHot.Location = ((System.Drawing.Point)(resources.GetObject("comboBoxExponentHot.Location")));
			this.comboBoxExponentHot.MaxDropDownItems = ((int)(resources.GetObject("comboBoxExponentHot.MaxDropDownItems")));
			this.comboBoxExponentHot.MaxLength = ((int)(resources.GetObject("comboBoxExponentHot.MaxLength")));
			this.comboBoxExponentHot.Name = "comboBoxExponentHot";
			this.comboBoxExponentHot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBoxExponentHot.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.comboBoxExponentHot, ((bool)(resources.GetObject("comboBoxExponentHot.ShowHelp"))));
			this.comboBoxExponentHot.Size = ((System.Drawing.Size)(resources.GetObject("comboBoxExponentHot.Size")));
			this.comboBoxExponentHot.TabIndex = ((int)(resources.GetObject("comboBoxExponentHot.TabIndex")));
			this.comboBoxExponentHot.Text = resources.GetString("comboBoxExponentHot.Text");
			this.toolTip1.SetToolTip(this.comboBoxExponentHot, resources.GetString("comboBoxExponentHot.ToolTip"));
			this.comboBoxExponentHot.Visible = ((bool)(resources.GetObject("comboBoxExponentHot.Visible")));
			this.comboBoxExponentHot.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxExponentHot_Validating);
			this.comboBoxExponentHot.SelectedIndexChanged += new System.EventHandler(this.comboBoxExponentHot_SelectedIndexChanged);
			// 
			// numericUpDownHotFloat
			// 
			this.numericUpDownHotFloat.AccessibleDescription = resources.GetString("numericUpDownHotFloat.AccessibleDescription");
			this.numericUpDownHotFloat.AccessibleName = resources.GetString("numericUpDownHotFloat.AccessibleName");
			this.numericUpDownHotFloat.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownHotFloat.Anchor")));
			this.numericUpDownHotFloat.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownHotFloat.Dock")));
			this.numericUpDownHotFloat.Enabled = ((bool)(resources.GetObject("numericUpDownHotFloat.Enabled")));
			this.numericUpDownHotFloat.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownHotFloat.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownHotFloat, resources.GetString("numericUpDownHotFloat.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownHotFloat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownHotFloat.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownHotFloat, resources.GetString("numericUpDownHotFloat.HelpString"));
			this.numericUpDownHotFloat.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownHotFloat.ImeMode")));
			this.numericUpDownHotFloat.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownHotFloat.Location")));
			this.numericUpDownHotFloat.Name = "numericUpDownHotFloat";
			this.numericUpDownHotFloat.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownHotFloat.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownHotFloat, ((bool)(resources.GetObject("numericUpDownHotFloat.ShowHelp"))));
			this.numericUpDownHotFloat.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownHotFloat.Size")));
			this.numericUpDownHotFloat.TabIndex = ((int)(resources.GetObject("numericUpDownHotFloat.TabIndex")));
			this.numericUpDownHotFloat.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownHotFloat.TextAlign")));
			this.numericUpDownHotFloat.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownHotFloat.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numericUpDownHotFloat, resources.GetString("numericUpDownHotFloat.ToolTip"));
			this.numericUpDownHotFloat.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownHotFloat.UpDownAlign")));
			this.numericUpDownHotFloat.Visible = ((bool)(resources.GetObject("numericUpDownHotFloat.Visible")));
			this.numericUpDownHotFloat.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownHotFloat_Validating);
			// 
			// numericUpDownInitialCold
			// 
			this.numericUpDownInitialCold.AccessibleDescription = resources.GetString("numericUpDownInitialCold.AccessibleDescription");
			this.numericUpDownInitialCold.AccessibleName = resources.GetString("numericUpDownInitialCold.AccessibleName");
			this.numericUpDownInitialCold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownInitialCold.Anchor")));
			this.numericUpDownInitialCold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownInitialCold.Dock")));
			this.numericUpDownInitialCold.Enabled = ((bool)(resources.GetObject("numericUpDownInitialCold.Enabled")));
			this.numericUpDownInitialCold.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownInitialCold.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownInitialCold, resources.GetString("numericUpDownInitialCold.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownInitialCold, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownInitialCold.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownInitialCold, resources.GetString("numericUpDownInitialCold.HelpString"));
			this.numericUpDownInitialCold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownInitialCold.ImeMode")));
			this.numericUpDownInitialCold.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownInitialCold.Location")));
			this.numericUpDownInitialCold.Name = "numericUpDownInitialCold";
			this.numericUpDownInitialCold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownInitialCold.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownInitialCold, ((bool)(resources.GetObject("numericUpDownInitialCold.ShowHelp"))));
			this.numericUpDownInitialCold.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownInitialCold.Size")));
			this.numericUpDownInitialCold.TabIndex = ((int)(resources.GetObject("numericUpDownInitialCold.TabIndex")));
			this.numericUpDownInitialCold.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownInitialCold.TextAlign")));
			this.numericUpDownInitialCold.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownInitialCold.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numericUpDownInitialCold, resources.GetString("numericUpDownInitialCold.ToolTip"));
			this.numericUpDownInitialCold.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownInitialCold.UpDownAlign")));
			this.numericUpDownInitialCold.Visible = ((bool)(resources.GetObject("numericUpDownInitialCold.Visible")));
			this.numericUpDownInitialCold.Validated += new System.EventHandler(this.numericUpDownInitialCold_Validated);
			// 
			// numericUpDownInitialHot
			// 
			this.numericUpDownInitialHot.AccessibleDescription = resources.GetString("numericUpDownInitialHot.AccessibleDescription");
			this.numericUpDownInitialHot.AccessibleName = resources.GetString("numericUpDownInitialHot.AccessibleName");
			this.numericUpDownInitialHot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownInitialHot.Anchor")));
			this.numericUpDownInitialHot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownInitialHot.Dock")));
			this.numericUpDownInitialHot.Enabled = ((bool)(resources.GetObject("numericUpDownInitialHot.Enabled")));
			this.numericUpDownInitialHot.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownInitialHot.Font")));
			this.helpProvider1.SetHelpKeyword(this.numericUpDownInitialHot, resources.GetString("numericUpDownInitialHot.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.numericUpDownInitialHot, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numericUpDownInitialHot.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.numericUpDownInitialHot, resources.GetString("numericUpDownInitialHot.HelpString"));
			this.numericUpDownInitialHot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownInitialHot.ImeMode")));
			this.numericUpDownInitialHot.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownInitialHot.Location")));
			this.numericUpDownInitialHot.Name = "numericUpDownInitialHot";
			this.numericUpDownInitialHot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownInitialHot.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.numericUpDownInitialHot, ((bool)(resources.GetObject("numericUpDownInitialHot.ShowHelp"))));
			this.numericUpDownInitialHot.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownInitialHot.Size")));
			this.numericUpDownInitialHot.TabIndex = ((int)(resources.GetObject("numericUpDownInitialHot.TabIndex")));
			this.numericUpDownInitialHot.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownInitialHot.TextAlign")));
			this.numericUpDownInitialHot.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownInitialHot.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numericUpDownInitialHot, resources.GetString("numericUpDownInitialHot.ToolTip"));
			this.numericUpDownInitialHot.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownInitialHot.UpDownAlign")));
			this.numericUpDownInitialHot.Visible = ((bool)(resources.GetObject("numericUpDownInitialHot.Visible")));
			this.numericUpDownInitialHot.Validated += new System.EventHandler(this.numericUpDownInitialHot_Validated);
			// 
			// SubtypeCombo
			// 
			this.SubtypeCombo.AccessibleDescription = resources.GetString("SubtypeCombo.AccessibleDescription");
			this.SubtypeCombo.AccessibleName = resources.GetString("SubtypeCombo.AccessibleName");
			this.SubtypeCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SubtypeCombo.Anchor")));
			this.SubtypeCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SubtypeCombo.BackgroundImage")));
			this.SubtypeCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SubtypeCombo.Dock")));
			this.SubtypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SubtypeCombo.Enabled = ((bool)(resources.GetObject("SubtypeCombo.Enabled")));
			this.SubtypeCombo.Font = ((System.Drawing.Font)(resources.GetObject("SubtypeCombo.Font")));
			this.helpProvider1.SetHelpKeyword(this.SubtypeCombo, resources.GetString("SubtypeCombo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SubtypeCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SubtypeCombo.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.SubtypeCombo, resources.GetString("SubtypeCombo.HelpString"));
			this.SubtypeCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SubtypeCombo.ImeMode")));
			this.SubtypeCombo.IntegralHeight = ((bool)(resources.GetObject("SubtypeCombo.IntegralHeight")));
			this.SubtypeCombo.ItemHeight = ((int)(resources.GetObject("SubtypeCombo.ItemHeight")));
			this.SubtypeCombo.Location = ((System.Drawing.Point)(resources.GetObject("SubtypeCombo.Location")));
			this.SubtypeCombo.MaxDropDownItems = ((int)(resources.GetObject("SubtypeCombo.MaxDropDownItems")));
			this.SubtypeCombo.MaxLength = ((int)(resources.GetObject("SubtypeCombo.MaxLength")));
			this.SubtypeCombo.Name = "SubtypeCombo";
			this.SubtypeCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SubtypeCombo.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.SubtypeCombo, ((bool)(resources.GetObject("SubtypeCombo.ShowHelp"))));
			this.SubtypeCombo.Size = ((System.Drawing.Size)(resources.GetObject("SubtypeCombo.Size")));
			this.SubtypeCombo.TabIndex = ((int)(resources.GetObject("SubtypeCombo.TabIndex")));
			this.SubtypeCombo.Text = resources.GetString("SubtypeCombo.Text");
			this.toolTip1.SetToolTip(this.SubtypeCombo, resources.GetString("SubtypeCombo.ToolTip"));
			this.SubtypeCombo.Visible = ((bool)(resources.GetObject("SubtypeCombo.Visible")));
			this.SubtypeCombo.SelectedIndexChanged += new System.EventHandler(this.SubtypeCombo_SelectedIndexChanged);
			// 
			// SubtypeLabel
			// 
			this.SubtypeLabel.AccessibleDescription = resources.GetString("SubtypeLabel.AccessibleDescription");
			this.SubtypeLabel.AccessibleName = resources.GetString("SubtypeLabel.AccessibleName");
			this.SubtypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SubtypeLabel.Anchor")));
			this.SubtypeLabel.AutoSize = ((bool)(resources.GetObject("SubtypeLabel.AutoSize")));
			this.SubtypeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SubtypeLabel.Dock")));
			this.SubtypeLabel.Enabled = ((bool)(resources.GetObject("SubtypeLabel.Enabled")));
			this.SubtypeLabel.Font = ((System.Drawing.Font)(resources.GetObject("SubtypeLabel.Font")));
			this.helpProvider1.SetHelpKeyword(this.SubtypeLabel, resources.GetString("SubtypeLabel.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.SubtypeLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SubtypeLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.SubtypeLabel, resources.GetString("SubtypeLabel.HelpString"));
			this.SubtypeLabel.Image = ((System.Drawing.Image)(resources.GetObject("SubtypeLabel.Image")));
			this.SubtypeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SubtypeLabel.ImageAlign")));
			this.SubtypeLabel.ImageIndex = ((int)(resources.GetObject("SubtypeLabel.ImageIndex")));
			this.SubtypeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SubtypeLabel.ImeMode")));
			this.SubtypeLabel.Location = ((System.Drawing.Point)(resources.GetObject("SubtypeLabel.Location")));
			this.SubtypeLabel.Name = "SubtypeLabel";
			this.SubtypeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SubtypeLabel.RightToLeft")));
			this.helpProvider1.SetShowHelp(this.SubtypeLabel, ((bool)(resources.GetObject("SubtypeLabel.ShowHelp"))));
			this.SubtypeLabel.Size = ((System.Drawing.Size)(resources.GetObject("SubtypeLabel.Size")));
			this.SubtypeLabel.TabIndex = ((int)(resources.GetObject("SubtypeLabel.TabIndex")));
			this.SubtypeLabel.Text = resources.GetString("SubtypeLabel.Text");
			this.SubtypeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SubtypeLabel.TextAlign")));
			this.toolTip1.SetToolTip(this.SubtypeLabel, resources.GetString("SubtypeLabel.ToolTip"));
			this.SubtypeLabel.Visible = ((bool)(resources.GetObject("SubtypeLabel.Visible")));
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = resources.GetString("helpProvider1.HelpNamespace");
			// 
			// InputParameterEditor
			// 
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
			this.Controls.Add(this.Cancel);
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
			this.Name = "InputParameterEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Closing += new System.ComponentModel.CancelEventHandler(this.InputParameterEditor_Closing);
			this.Load += new System.EventHandler(this.InputParameterEditor_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownColdFloat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHotFloat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitialCold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitialHot)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Point.Empty means no instance has closed yet, so Load keeps the position Start set.
		/// </summary>
		private static Point s_lastPosition = Point.Empty;
		private void InputParameterEditor_Load(object sender, EventArgs e)
		{
			if ( s_lastPosition != Point.Empty)
				Location = s_lastPosition;
		}

		private void OK_Click(object sender, EventArgs e)
		{
			// Frozen values are not read from the controls, so the controller keeps what it
			// already holds for them.
			if ( ! _context.InitialColdBootValueIsFrozen)
				_context.InitialColdBootValue = ValueComparerController.GetValueFromControls( numericUpDownInitialCold, numericUpDownColdFloat, comboBoxExponentCold, _context.ObjectType);

			if ( ! _context.InitialHotBootValueIsFrozen)
				_context.InitialHotBootValue = ValueComparerController.GetValueFromControls( numericUpDownInitialHot, numericUpDownHotFloat, comboBoxExponentHot, _context.ObjectType);

			_context.Commit();

			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Mode stores only the boot-mode text. Exponent reads the controls and re-lays them out
		/// without rescaling. Value reads the controls and rescales. Data rescales from the stored
		/// value without reading the controls first.
		/// </summary>
		enum Change { Mode, Exponent, Value, Data};
		private void UpdateColdValueControls( Change chg)
		{
			if ( chg == Change.Mode)
				_context.InitialTypeColdBoot = InitialTypeColdBootCombo.Text;
			else
			{
				// Data skips this read because the controls may still show a value from a previous
				// type or element.
				if ( chg != Change.Data)
					_context.InitialColdBootValue = ValueComparerController.GetValueFromControls( numericUpDownInitialCold, numericUpDownColdFloat, comboBoxExponentCold, _context.ObjectType);

					
				// Passing null for the exponent combo and label keeps the exponent the user just
				// picked.
				if ( chg == Change.Exponent)
					ValueComparerController.AdjustControls( numericUpDownInitialCold, numericUpDownColdFloat, null, null, _context.ObjectType, _context.InitialColdBootValue);		// No rescaling at this point
				else	// Rescaling operation
				{
					ValueComparerController.AdjustControls( numericUpDownInitialCold, numericUpDownColdFloat, comboBoxExponentCold, labelExponentCold, _context.ObjectType, _context.InitialColdBootValue);
					if ( chg == Change.Data)
					{
						FloatableValue v = _context.InitialColdBootValue;
						// A zero value, such as the 0m set by ResetValues, sets the exponent combo
						// to auto. A nonzero value is read back so the stored value matches the
						// rescaled controls.
						if ( v.AsDecimal.Value == 0.0m)
							ValueComparerController.SelectAuto( comboBoxExponentCold, _context.InitialColdBootValue);
						else
							_context.InitialColdBootValue = ValueComparerController.GetValueFromControls( numericUpDownInitialCold, numericUpDownColdFloat, comboBoxExponentCold, _context.ObjectType);
					}
				}
			}

			// Recomputed on every call, so the three controls always follow the controller's
			// current freeze state for this value.
			bool enabled = ! _context.InitialColdBootValueIsFrozen;
			numericUpDownInitialCold.Enabled = enabled;
			numericUpDownColdFloat.Enabled = enabled;
			comboBoxExponentCold.Enabled = enabled;
		}
		
		/// <summary>
		/// Same steps as UpdateColdValueControls, applied to the hot-boot controls and value.
		/// </summary>
		private void UpdateHotValueControls( Change chg)
		{
			if ( chg == Change.Mode)
				_context.InitialTypeHotBoot = InitialTypeHotBootCombo.Text;
			else
			{
				if ( chg != Change.Data)
					_context.InitialHotBootValue = ValueComparerController.GetValueFromControls( numericUpDownInitialHot, numericUpDownHotFloat, comboBoxExponentHot, _context.ObjectType);

					
				if ( chg == Change.Exponent)
					ValueComparerController.AdjustControls( numericUpDownInitialHot, numericUpDownHotFloat, null, null, _context.ObjectType, _context.InitialHotBootValue);
				else
				{
					ValueComparerController.AdjustControls( numericUpDownInitialHot, numericUpDownHotFloat, comboBoxExponentHot, labelExponentHot, _context.ObjectType, _context.InitialHotBootValue);
					if ( chg == Change.Data)
					{
						FloatableValue v = _context.InitialHotBootValue;
						if ( v.AsDecimal.Value == 0.0m)
							ValueComparerController.SelectAuto( comboBoxExponentHot, _context.InitialHotBootValue);
						else
							_context.InitialHotBootValue = ValueComparerController.GetValueFromControls( numericUpDownInitialHot, numericUpDownHotFloat, comboBoxExponentHot, _context.ObjectType);
					}
				}

			}

			bool enabled = ! _context.InitialHotBootValueIsFrozen;
			numericUpDownInitialHot.Enabled = enabled;
			numericUpDownHotFloat.Enabled = enabled;
			comboBoxExponentHot.Enabled = enabled;
		}
		
		private void UpdateInitialValueControls()
		{
			UpdateColdValueControls( Change.Data);
			UpdateHotValueControls( Change.Data);
		}

		#region Events

		private void ObjectTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( _isInInitialization)
				return;
			
			// The type is stored first so that ValidSubtypes reflects it. The values are then
			// reset because they may not fit the new type.
			_context.Type = ObjectTypeCombo.Text;
			UpdateListOfValidSubtypes();
			ResetValues();
		}

		/// <summary>
		/// Both values drop to zero, so the Data pass in each update takes the zero branch and
		/// selects the auto exponent.
		/// </summary>
		private void ResetValues()
		{
			_context.InitialHotBootValue = FloatableValue.Create( 0m);
			UpdateHotValueControls( Change.Data);
			_context.InitialColdBootValue = FloatableValue.Create( 0m);
			UpdateColdValueControls( Change.Data);
		}

		private void SubtypeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( _isInInitialization)
				return;
			
			// A subtype change also discards both initial values.
			_context.Subtype = SubtypeCombo.Text;
			ResetValues(); 

		}

		/// <summary>
		/// Validated runs only after the control has accepted its input, so the controls are read
		/// and rescaled once focus has left.
		/// </summary>
		private void numericUpDownInitialHot_Validated(object sender, EventArgs e)
		{
			UpdateHotValueControls( Change.Value);
		}

		private void numericUpDownInitialCold_Validated(object sender, EventArgs e)
		{
			UpdateColdValueControls( Change.Value);
		}

		private void InitialTypeHotBootCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( _isInInitialization)
				return;

			// Mode only stores the boot-mode text. The value controls are left as they are apart
			// from the enabled state.
			UpdateHotValueControls( Change.Mode);

			if ( InitialTypeHotBootCombo.SelectedItem != null)
				toolTip1.SetToolTip( InitialTypeHotBootCombo, InitialTypeHotBootCombo.SelectedItem.ToString());
			
		}

		private void InitialTypeColdBootCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( _isInInitialization)
				return;

			UpdateColdValueControls( Change.Mode);

			if ( InitialTypeColdBootCombo.SelectedItem != null)
				toolTip1.SetToolTip( InitialTypeColdBootCombo, InitialTypeColdBootCombo.SelectedItem.ToString());
		}

		private void comboBoxExponentHot_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only a shown exponent combo is checked: Mono validates hidden controls too when the
			// form closes, and a hidden combo has no items.
			if ( comboBoxExponentHot.Visible && ! ValueComparerController.IsValidExponent( (ValueComparerController.ExponentComboBoxItem) comboBoxExponentHot.SelectedItem))
				e.Cancel = true;
		}

		private void comboBoxExponentCold_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( comboBoxExponentCold.Visible && ! ValueComparerController.IsValidExponent( (ValueComparerController.ExponentComboBoxItem) comboBoxExponentCold.SelectedItem))
				e.Cancel = true;
		}

		private void InputParameterEditor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs for OK, Cancel and the close box alike, so the next dialog opens where this one
			// was.
			s_lastPosition = Location;
		}


		/// <summary>
		/// An exception while reading or rescaling the value is shown to the user. Cancelling
		/// validation then keeps focus in the field until the input is accepted.
		/// </summary>
		private void numericUpDownHotFloat_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				UpdateHotValueControls( Change.Value);
				e.Cancel = false;
			}
			catch ( Exception exc)
			{
				MessageBox.Show( exc.Message);
				e.Cancel = true;
			}
		}

		private void numericUpDownColdFloat_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				UpdateColdValueControls( Change.Value);
				e.Cancel = false;
			}
			catch ( Exception exc)
			{
				MessageBox.Show( exc.Message);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// SelectedIndexChanged cannot be cancelled, so a failure here is only shown. The stored
		/// value stays as it was before the exponent change.
		/// </summary>
		private void comboBoxExponentHot_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( _isInInitialization)
				return;

			try
			{
				UpdateHotValueControls( Change.Exponent);
			}
			catch ( Exception exc)
			{
				MessageBox.Show( exc.Message);
			}
		}

		private void comboBoxExponentCold_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( _isInInitialization)
				return;

			try
			{
				UpdateColdValueControls( Change.Exponent);
			}
			catch ( Exception exc)
			{
				MessageBox.Show( exc.Message);
			}
		}
		#endregion
	}

}
