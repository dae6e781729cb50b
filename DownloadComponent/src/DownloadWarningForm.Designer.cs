using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using InteropDalralioDom;

using LSGLLogic;
using LSGLLogicInterfaces;

namespace DownloadComponent
{
	public class DownloadWarningForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonDetails;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelTimeout;
		private System.Windows.Forms.Label labelSecondsLeft;
		private System.Windows.Forms.GroupBox groupBoxDetails;
		private System.Windows.Forms.Label labelEtsProjectHeader;
		private System.Windows.Forms.Label labelDeviceTypeEtsProject;
		private System.Windows.Forms.Label labelDeviceTypeEtsProjectInfo;
		private System.Windows.Forms.Label labelApplicationNameEtsProjectInfo;
		private System.Windows.Forms.Label labelApplicationNameEtsProject;
		private System.Windows.Forms.Label labelDeviceTypeDeviceInfo;
		private System.Windows.Forms.Label labelDeviceTypeDevice;
		private System.Windows.Forms.Label labelDevice;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private static ResourceManager s_resources = new ResourceManager(typeof(ResourceHelper));
		private string _detailsButtonText;

		/// <summary>
		/// Contains version information of the device (from the device itself).
		/// </summary>
		private ApplicationProgramVersionInfo _infoDevice = null;

		/// <summary>
		/// Contains version information of the device (from ETS database).
		/// </summary>
		private ApplicationProgramVersionInfo _infoDatabase = null;
		private System.Windows.Forms.Label labelManufacturerEtsProjectInfo;
		private System.Windows.Forms.Label labelManufacturerEtsProject;
		private System.Windows.Forms.Label labelManufacturerDeviceInfo;
		private System.Windows.Forms.Label labelManufacturerDevice;

        public enum UserDecisions
        {
            Unknown    = 0,
            Cancel     = 1,
			ChangeToFullDownload = 2,
			DifferentDeviceType  = 3
        };
		private UserDecisions _userDecision = UserDecisions.Unknown;
		private void Continue()
		{
			switch (_caseNumber)
			{
				case 11:
				case 21:
					_userDecision = UserDecisions.Cancel;
					break;
				case 12:
				case 13:
				case 14:
				case 22:
				case 23:
				case 24:
				case 31:
					_userDecision = UserDecisions.ChangeToFullDownload;
					break;
				default:
					throw new NotSupportedException("should never come here");
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void Cancel()
		{
			_userDecision = UserDecisions.Cancel;
			DialogResult  = DialogResult.Cancel;
			Close();
		}
		private bool _isPartialDownload;
		private int  _caseNumber;
		private IDevice _theDevice;
		public UserDecisions UserDecision
		{
			get { return _userDecision; }
		}
		#region constructor and destructor

		public DownloadWarningForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_heightOfGroupBox  = groupBoxDetails.Height;
			_detailsButtonText = buttonDetails.Text;
			_secondsLeftTemplate = labelSecondsLeft.Text;
			
			CollapseFormForNoDetails();
			UpdateTimerTimeOutText();
		}

		#endregion

		#region collapse expand details

		private int _heightOfGroupBox = 100;
		private bool _isExpanded = true;

		private void CollapseFormForNoDetails()
		{
			_isExpanded = false;
			_heightOfGroupBox = groupBoxDetails        .Height;
			buttonDetails     .Text                    = _detailsButtonText + " >>";
			groupBoxDetails   .Visible                 = false;
			this.Size         = new Size(Width, Height - _heightOfGroupBox); // can't use +=
		}
		private void ExpandFormForDetails()
		{
			_isExpanded = true;
			buttonDetails  .Text      = "<< " + _detailsButtonText;
			groupBoxDetails.Visible   = true;
			this.Size                 = new Size(Width, Height + _heightOfGroupBox); 
		}
		#endregion

		public void InitialzeFromVersionInfos(IDevice device, ApplicationProgramVersionInfo infoDevice, ApplicationProgramVersionInfo infoDatabase, bool isPartialDownload)
		{
			_isPartialDownload = isPartialDownload;
			_theDevice         = device;
			_infoDatabase      = infoDatabase;
			_infoDevice        = infoDevice;
			
			InitializeDetails    ();
			InitializeCaseNumber ();
			InitializeFromDifferences();
		}
		/// <summary>
		/// Cleans up what has been created.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.Windows.Forms.Label   textBoxMessage;
		private HelpProvider helpProvider1;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadWarningForm));
            this.buttonDetails = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.labelSecondsLeft = new System.Windows.Forms.Label();
            this.groupBoxDetails = new System.Windows.Forms.GroupBox();
            this.labelManufacturerDeviceInfo = new System.Windows.Forms.Label();
            this.labelManufacturerDevice = new System.Windows.Forms.Label();
            this.labelManufacturerEtsProjectInfo = new System.Windows.Forms.Label();
            this.labelManufacturerEtsProject = new System.Windows.Forms.Label();
            this.labelDeviceTypeDeviceInfo = new System.Windows.Forms.Label();
            this.labelDeviceTypeDevice = new System.Windows.Forms.Label();
            this.labelDevice = new System.Windows.Forms.Label();
            this.labelApplicationNameEtsProjectInfo = new System.Windows.Forms.Label();
            this.labelApplicationNameEtsProject = new System.Windows.Forms.Label();
            this.labelDeviceTypeEtsProjectInfo = new System.Windows.Forms.Label();
            this.labelDeviceTypeEtsProject = new System.Windows.Forms.Label();
            this.labelEtsProjectHeader = new System.Windows.Forms.Label();
            this.textBoxMessage = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBoxDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonDetails
            // 
            resources.ApplyResources(this.buttonDetails, "buttonDetails");
            this.helpProvider1.SetHelpKeyword(this.buttonDetails, resources.GetString("buttonDetails.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.buttonDetails, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonDetails.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.buttonDetails, resources.GetString("buttonDetails.HelpString"));
            this.buttonDetails.Name = "buttonDetails";
            this.helpProvider1.SetShowHelp(this.buttonDetails, ((bool)(resources.GetObject("buttonDetails.ShowHelp"))));
            this.buttonDetails.Click += new System.EventHandler(this.buttonDetails_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider1.SetHelpKeyword(this.buttonCancel, resources.GetString("buttonCancel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.buttonCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonCancel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.buttonCancel, resources.GetString("buttonCancel.HelpString"));
            this.buttonCancel.Name = "buttonCancel";
            this.helpProvider1.SetShowHelp(this.buttonCancel, ((bool)(resources.GetObject("buttonCancel.ShowHelp"))));
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.helpProvider1.SetHelpKeyword(this.buttonOK, resources.GetString("buttonOK.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.buttonOK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonOK.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.buttonOK, resources.GetString("buttonOK.HelpString"));
            this.buttonOK.Name = "buttonOK";
            this.helpProvider1.SetShowHelp(this.buttonOK, ((bool)(resources.GetObject("buttonOK.ShowHelp"))));
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelTimeout
            // 
            resources.ApplyResources(this.labelTimeout, "labelTimeout");
            this.helpProvider1.SetHelpKeyword(this.labelTimeout, resources.GetString("labelTimeout.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelTimeout, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelTimeout.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelTimeout, resources.GetString("labelTimeout.HelpString"));
            this.labelTimeout.Name = "labelTimeout";
            this.helpProvider1.SetShowHelp(this.labelTimeout, ((bool)(resources.GetObject("labelTimeout.ShowHelp"))));
            // 
            // labelSecondsLeft
            // 
            resources.ApplyResources(this.labelSecondsLeft, "labelSecondsLeft");
            this.helpProvider1.SetHelpKeyword(this.labelSecondsLeft, resources.GetString("labelSecondsLeft.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelSecondsLeft, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelSecondsLeft.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelSecondsLeft, resources.GetString("labelSecondsLeft.HelpString"));
            this.labelSecondsLeft.Name = "labelSecondsLeft";
            this.helpProvider1.SetShowHelp(this.labelSecondsLeft, ((bool)(resources.GetObject("labelSecondsLeft.ShowHelp"))));
            // 
            // groupBoxDetails
            // 
            resources.ApplyResources(this.groupBoxDetails, "groupBoxDetails");
            this.groupBoxDetails.Controls.Add(this.labelManufacturerDeviceInfo);
            this.groupBoxDetails.Controls.Add(this.labelManufacturerDevice);
            this.groupBoxDetails.Controls.Add(this.labelManufacturerEtsProjectInfo);
            this.groupBoxDetails.Controls.Add(this.labelManufacturerEtsProject);
            this.groupBoxDetails.Controls.Add(this.labelDeviceTypeDeviceInfo);
            this.groupBoxDetails.Controls.Add(this.labelDeviceTypeDevice);
            this.groupBoxDetails.Controls.Add(this.labelDevice);
            this.groupBoxDetails.Controls.Add(this.labelApplicationNameEtsProjectInfo);
            this.groupBoxDetails.Controls.Add(this.labelApplicationNameEtsProject);
            this.groupBoxDetails.Controls.Add(this.labelDeviceTypeEtsProjectInfo);
            this.groupBoxDetails.Controls.Add(this.labelDeviceTypeEtsProject);
            this.groupBoxDetails.Controls.Add(this.labelEtsProjectHeader);
            this.helpProvider1.SetHelpKeyword(this.groupBoxDetails, resources.GetString("groupBoxDetails.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.groupBoxDetails, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBoxDetails.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBoxDetails, resources.GetString("groupBoxDetails.HelpString"));
            this.groupBoxDetails.Name = "groupBoxDetails";
            this.groupBoxDetails.TabStop = false;
            this.helpProvider1.SetShowHelp(this.groupBoxDetails, ((bool)(resources.GetObject("groupBoxDetails.ShowHelp"))));
            // 
            // labelManufacturerDeviceInfo
            // 
            resources.ApplyResources(this.labelManufacturerDeviceInfo, "labelManufacturerDeviceInfo");
            this.helpProvider1.SetHelpKeyword(this.labelManufacturerDeviceInfo, resources.GetString("labelManufacturerDeviceInfo.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelManufacturerDeviceInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelManufacturerDeviceInfo.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelManufacturerDeviceInfo, resources.GetString("labelManufacturerDeviceInfo.HelpString"));
            this.labelManufacturerDeviceInfo.Name = "labelManufacturerDeviceInfo";
            this.helpProvider1.SetShowHelp(this.labelManufacturerDeviceInfo, ((bool)(resources.GetObject("labelManufacturerDeviceInfo.ShowHelp"))));
            // 
            // labelManufacturerDevice
            // 
            resources.ApplyResources(this.labelManufacturerDevice, "labelManufacturerDevice");
            this.helpProvider1.SetHelpKeyword(this.labelManufacturerDevice, resources.GetString("labelManufacturerDevice.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelManufacturerDevice, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelManufacturerDevice.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelManufacturerDevice, resources.GetString("labelManufacturerDevice.HelpString"));
            this.labelManufacturerDevice.Name = "labelManufacturerDevice";
            this.helpProvider1.SetShowHelp(this.labelManufacturerDevice, ((bool)(resources.GetObject("labelManufacturerDevice.ShowHelp"))));
            // 
            // labelManufacturerEtsProjectInfo
            // 
            resources.ApplyResources(this.labelManufacturerEtsProjectInfo, "labelManufacturerEtsProjectInfo");
            this.helpProvider1.SetHelpKeyword(this.labelManufacturerEtsProjectInfo, resources.GetString("labelManufacturerEtsProjectInfo.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelManufacturerEtsProjectInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelManufacturerEtsProjectInfo.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelManufacturerEtsProjectInfo, resources.GetString("labelManufacturerEtsProjectInfo.HelpString"));
            this.labelManufacturerEtsProjectInfo.Name = "labelManufacturerEtsProjectInfo";
            this.helpProvider1.SetShowHelp(this.labelManufacturerEtsProjectInfo, ((bool)(resources.GetObject("labelManufacturerEtsProjectInfo.ShowHelp"))));
            // 
            // labelManufacturerEtsProject
            // 
            resources.ApplyResources(this.labelManufacturerEtsProject, "labelManufacturerEtsProject");
            this.helpProvider1.SetHelpKeyword(this.labelManufacturerEtsProject, resources.GetString("labelManufacturerEtsProject.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelManufacturerEtsProject, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelManufacturerEtsProject.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelManufacturerEtsProject, resources.GetString("labelManufacturerEtsProject.HelpString"));
            this.labelManufacturerEtsProject.Name = "labelManufacturerEtsProject";
            this.helpProvider1.SetShowHelp(this.labelManufacturerEtsProject, ((bool)(resources.GetObject("labelManufacturerEtsProject.ShowHelp"))));
            // 
            // labelDeviceTypeDeviceInfo
            // 
            resources.ApplyResources(this.labelDeviceTypeDeviceInfo, "labelDeviceTypeDeviceInfo");
            this.helpProvider1.SetHelpKeyword(this.labelDeviceTypeDeviceInfo, resources.GetString("labelDeviceTypeDeviceInfo.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelDeviceTypeDeviceInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelDeviceTypeDeviceInfo.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelDeviceTypeDeviceInfo, resources.GetString("labelDeviceTypeDeviceInfo.HelpString"));
            this.labelDeviceTypeDeviceInfo.Name = "labelDeviceTypeDeviceInfo";
            this.helpProvider1.SetShowHelp(this.labelDeviceTypeDeviceInfo, ((bool)(resources.GetObject("labelDeviceTypeDeviceInfo.ShowHelp"))));
            // 
            // labelDeviceTypeDevice
            // 
            resources.ApplyResources(this.labelDeviceTypeDevice, "labelDeviceTypeDevice");
            this.helpProvider1.SetHelpKeyword(this.labelDeviceTypeDevice, resources.GetString("labelDeviceTypeDevice.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelDeviceTypeDevice, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelDeviceTypeDevice.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelDeviceTypeDevice, resources.GetString("labelDeviceTypeDevice.HelpString"));
            this.labelDeviceTypeDevice.Name = "labelDeviceTypeDevice";
            this.helpProvider1.SetShowHelp(this.labelDeviceTypeDevice, ((bool)(resources.GetObject("labelDeviceTypeDevice.ShowHelp"))));
            // 
            // labelDevice
            // 
            resources.ApplyResources(this.labelDevice, "labelDevice");
            this.helpProvider1.SetHelpKeyword(this.labelDevice, resources.GetString("labelDevice.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelDevice, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelDevice.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelDevice, resources.GetString("labelDevice.HelpString"));
            this.labelDevice.Name = "labelDevice";
            this.helpProvider1.SetShowHelp(this.labelDevice, ((bool)(resources.GetObject("labelDevice.ShowHelp"))));
            // 
            // labelApplicationNameEtsProjectInfo
            // 
            resources.ApplyResources(this.labelApplicationNameEtsProjectInfo, "labelApplicationNameEtsProjectInfo");
            this.helpProvider1.SetHelpKeyword(this.labelApplicationNameEtsProjectInfo, resources.GetString("labelApplicationNameEtsProjectInfo.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelApplicationNameEtsProjectInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelApplicationNameEtsProjectInfo.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelApplicationNameEtsProjectInfo, resources.GetString("labelApplicationNameEtsProjectInfo.HelpString"));
            this.labelApplicationNameEtsProjectInfo.Name = "labelApplicationNameEtsProjectInfo";
            this.helpProvider1.SetShowHelp(this.labelApplicationNameEtsProjectInfo, ((bool)(resources.GetObject("labelApplicationNameEtsProjectInfo.ShowHelp"))));
            // 
            // labelApplicationNameEtsProject
            // 
            resources.ApplyResources(this.labelApplicationNameEtsProject, "labelApplicationNameEtsProject");
            this.helpProvider1.SetHelpKeyword(this.labelApplicationNameEtsProject, resources.GetString("labelApplicationNameEtsProject.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelApplicationNameEtsProject, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelApplicationNameEtsProject.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelApplicationNameEtsProject, resources.GetString("labelApplicationNameEtsProject.HelpString"));
            this.labelApplicationNameEtsProject.Name = "labelApplicationNameEtsProject";
            this.helpProvider1.SetShowHelp(this.labelApplicationNameEtsProject, ((bool)(resources.GetObject("labelApplicationNameEtsProject.ShowHelp"))));
            // 
            // labelDeviceTypeEtsProjectInfo
            // 
            resources.ApplyResources(this.labelDeviceTypeEtsProjectInfo, "labelDeviceTypeEtsProjectInfo");
            this.helpProvider1.SetHelpKeyword(this.labelDeviceTypeEtsProjectInfo, resources.GetString("labelDeviceTypeEtsProjectInfo.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelDeviceTypeEtsProjectInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelDeviceTypeEtsProjectInfo.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelDeviceTypeEtsProjectInfo, resources.GetString("labelDeviceTypeEtsProjectInfo.HelpString"));
            this.labelDeviceTypeEtsProjectInfo.Name = "labelDeviceTypeEtsProjectInfo";
            this.helpProvider1.SetShowHelp(this.labelDeviceTypeEtsProjectInfo, ((bool)(resources.GetObject("labelDeviceTypeEtsProjectInfo.ShowHelp"))));
            // 
            // labelDeviceTypeEtsProject
            // 
            resources.ApplyResources(this.labelDeviceTypeEtsProject, "labelDeviceTypeEtsProject");
            this.helpProvider1.SetHelpKeyword(this.labelDeviceTypeEtsProject, resources.GetString("labelDeviceTypeEtsProject.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelDeviceTypeEtsProject, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelDeviceTypeEtsProject.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelDeviceTypeEtsProject, resources.GetString("labelDeviceTypeEtsProject.HelpString"));
            this.labelDeviceTypeEtsProject.Name = "labelDeviceTypeEtsProject";
            this.helpProvider1.SetShowHelp(this.labelDeviceTypeEtsProject, ((bool)(resources.GetObject("labelDeviceTypeEtsProject.ShowHelp"))));
            // 
            // labelEtsProjectHeader
            // 
            resources.ApplyResources(this.labelEtsProjectHeader, "labelEtsProjectHeader");
            this.helpProvider1.SetHelpKeyword(this.labelEtsProjectHeader, resources.GetString("labelEtsProjectHeader.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.labelEtsProjectHeader, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labelEtsProjectHeader.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.labelEtsProjectHeader, resources.GetString("labelEtsProjectHeader.HelpString"));
            this.labelEtsProjectHeader.Name = "labelEtsProjectHeader";
            this.helpProvider1.SetShowHelp(this.labelEtsProjectHeader, ((bool)(resources.GetObject("labelEtsProjectHeader.ShowHelp"))));
            // 
            // textBoxMessage
            // 
            resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
            this.helpProvider1.SetHelpKeyword(this.textBoxMessage, resources.GetString("textBoxMessage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.textBoxMessage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("textBoxMessage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.textBoxMessage, resources.GetString("textBoxMessage.HelpString"));
            this.textBoxMessage.Name = "textBoxMessage";
            this.helpProvider1.SetShowHelp(this.textBoxMessage, ((bool)(resources.GetObject("textBoxMessage.ShowHelp"))));
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = resources.GetString("helpProvider1.HelpNamespace");
            // 
            // DownloadWarningForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.groupBoxDetails);
            this.Controls.Add(this.labelSecondsLeft);
            this.Controls.Add(this.labelTimeout);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadWarningForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DownloadWarningForm_Load);
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.groupBoxDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void buttonDetails_Click(object sender, System.EventArgs e)
		{
			if (_isExpanded)
			{
				CollapseFormForNoDetails();
			}
			else
			{
				ExpandFormForDetails();
			}
		}

		#region SetDetailsIfPossible

		private void InitializeDetails()
		{
			labelDeviceTypeDeviceInfo         .Text = GetDeviceTypeInfo(_infoDevice);
			labelManufacturerDeviceInfo       .Text = GetManufacturerNameFromID(_infoDevice);

			labelDeviceTypeEtsProjectInfo     .Text = GetDeviceTypeInfo(_infoDatabase);
			labelManufacturerEtsProjectInfo   .Text = GetManufacturerNameFromID(_infoDatabase);
			labelApplicationNameEtsProjectInfo.Text = _theDevice.ApplicationProgram.Name;
		}

		private string GetDeviceTypeInfo(ApplicationProgramVersionInfo info)
		{
			return info.DeviceTypeAsString() + " / " + info.VersionAsString();
		}
		private string GetManufacturerNameFromID (ApplicationProgramVersionInfo info)
		{
			return _theDevice.DomRoot.Manufacturers[string.Format("$(ID) = {0}", info.ManufacturerID.ToString())].Name; 
		}
		#endregion

		#region InitializeCaseNumber
		private void   InitializeCaseNumber ()
		{
			if (_isPartialDownload)
			{
				if      (_infoDatabase.DeviceType != _infoDevice.DeviceType)
				{
					_caseNumber = 21;
				}
				else if (_infoDevice.Version == ApplicationProgramVersionInfo.UndefinedVersion)
				{ // we don't know anything about the device
					_caseNumber = 31;
				}
				else if (_infoDatabase.MajorVersion != _infoDevice.MajorVersion)
				{
					_caseNumber = 22;
				}
				else if (_infoDatabase.MinorVersion > _infoDevice.MinorVersion)
				{
					_caseNumber = 23;
				}
				else if (_infoDatabase.MinorVersion < _infoDevice.MinorVersion)
				{
					_caseNumber = 24;
				}
			}
			else
			{
				if      (_infoDatabase.DeviceType != _infoDevice.DeviceType)
				{
					_caseNumber = 11;
				}
				else if (_infoDevice.MajorVersion != _infoDatabase.MajorVersion)
				{
					_caseNumber = 12;
				}
				else if (_infoDatabase.MinorVersion > _infoDevice.MinorVersion)
				{
					_caseNumber = 13;
				}
				else if (_infoDatabase.MinorVersion < _infoDevice.MinorVersion)
				{
					_caseNumber = 14;
				}
			}
		}
		#endregion

		#region InitializeFromDifferences
		private void InitializeFromDifferences()
		{
			switch (_caseNumber)
			{
				case 11:
				case 21:
					Case11AndCase21();
					break;
				case 13:
					Case13          ();
					break;
				case 12:
					Case12          ();
					break;
				case 14:
					Case14          ();
					break;
				case 31:
					Case31          ();
					break;
				case 22:
					Case22          ();
					break;
				case 23:
					Case23          ();
					break;
				case 24:
					Case24          ();
					break;
			}
		}

		private void Case13()
		{
			string projectVersion = string.Format(s_resources.GetString("VersionProject"), _infoDatabase.VersionAsString());
			string deviceVersion  = string.Format(s_resources.GetString("VersionDevice" ), _infoDevice  .VersionAsString());
			
			string requestForFullDownload = s_resources.GetString("RequestForFullDownload");
			string messageCase13AndCase23 = s_resources.GetString("MessageCase13AndCase23");

			textBoxMessage.Text = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}",
				messageCase13AndCase23, 
				projectVersion,
				deviceVersion, 
				requestForFullDownload);

			_timerTimeout = 15;
			buttonCancel.Visible = true;
		}

		private void Case22()
		{
			string requestForFullDownload = s_resources.GetString("RequestForFullDownload");
			string message                = s_resources.GetString("MessageCase22");
			textBoxMessage.Text           = string.Format("{0}\r\n{3}",
				message, 
				null, 
				null,
				requestForFullDownload);

			_timerTimeout = 15;
			buttonCancel.Visible = true;
		}
		private void Case23()
		{
			string requestForFullDownload = s_resources.GetString("RequestForFullDownload");
			string message                = s_resources.GetString("MessageCase13AndCase23");

			textBoxMessage.Text           = string.Format("{0}\r\n{3}",
				message, 
				null, 
				null,
				requestForFullDownload);

			_timerTimeout = 15;
			buttonCancel.Visible = true;
		}
		private void Case24()
		{
			string requestForFullDownload = s_resources.GetString("RequestForFullDownload");
			string message                = s_resources.GetString("MessageCase24");

			textBoxMessage.Text           = string.Format("{0}\r\n{3}",
				message, 
				null, 
				null,
				requestForFullDownload);

			_timerTimeout = 15;
			buttonCancel.Visible = true;
		}
		private void Case31()
		{
			string requestForFullDownload = s_resources.GetString("RequestForFullDownload");
			string message                = s_resources.GetString("MessageCase31");

			textBoxMessage.Text           = string.Format("{0}\r\n{3}",
				message, 
				null, 
				null,
				requestForFullDownload);

			_timerTimeout = 15;
			buttonCancel.Visible = true;
		}

		private void Case14()
		{
			textBoxMessage.Text = s_resources.GetString("MessageCase14");

			_timerTimeout        = 15;
			buttonCancel.Visible = true;
		}
		private void Case12()
		{
			textBoxMessage.Text = s_resources.GetString("MessageCase12");

			_timerTimeout        = 15;
			buttonCancel.Visible = true;
		}

		private void Case11AndCase21()
		{
			textBoxMessage.Text   = s_resources.GetString("MessageCase11AndCase21");

			_timerTimeout        = 15;
			buttonCancel.Visible = false;
		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			StopTimer();
			Continue();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			StopTimer();
			Cancel();
		}

		#region Timer
		int _timerTimeout = 15;
		private System.Windows.Forms.Timer _timer = new Timer();

		private void UpdateTimerTimeOutText()
		{
				labelSecondsLeft.Text    = string.Format (_secondsLeftTemplate, _timerTimeout.ToString());
		}

		private void DownloadWarningForm_Load(object sender, System.EventArgs e)
		{
			_timer.Interval = 1000;
			_timer.Tick += new EventHandler(_timer_Tick);
			this.Closed += new EventHandler(DownloadWarningForm_Closed);
			_timer.Start();
		}

		private void DownloadWarningForm_Closed(object sender, System.EventArgs e)
		{
			StopTimer();
		}

		private void StopTimer()
		{
			_timer.Stop();
			_timer.Tick -= new EventHandler(_timer_Tick);
			_timer.Dispose();
		}
		private void _timer_Tick(object sender, System.EventArgs e)
		{
			_timerTimeout--;
			if (_timerTimeout == 0)
			{
				StopTimer();
				UpdateTimerTimeOutText();
				Continue();
			}
			else
			{
				UpdateTimerTimeOutText();
			}
		}
		private string _secondsLeftTemplate;

		internal class ResourceHelper {}
		#endregion
	}
}
