using System;
using System.Linq;
using System.Windows.Forms;

using DeviceCreateImage;
using System.Runtime.InteropServices;
using InteropDalralioDom;
using LSGLLogicInterfaces;
using pelrivik.DownloadImageHelper;
using System.Globalization;
using System.Threading;
using DownloadComponent.Parameter;
using IStream = DeviceCreateImage.IStream;
using IErrorInfo = DeviceCreateImage.IErrorInfo;
using LSGLLogic.LSGLLoader;
using LoggingFramework;
using MelriVel;


namespace DownloadComponent
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6D20CDC4-4A04-436f-9A63-C55B92575489")]
    public class DownloadPlugIn : IDeviceMultiPassCreateImage, IDeviceAnalyzeImage, IDeviceSpecifyImageRead
    {

        /// <summary>
        /// This constructor initializes the logging and localization services
        /// </summary>
        public DownloadPlugIn()
        {
            // The logic factory is registered before anything else, because logic loading later in
            // this class goes through LogicRegistry.
            LSGLLogicInterfaces.LogicRegistry.LogicFactory = new LSGLLogic.LogicFactory();

            string commonProgrammFiles = Environment.GetFolderPath( Environment.SpecialFolder.CommonProgramFiles);
            // The log path is built from the common program files folder plus a fixed subfolder;
            // this assumes that folder exists and is writable.
            string loggingFolder = commonProgrammFiles + s_loggingFolderEiba;   // "c:\\Program Files\\Common Files\\EIBA sc\\Log\\" is the standard logging directory 
            string logFilePath = loggingFolder + "LZB11DownloadComponent.log";                         // Create a logger that logs synchronized to a file

            // create file logger with MaxFileSize = 1024 * 1024 = 1 MB 
            LoggingFramework.LogService.Log = LoggingFramework.Logger.CreateSynchronizedFileLogger(logFilePath, 1048576);

            // Setup localization framework
            // 1) Get preferred language from the system
            // 2) Setup . NET culture information accordingly and inform all relevant objects
            //    about the new language

            // Query user preferred language (and with that the culture) from the system
            InteropDalralioFwk.ILocalise pLocalise = new InteropDalralioFwk.LocaliseClass();
            // Fallback LCID when the system gives no preferred language; the out call replaces it.
            uint uiPrefLanguage = 0x0409;     // english standard
            pLocalise.GetDefaultLCID(out uiPrefLanguage);


            // Setup .NET language setup
            // a) Create culture information based on the preferred language
            CultureInfo uiCulture = new CultureInfo((int)uiPrefLanguage);

            // b) Set current thread culture 
            //    This causes also the localization (language dependent format strings) for 
            //    formatting numbers, timedate to use the same culture ==> localization framework setup.
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            // Both UI and format culture follow the system language, so numbers and dates shown to
            // the user match the text language.
            Thread.CurrentThread.CurrentCulture = uiCulture;

            // c) Set current default culture
            //    This is also necessary as sometimes WinForms are used which create a new thread 
            //    which in turn uses the default, NOT the actual culture 
            Application.CurrentCulture = uiCulture;

        }


        #region Types
        
        /// <summary>
        /// This class encapsulates the property object indices.
        /// </summary>
        private class PropertyAccess
        {
            public static ushort ProgramVersionObjectIndex { get { return 3; } }
            public static ushort ProgramVersionPropertyID { get { return 13; } }
            public static ushort ManufacturerIdObjectIndex { get { return ushort.MinValue; } }
            public static ushort ManufacturerIdPropertyID { get { return 12; } }
        }

        /// <summary>
        /// This enum encapsulates the message boxes types that can be issued
        /// in OnError calls.
        /// </summary>
        enum MessageBoxTypes
        {
            Ok = 0,
            OkCancel = 1,
            AbortRetryIgnore = 2,
            YesNoCancel = 3,
            YesNo = 4,
            RetryCancel = 5,
        }

        /// <summary>
        /// This enum encapsulates the load status flags.
        /// </summary>
        private enum LoadStatusFlags
        {
            /// <summary>
            /// The values are stored as short in the device data, so -1 shows as 0xFFFF.
            /// </summary>
            Loaded      = -1,       // hex 0xffffffff
            Unloaded    =  0,       // hex 0x0
            Loading     =  1        // hex 0x1
        }

        #endregion
        #region Members

        /// <summary>
        /// One instance keeps the pass order across calls, which is why these fields cache the
        /// state between passes.
        /// </summary>
        private DownloadPassesManager _passesManager = new DownloadPassesManager();

        // cached arguments of multi pass create image 
        private IDeviceData _pDeviceData;
        private IDeviceDescriptor _pTarget;

        // error handling
        int _lastError = (int)HawkDefinitions.HawkHresults.S_OK;
        
        // consistency check
        private ApplicationProgramVersionInfo.CompareResults _versionCompareResult;    // stores the relation between VNa(before), VNd(the device version) and VNb (the application program version)
        private ApplicationProgramVersionInfo _versionDevice;               // the actually detected software version in the device
        private ApplicationProgramVersionInfo _versionDatabase;             // the version the actual updated application has to have

        // stores the ui callback
        private IHawkUICallback _uiCallback;

        // encapsulated image handling
        private DownloadImage _downloadImage;

        // encapsulated progress information
        private short _progressPercentage;

        // Image Read specification for Device ID
        bool _isFinalRun;
        bool _parameterImageReadAdded;
        bool _standardSpecifiyNextImageRead;

        private IDeviceSpecifyImageRead _standardImageCreator;

        private static string s_loggingFolderEiba = "\\EIBA sc\\Log\\";

        #endregion
        #region MultiPassCreateImage

        /// <summary>
        /// Main entry point for image creation services.
        /// According to options passed, creates a download image describing 
        /// which EIB/AdM1 codes are to be sent to the device in order to hold 
        /// the informational content given within pDeviceData
        /// </summary>
        /// <param name="pDeviceData">device information</param>
        /// <param name="pTarget">device descriptor</param>
        /// <param name="eDeviceAccess"></param>
        /// <param name="pCallback"></param>
        /// <param name="dwOptions"></param>
        /// <param name="pImageIn"></param>
        /// <param name="pImageOut"></param>
        /// <param name="ppProcedureStream"></param>
        /// <param name="percent"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.Error)]
        [PreserveSig]
        public int MultiPassCreateImage(IDeviceData pDeviceData, IDeviceDescriptor pTarget, DEVICE_ACCESS_TYPE eDeviceAccess, IHawkUICallback pCallback, uint dwOptions, ref IMAGE_SEGMENTS pImageIn, out IMAGE_SEGMENTS pImageOut, out IStream ppProcedureStream, out short percent)
        {
            // cache incoming arguments to pass to calls later
            _pDeviceData = pDeviceData;
            _pTarget = pTarget;
            var helper = new ImageHelper();

            _uiCallback = pCallback;

            try
            {
            #region Multipass switch

                // Each call runs exactly one pass, taken from the passes manager. The host calls
                // again until End returns S_FALSE. If any pass throws, the next call becomes
                // PostErrorHandling.
                switch (_passesManager.GetNextPass())
                {
                    case DownloadPassesManager.DownloadPasses.ReadVersionInfo:

                        PrepareApplicationVersionRead(helper);

                        _lastError = (int)HawkDefinitions.HawkHresults.S_OK;

                        break;


                    case DownloadPassesManager.DownloadPasses.PreDownloadChecks:
                        ImageHelper helperIn = new ImageHelper();
                        helperIn.Attach(pImageIn, null);

                        // Only the low 8 bits of dwOptions decide full or partial download; a full
                        // download needs all of them set.
                        bool bPartialDownload = !IsFullDownload(dwOptions);

                        QueryDownloadOptionsFromCheckConditions(helperIn, pDeviceData, bPartialDownload);

                        // Manufacturer mismatch stops the download here. The incoming image goes
                        // back unchanged with 100 percent and a failing HRESULT, and the progress
                        // step is skipped.
                        if (!_versionDatabase.IsSameManufacturer(_versionDevice))
                        {
                            pImageOut = helperIn.CreateNativeSegments();
                            ppProcedureStream = helperIn.CreateProcedureStream();
                            percent = 100;
                            return (int)HawkDefinitions.HawkHresults.HAWK_E_INCOMPATIBLE_MANUFACTURER;
                        }

                        _lastError = (int)HawkDefinitions.HawkHresults.S_OK;
                        break;

                    case DownloadPassesManager.DownloadPasses.SetManufacturerToCurrent: // Special pass to rollback procedures of partial download

                        _versionDatabase.IsSameManufacturer(_versionDevice);
                        
                        _lastError = (int)HawkDefinitions.HawkHresults.S_OK;

                        break;

                    case DownloadPassesManager.DownloadPasses.SetManufacturerToDevice: // Special pass to rollback procedures of partial download

                        if(!_versionDatabase.IsSameManufacturer(_versionDevice)) // Set manufacturer Back to original (only if it was changed before)
                        {
                            SetManufacturerBackToOriginal(helper);
                        }

                        _lastError = (int)HawkDefinitions.HawkHresults.S_OK;

                        break;


                    case DownloadPassesManager.DownloadPasses.ImageDownload:

                        helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_Start));
                        helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_Load));
                        helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_Restart));

                        helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_End));

                        pImageOut = helper.CreateNativeSegments();
                        ppProcedureStream = helper.CreateProcedureStream();
                        percent = 100;
                        _lastError = (int)HawkDefinitions.HawkHresults.S_OK;

                        break;

                    case DownloadPassesManager.DownloadPasses.End:              
                        pImageOut = new IMAGE_SEGMENTS();
                        ppProcedureStream = null;
                        percent = 100;

                        _lastError = (int)HawkDefinitions.HawkHresults.S_FALSE;

                        // Add improvised version of S_CPP_EXECUTE_FINAL
                        if ((dwOptions & 0x00100000) != 0)
                        {
                            _lastError = (int)HawkDefinitions.HawkHresults.HAWK_S_EXECUTE_FINAL;
                        }
                        break;

                    // This pass invokes standard create image. specifically designed to work together 
                    // with the download plugin
                    case DownloadPassesManager.DownloadPasses.CreateImage:
                        // The options may be changed here, by a forced full download or by
                        // clearing to 0x3 when the versions are equal. The changed value is what
                        // the standard image creator and CreateDownloadImage receive.
                        HandleCheckConditions(GetDevice(pDeviceData), ref dwOptions);
                        uint dwStdDevCreateImageOption = dwOptions;

                        IDeviceCreateImage stdCreateImage = (IDeviceCreateImage)new InteropHawk.StdDeviceCreateImageClass();
                        stdCreateImage.CreateImage(pDeviceData, pTarget, eDeviceAccess, pCallback, dwStdDevCreateImageOption, out pImageOut, out ppProcedureStream);

                        // Attaching the standard output lets the procedure stream be patched and
                        // the parameter data merged before it is handed back again.
                        helper.Attach(pImageOut, ppProcedureStream);

                        // with current api we need to modify the stream
                        if (!IsFullDownload(dwOptions))
                        {
                            PatchProceduresForPartialDownload(helper);
                        }

                        // Create parameter Image or patch download table
                        CreateDownloadImage(helper, pDeviceData, (HawkDefinitions.ProcedureFlags)(int)dwStdDevCreateImageOption);

                        // The image is always sent with the manufacturer read from the device,
                        // even though the database manufacturer was checked earlier.
                        helper.PatchManufacturer((uint)_versionDevice.ManufacturerID);
                        
                        _lastError = (int)HawkDefinitions.HawkHresults.S_OK;
                        break;


                    // Clears the loaded flags in the project and sends a full unload sequence, so
                    // neither project nor device claims a partly loaded application. It returns
                    // before StepProgress, so percent keeps its last value.
                    case DownloadPassesManager.DownloadPasses.PostErrorHandling:
                        // add error / status handling here
                        SetBackLoadedFlagsInDatabaseOnError(pDeviceData);
                        if (_versionDatabase != null && _versionDevice != null)
                            _versionDatabase.IsSameManufacturer(_versionDevice);
                        SetDeviceUnloaded(helper);
                        percent = 100;
                        pImageOut = helper.CreateNativeSegments();
                        ppProcedureStream = helper.CreateProcedureStream();
                        return (int)HawkDefinitions.HawkHresults.S_OK;

                }
            #endregion 
                // Passes that leave the helper empty still return valid, empty segments and
                // stream.
                pImageOut = helper.CreateNativeSegments();
                ppProcedureStream = helper.CreateProcedureStream();

                

                StepProgress();
            }
            catch (Exception exc)
            {
                _lastError = Marshal.GetHRForException(exc);
                // Switching the next pass to error handling makes the next call clean up instead
                // of going on with the next normal pass.
                _passesManager.SetNextIsErrorHandling();

                LogService.Log.LogException(exc);

                pImageOut = helper.CreateNativeSegments();
                ppProcedureStream = helper.CreateProcedureStream();

                
                StepProgress();
                percent = _progressPercentage;
            }

            percent = _progressPercentage;

            return _lastError;
        }

        /// <summary>
        /// Moves the load-completed procedure so it sits right after the first "set device to
        /// address table loading" procedure, and strips the application memory writes. Only the
        /// last matching index of each kind is kept, except for the loading code, which also keeps
        /// its last match.
        /// </summary>
        private void PatchProceduresForPartialDownload(ImageHelper helper)
        {
            int iPatchedDownloadIndex = -1;
            int iFirstAdm1LoadingCode = -1;
            int iLoadApplProgram = -1;

            // remember index of patched path associaiton table download
            for (int i = 0; i < helper.Procedures.Count; i++)
            {
                if ((helper.Procedures[i] as Procedure).ProcedureData[0] == (int)Procedure.EibAdm1Codes.ADM1_Load)
                {
                    // store index of first 14 command 
                    iFirstAdm1LoadingCode = i;
                }
                else if ((helper.Procedures[i] as Procedure).ProcedureData[0] == (int)Procedure.EibAdm1Codes.ADM1_LoadCompleted)
                {
                    // store index of patched download procedure
                    iPatchedDownloadIndex = i;
                }
                else if ((helper.Procedures[i] as Procedure).ProcedureData[0] == (int)Procedure.EibAdm1Codes.ADM1_Write)
                {
                    // iterate to the last procedure on the stream before end command
                    iLoadApplProgram = i;
                }
            }

            // The patch only applies when both markers exist and at least one procedure lies
            // between the first loading code and the load-completed procedure. If they are
            // adjacent or the order is reversed, the stream is left as it is.
            if (iPatchedDownloadIndex != -1 && iFirstAdm1LoadingCode != -1                  // Procedures were found 
                && iFirstAdm1LoadingCode < iPatchedDownloadIndex - 1)                       // EIBA NCD script do include an "SetDeviceToAddressTableLoading" command befor patching
            {
                Procedure patchedDownload = (Procedure)helper.Procedures[iPatchedDownloadIndex];

                // Remove in original order
                helper.RemoveProcedureByIndex(iPatchedDownloadIndex);
                if (iLoadApplProgram != -1)
                {
                    // Drops every procedure at the last memory-write index whose first byte has
                    // low nibble 4; removal shifts the next procedure into the same index, so the
                    // loop keeps testing that slot. It assumes the run ends before the list does,
                    // since an index past the end would throw.
                    while (((helper.Procedures[iLoadApplProgram] as Procedure).ProcedureData[0] & 0xF) == 0x4)
                    {
                        helper.RemoveProcedureByIndex(iLoadApplProgram);
                    }
                }

                // add patched download procedure befor device is set to loading mode
                helper.InsertProcedure(iFirstAdm1LoadingCode + 1, patchedDownload);
            }
        }

        private bool IsFullDownload(uint options)
        {
            uint fullDownloadBitmask = (uint)HawkDefinitions.ProcedureFlags.Application;

            if ((options & fullDownloadBitmask) == fullDownloadBitmask)
            {
                return true;
            }

            return false;

        }

        private void SetDeviceUnloaded(ImageHelper helper)
        {
            helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_Start));
            helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_Load));
            helper.AddProcedure(Procedure.CreateUnloadProcedure((byte)Procedure.EMemTypes.DeviceAddressTable));
            helper.AddProcedure(Procedure.CreateUnloadProcedure((byte)Procedure.EMemTypes.AssociationTable));
            helper.AddProcedure(Procedure.CreateUnloadProcedure((byte)Procedure.EMemTypes.ObjectTable));
            helper.AddProcedure(Procedure.CreateUnloadProcedure((byte)Procedure.EMemTypes.ApplProg));
            helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_End));
        }

        //
        // Extracts a ETSDom.Device interface from a IDeviceData
        // 
        private IDevice GetDevice ( IDeviceData deviceData )
        {
            object deviceObject = null;
            deviceData.get_DeviceRef ( out deviceObject);
            return (deviceObject as IDevice);
        }
        
        /// <summary>
        /// Shows the warning dialog for mismatch cases. Any cancel, an undefined decision, or a
        /// different device type throws, which sends the run to error handling.
        /// ChangeToFullDownload only sets the low 8 option bits when the download was partial.
        /// </summary>
        private void HandleCheckConditions(IDevice device, ref uint options)
        {
            // check which options to download should be used.
            bool bPartialDownload = !IsFullDownload(options);

            if (ShouldDialogBeShown(_versionCompareResult, ref options))
            {
                DownloadWarningForm df = new DownloadWarningForm();
                df.InitialzeFromVersionInfos(device, _versionDevice, _versionDatabase, bPartialDownload);

                if (df.ShowDialog() == DialogResult.Cancel)
                {
                    Marshal.ThrowExceptionForHR((int)HawkDefinitions.HawkHresults.E_ABORT);
                }

                if (df.UserDecision == DownloadWarningForm.UserDecisions.Cancel)
                {
                    Marshal.ThrowExceptionForHR((int)HawkDefinitions.HawkHresults.E_ABORT);
                }

                if (df.UserDecision == DownloadWarningForm.UserDecisions.DifferentDeviceType)
                {
                    Marshal.ThrowExceptionForHR((int)HawkDefinitions.HawkHresults.HAWK_E_DIFFERENT_PROGRAM_LOADED);
                }

                if (df.UserDecision == DownloadWarningForm.UserDecisions.Unknown)
                {
                    throw new System.NotSupportedException("unknown user decision detected");
                }

                if (df.UserDecision == DownloadWarningForm.UserDecisions.ChangeToFullDownload)
                {
                    if (bPartialDownload)
                    {
                        options |= (uint)HawkDefinitions.ProcedureFlags.Application;
                    }
                }

                
            }
            else if(_versionCompareResult == ApplicationProgramVersionInfo.CompareResults.CaseProjectVNBEqual &&
                    !bPartialDownload)
            {
                // When the project version equals the device version, a full download is cut down
                // to option bits 0x3.
                options &= ~(uint)HawkDefinitions.ProcedureFlags.Application;
                options |= 0x3; //VNb and VNd are equal (equal version of application) so no full control is given, so no full download is allowed.
            }

        }

        /// <summary>
        /// The options parameter is not read or changed here.
        /// </summary>
        private bool ShouldDialogBeShown(ApplicationProgramVersionInfo.CompareResults cr, ref uint options)
        {
            bool bShowDialog = true;

            switch (cr)
            {
                // all cases when warning window will be displayed
                case ApplicationProgramVersionInfo.CompareResults.CaseDTDifferent:
                    bShowDialog = true;
                    break;
                case ApplicationProgramVersionInfo.CompareResults.CaseDeviceVNNotSet:
                    bShowDialog = true;
                    break;
                case ApplicationProgramVersionInfo.CompareResults.CaseVNADifferent:
                    bShowDialog = true;
                    break;
                case ApplicationProgramVersionInfo.CompareResults.CaseProjectVNBHigher:
                    bShowDialog = true;         // also warn user when upgrading version 
                    break;
                case ApplicationProgramVersionInfo.CompareResults.CaseProjectVNBSmaller:
                    bShowDialog = true;
                    break;

                // all cases when warning window won't be displayed
                case ApplicationProgramVersionInfo.CompareResults.CaseProjectVNBEqual:
                    bShowDialog = false;
                    break;
                case ApplicationProgramVersionInfo.CompareResults.CaseAllOk:
                    bShowDialog = false;
                    break;
                default:
                    bShowDialog = false;
                    break;
            }

            return bShowDialog;
        }

        private uint FindStartAddressApplProgForRemoveApplication(ImageHelper helper)
        {
            // find address where the application program is defined in the SafetyApplication, so the application programm can be deleted.
            foreach (Procedure proc in helper.Procedures)
            {
                // Matches the first procedure whose first two bytes are 0x33, 0x04. Bytes 3 and 4
                // hold the start address, high byte first. Example: 0x40, 0x00 give 0x4000.
                if ((byte)proc.ProcedureData.GetValue(0) == 0x33 && (byte)proc.ProcedureData.GetValue(1) == 0x04)          // Writing memory usermem
                {
                    byte high = (byte)proc.ProcedureData.GetValue(3);
                    byte low = (byte)proc.ProcedureData.GetValue(4);
                    return ((uint)high <<8) | ((uint)low);
                }
            }

            // Throws when no matching procedure exists, so removal never runs on a guessed
            // address.
            throw new System.ApplicationException("Start address of application program not found");
        }

        private uint FindEndAddressApplProgForRemoveApplication(ImageHelper helper)
        {
            // find address where the application program is defined in the SafetyApplication, so the application programm can be deleted.
            foreach (Procedure proc in helper.Procedures)
            {
                // The end address is taken from bytes 5 and 6, high byte first, of the first
                // procedure starting 0x33, 0x00. This is a different procedure from the one used
                // for the start address.
                if ((byte)proc.ProcedureData.GetValue(0) == 0x33 && (byte)proc.ProcedureData.GetValue(1) == 0x00)          // Writing memory usermem
                {
                    byte high = (byte)proc.ProcedureData.GetValue(5);
                    byte low = (byte)proc.ProcedureData.GetValue(6);
                    return ((uint)high << 8) | ((uint)low);
                }
            }

            throw new System.ApplicationException("End address of application program not found");
        }
        
        private void RemoveApplicationFromImage(ImageHelper helper)
        {
            // 1st: find start address of application program
            //

            uint applp = FindStartAddressApplProgForRemoveApplication(helper);

            // FindImageSegment may return null here; the next use of imageSegment then throws.
            ImageSegment imageSegment = helper.FindImageSegment( new ResourceLocation(ADDRESS_SPACE.AS_USRMEM, applp, ushort.MinValue, ushort.MinValue));

            // 2nd: find end address of application program
            //
            uint applpEnd = FindEndAddressApplProgForRemoveApplication(helper);

            // 3rd: Mask out that particular 
            // calc. the mask index to mask out the right bytes:
            uint startMask = applp - imageSegment.ResourceLocation.BaseAddress;

            // The end address is inclusive, so the mask covers end - start + 1 bytes. Example:
            // start 0x4000 and end 0x40FF clear 256 mask bytes. An end below the start wraps the
            // unsigned count and runs past the mask.
            for (uint i = 0, maskUpper = applpEnd - applp + 1; i < maskUpper; i++)
            {
                // mask bytes out
                imageSegment.Mask[startMask + i] = (byte)0x00;
            }
        }

        private void CreateDownloadImage(ImageHelper helper, IDeviceData deviceData, HawkDefinitions.ProcedureFlags options)
        {
            #region 1) Param Image
            if (((int)options & (int)HawkDefinitions.ProcedureFlags.Parameters) != 0)
            {
                object deviceRef = null;
                deviceData.get_DeviceRef(out deviceRef);
                var device = (IDevice)deviceRef;
                // The repository holds the device only while the layout is built and filled in. If
                // either step throws, the reference stays set, because there is no finally block.
                CoreRepository.Instance.Device = device;

                // 1) Create Dom Tree
                CreateDownloadImageFromLayout(device);

                // 2) Fill in parameters
                FillInParameters(helper);

                // 3) clear repository to prohibit memory leaks
                CoreRepository.Instance.Device = null;
            
            }
        #endregion
            #region 2) Download Table Image
            // download script first
            if( ((int)options & (int)HawkDefinitions.ProcedureFlags.GroupCommunication) != 0)
            {
                PatchCommunicationObjectTable(helper);
                PatchAddressTable(helper);
                PatchAssociationTable(helper);
            }
            #endregion       
        }

        private void SetBackLoadedFlagsInDatabaseOnError(IDeviceData deviceData)
        {   
            try
            {
                object deviceRef = null;
                deviceData.get_DeviceRef(out deviceRef);
                var device = (IDevice)deviceRef;

                // clear state
                device.ApplicationProgramLoaded = (short)LoadStatusFlags.Unloaded;
                device.ParametersLoaded = (short)LoadStatusFlags.Unloaded;

            }
            catch (Exception exc)
            {
                LogService.Log.LogException(exc);
                throw;
            }
        }


        /// <summary>
        /// Each block writes to its own base address, so the order does not change the result. It
        /// matters only when a new segment and procedure are appended, which happens in this order.
        /// </summary>
        private void FillInParameters(ImageHelper helper)
        {
            FillInCommonParameters(helper);
            FillInCommunicationObjectParameters(helper);
            FillInLogicalElementParameters(helper);
            FillInLogicalElementInputParameters(helper);
            FillInTimerParameters(helper);
            FillInGateParameters(helper);
            FillInComparatorParameters(helper);

        }

        private void FillInCommonParameters(ImageHelper helper)
        {
            FillInParametersToSegment(helper, DownloadDefinitions.BaseAddressCommonParameter, _downloadImage.CommonParameterImage);
        }

        private void FillInCommunicationObjectParameters(ImageHelper helper)
        {
            FillInParametersToSegment(helper, DownloadDefinitions.BaseAddressObject, _downloadImage.ExternalInOutImage);
        }

        private void FillInLogicalElementParameters(ImageHelper helper)
        {
            FillInParametersToSegment(helper, DownloadDefinitions.BaseAddressLogicalElement, _downloadImage.LogicalElementImage);
        }

        private void FillInLogicalElementInputParameters(ImageHelper helper)
        {
            FillInParametersToSegment(helper, DownloadDefinitions.BaseAddressLogicalElementInput, _downloadImage.LogicalElementInputImage);
        }

        private void FillInTimerParameters(ImageHelper helper)
        {
            FillInParametersToSegment(helper, DownloadDefinitions.BaseAddressTimer, _downloadImage.TimerImage);
        }

        private void FillInGateParameters(ImageHelper helper)
        {
            FillInParametersToSegment(helper, DownloadDefinitions.BaseAddressGate, _downloadImage.GateImage);
        }

        private void FillInComparatorParameters(ImageHelper helper)
        {
            FillInParametersToSegment(helper, DownloadDefinitions.BaseAddressValueComparator, _downloadImage.ValueComparatorImage);
        }

        /// <summary>
        /// Puts one parameter block into the user-memory segment that covers baseAddress, or adds a
        /// new segment and a write-verify procedure when none covers it.
        /// </summary>
        private void FillInParametersToSegment(ImageHelper helper, uint baseAddress, byte[] data)
        {
            // look for an exisiting segment to fill in the data into
            var resloc = new ResourceLocation(DownloadDefinitions.AddressSpaceUserMemory, baseAddress, ushort.MinValue, ushort.MinValue);
            var segment = helper.FindImageSegment(resloc);

            // found anything? if not, create it now for the case without TAL Layout information
            if (segment == null)
            {
                helper.AddImageSegment(new ImageSegment(resloc, data));

                // add a standard design procedure too
                helper.AddProcedure(Procedure.CreateWriteVerifyProcedure(baseAddress,(uint) data.GetLength(0)));
                return;
            }

            // ... or data is not included in the segment -> create it too
            if (segment.ResourceLocation.BaseAddress + segment.DataSize < baseAddress + data.GetLength(0))
            {
                helper.AddImageSegment(new ImageSegment(resloc, data));

                // add a standard design procedure too
                helper.AddProcedure(Procedure.CreateWriteVerifyProcedure(baseAddress, (uint)data.GetLength(0)));
                return;
            }

            int offset = (int)(baseAddress - segment.ResourceLocation.BaseAddress);
            System.Array.Copy(data, 0, segment.Data, offset, data.GetLength(0));

            // Segments that have a mask only send the masked bytes. Setting the mask to 0xFF over
            // the copied range makes the parameter bytes part of the download.
            if (segment.Mask != null)
            {
                var mask = new byte[data.GetLength(0)];

                for (int i = 0; i < data.GetLength(0); i++)
                {
                    mask[i] = 0xff;
                }

                System.Array.Copy(mask, 0, segment.Mask, offset, mask.GetLength(0));
            }

        }

        private void PatchCommunicationObjectTable(ImageHelper helper)
        {   
            // INFO: The intention of this code is to provide a direct link on a comm object
            // INFO: already done by loading it directly into the address tab. As soon as the
            // link of the address to the comm object done by the logic is used (comm obj no 500)
            // this code may be deactivated.
            
            ResourceLocation resloc = new ResourceLocation(DownloadDefinitions.AddressSpaceUserMemory, DownloadDefinitions.BaseAddressDeviceCommunicationObjectTable, ushort.MinValue, ushort.MinValue);
            ImageSegment imageSegment = helper.FindImageSegment(resloc);

            int byteOffset = (int) (DownloadDefinitions.BaseAddressDeviceCommunicationObjectTable - imageSegment.ResourceLocation.BaseAddress);
            uint flags = (uint)imageSegment.Data[byteOffset];
                
        }

        private void PatchAddressTable(ImageHelper helper)
        {
        }

        private ushort ConvertGroupPlacingToEibNotation(ushort address)
        {
            byte msb, lsb;
            byte high, low;

            msb = (byte)( (address >> 8) & 0xff );
            lsb = (byte)(address & 0xff);
            high = (byte)(msb & 0x7);
            low = (byte)(msb & 0xf0);
            high |= (byte)(low >> 1);
            // Keeps bits 0-2 of the high byte, moves bits 4-7 down one place into bits 3-6, and
            // leaves bit 3 out. The low byte passes through unchanged. Example: 0x1A05 gives high
            // 0x02 | 0x08 = 0x0A, so the result is 0x0A05.
            return (ushort)((high << 8) | (lsb));
        }

        private void PatchAssociationTable(ImageHelper helper)
        {
        }


        private void SetManufacturerBackToOriginal(ImageHelper helper)
        {
        }

        private void SetManufacturerToDatabaseManufacturer(ImageHelper helper)
        {
            // Set manufacturer to address communication object
            byte[] data = new byte[4];
            data.Initialize();
            // Only the low byte of the manufacturer ID is written, into the last of four bytes,
            // and the first three stay zero.
            data[3] = (byte)_versionDatabase.ManufacturerID;
            helper.AddProcedure(Procedure.CreatePropertyWriteProcedure(PropertyAccess.ManufacturerIdObjectIndex, PropertyAccess.ManufacturerIdPropertyID, data));
        }

        private void QueryDownloadOptionsFromCheckConditions(ImageHelper helperIn, IDeviceData deviceData, bool bPartialDownload)
        {
            // The device version comes from the object property that the ReadVersionInfo pass read
            // into the image. This pass therefore depends on ReadVersionInfo having run first.
            _versionDevice = GetProgramVersionFromImage(helperIn);
            _versionDatabase = GetProgramVersionFromDatabase(deviceData);
            _versionCompareResult = _versionDevice.CompareTo(bPartialDownload, _versionDatabase);
        }

        private ApplicationProgramVersionInfo GetProgramVersionFromDatabase(IDeviceData deviceData)
        {
            object deviceRef = null;
            deviceData.get_DeviceRef(out deviceRef);
            var device = (IDevice)deviceRef;
            var progRef = (IApplicationProgram)device.ApplicationProgram;

            return new ApplicationProgramVersionInfo((ushort)((IManufacturer)progRef.Manufacturer).ID, (ushort)progRef.DeviceType, (byte)progRef.Version);
        }

        private ApplicationProgramVersionInfo GetProgramVersionFromImage(ImageHelper helperIn)
        {
            byte[] arrayVersion;

            // try to find the version in image segments
            var versionSegment = helperIn.FindImageSegment(new ResourceLocation(ADDRESS_SPACE.AS_OBJECT_PROP,  /* address should be ignored */ 0, PropertyAccess.ProgramVersionObjectIndex, PropertyAccess.ProgramVersionPropertyID));
            // FindImageSegment may return null when the version was not read; this line then
            // throws.
            arrayVersion = versionSegment.Data;

            return new ApplicationProgramVersionInfo(arrayVersion);
        }

        private void PrepareApplicationVersionRead(ImageHelper helper)
        {
            var location = new ResourceLocation(ADDRESS_SPACE.AS_OBJECT_PROP, 0, PropertyAccess.ProgramVersionObjectIndex, PropertyAccess.ProgramVersionPropertyID);

            // Five zero bytes reserve room for the property value that the read procedure returns.
            byte[] version = new byte[5];
            version.Initialize();
            helper.AddImageSegment( new ImageSegment( location, version));

            // 1) Load download table
            helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_Start));
            helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_Load));

            helper.AddProcedure(Procedure.CreatePropertyReadProcedure(ADDRESS_SPACE.AS_OBJECT_PROP, PropertyAccess.ProgramVersionObjectIndex,PropertyAccess.ProgramVersionPropertyID));

            // make init and exit image sequences
            helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_End));

        }

        #endregion

        #region Helpers
        private void CreateDownloadImageFromLayout ( IDevice device )
        {
            // load the layout
            ILayout myLayout = LoadLayoutFromDevice(device);
            var deprecatedResolver = new DeprecatedResolver(myLayout);
            deprecatedResolver.Resolve();

            _downloadImage = new DownloadImage(myLayout);
        }

        private ILayout LoadLayoutFromDevice(IDevice device)
        {
            LayoutToDeviceBroker layoutToDevice = new LayoutToDeviceBroker(device, "Editor");

            layoutToDevice.ExtractLayoutToTempFile();

            XmlLayoutLoader xmlLoader = new XmlLayoutLoader(layoutToDevice.GetLayoutFileName());
            return xmlLoader.Load();
        }


        private void ReportError(Exception ex, MessageBoxTypes userActionTypes)
        {
            if (_uiCallback != null)
            {
                try
                {
                    _uiCallback.OnError(Marshal.GetHRForException(ex), (IErrorInfo)ex , (uint)userActionTypes);
                }
                catch (System.Exception)
                {
                    // no handling specifically handling here
                }
            }

        }

        private void StepProgress()
        {
            // Integer division: with 7 total passes each step adds 14, so progress ends at 98
            // rather than 100 unless a pass sets percent itself.
            _progressPercentage += (short)(100 / DownloadPassesManager.TotalPasses);
        }

        private static uint NumberOfImageSegments { get { return 7; } }

        #endregion

        #region IDeviceAnalyzeImage Members

        public void AnalyzeImage(IDeviceData pDeviceData, IDeviceDescriptor pTarget, DEVICE_ACCESS_TYPE eDeviceAccess, IHawkUICallback pCallback, uint dwOptions, ref IMAGE_SEGMENTS pImage )
        {
            try
            {
                // extract the device reference
                object ppRefDevice = null;
                pDeviceData.get_DeviceRef(out ppRefDevice);

                // Anything that is not an IDevice is skipped without error.
                if (ppRefDevice is IDevice)
                         
                {
                    // register user callback if we haven't yet one. We need it to return input
                    if (!(DownloadComponent.Reconstruction.Reconstructor.TypeResolver is DownloadComponent.Reconstruction.TypeResolverUserFeedback))
                    {
                        DownloadComponent.Reconstruction.Reconstructor.RegisterTypeResolver(new DownloadComponent.Reconstruction.TypeResolverUserFeedback());
                    }

                    IDevice device = (IDevice)ppRefDevice;
                    var helper = new ImageHelper();
                    helper.Attach(pImage, null);

                    var reconstructor = new DownloadComponent.Reconstruction.Reconstructor(device , helper);
                    // The image is checked before the device is rebuilt from it, so a rejected
                    // image leaves the device untouched.
                    reconstructor.ValidateImage();
                    reconstructor.ReconstructDevice();

                }
            }
            catch(Exception ex)
            {
                LogService.Log.LogException(ex);
                throw;
            }


        }
        #endregion

        #region IDeviceSpecifyImageRead
        [return: MarshalAs(UnmanagedType.Error)]
        [PreserveSig]
        public int SpecifyNextImageRead(IDeviceData pDeviceData, IDeviceDescriptor pTarget, DEVICE_ACCESS_TYPE eDeviceAccess, IHawkUICallback pCallback, uint dwOptions, ref IMAGE_SEGMENTS pImageIn, out IMAGE_SEGMENTS pImageOut, out IStream ppProcedureStream, out short pnPercent)
        {
            pImageOut = new IMAGE_SEGMENTS();
            ppProcedureStream = null;
            pnPercent = 100;

            ImageHelper helper = new ImageHelper();
            helper.Attach(pImageIn, ppProcedureStream);

            // Once the final run is set, the method only hands back the incoming image and ends
            // the sequence.
            if (_isFinalRun)
            {
                ppProcedureStream = helper.CreateProcedureStream();
                pImageOut = helper.CreateNativeSegments();
                return (int)HawkDefinitions.HawkHresults.S_FALSE;
            }

            try
            {
                // The standard reader runs first and keeps going until it reports S_FALSE or the
                // final-execute code. Its HAWK_S_EXECUTE_FINAL is changed to S_OK, so the host
                // calls again and this plugin can add its parameter read. It is always called with
                // options 2, whatever dwOptions holds.
                if (!_standardSpecifiyNextImageRead)
                {
                    // call standard plugin
                    if (_standardImageCreator == null)
                    {
                        _standardImageCreator = (IDeviceSpecifyImageRead)new InteropHawk.StdDeviceCreateImageClass();
                    }

                    int hres = _standardImageCreator.SpecifyNextImageRead(pDeviceData, pTarget, eDeviceAccess, pCallback, 2, ref pImageIn, out pImageOut, out ppProcedureStream, out pnPercent);
                    if (hres == (int)HawkDefinitions.HawkHresults.HAWK_S_EXECUTE_FINAL)
                    {
                        _standardSpecifiyNextImageRead = true;
                        hres = (int)HawkDefinitions.HawkHresults.S_OK;
                    }

                    if (hres != (int)HawkDefinitions.HawkHresults.S_FALSE)
                    {
                        pnPercent = 50;
                        return hres;
                    }

                    _standardSpecifiyNextImageRead = true;
                }

                if ((dwOptions & (uint)HawkDefinitions.ProcedureFlags.Parameters) != 0)
                {
                    // avoid redundant image read of prameters
                    if (_parameterImageReadAdded)
                    {
                        _isFinalRun = true;
                        ppProcedureStream = helper.CreateProcedureStream();
                        pImageOut = helper.CreateNativeSegments();
                        return (int)HawkDefinitions.HawkHresults.HAWK_S_EXECUTE_FINAL;
                    }

                    ppProcedureStream = null;
                    AppendParameterImageRead(helper);
                    _parameterImageReadAdded = true;

                    pImageOut = helper.CreateNativeSegments();
                    ppProcedureStream = helper.CreateProcedureStream();

                    pnPercent = 90; 
                    return (int)HawkDefinitions.HawkHresults.S_OK;
                }

                ppProcedureStream = helper.CreateProcedureStream();
                pImageOut = helper.CreateNativeSegments();

                return (int)HawkDefinitions.HawkHresults.S_FALSE;
            }
            catch (Exception exc)
            {
                // Errors go back as an HRESULT, and nothing is logged here, unlike AnalyzeImage.
                return Marshal.GetHRForException(exc);
            }

        }

        /// <summary>
        /// Builds one read pass for all tables and parameter blocks, opened by the clear-memory and
        /// loading codes and closed by the end-of-sequence code. Every block goes through
        /// AddEmptyImageSegmentAndProcedureIfRequiered, so blocks that already have a segment are
        /// read again.
        /// </summary>
        private void AppendParameterImageRead(ImageHelper helper)
        {
            // Open handshake for under/overflow operation
            helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_Start));
            helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_Load));

            // 1)  MemoryRead Association  Table
            uint associationTableLength = 511;
            AddEmptyImageSegmentAndProcedureIfRequiered(helper, DownloadDefinitions.BaseAddressDeviceAssociationTable, associationTableLength);
            
            // 2) MemoryRead CommunicationObjectTable
            uint communicationTableLenth =  (DownloadDefinitions.MaxCommunicationObjects * 4) + 3;
            AddEmptyImageSegmentAndProcedureIfRequiered(helper, DownloadDefinitions.BaseAddressDeviceCommunicationObjectTable, communicationTableLenth);

            // 3) MemoryRead addresss Table
            uint addressTableLength = 511;
            AddEmptyImageSegmentAndProcedureIfRequiered(helper, DownloadDefinitions.BaseAddressDeviceAddressTable, addressTableLength);

            // 4) MemoryRead common parameters
            AddEmptyImageSegmentAndProcedureIfRequiered(helper, DownloadDefinitions.BaseAddressCommonParameter, (uint)CommonParameters.ImageSize);

            // 5) MemoryRead commun. object parameters
            AddEmptyImageSegmentAndProcedureIfRequiered(helper, DownloadDefinitions.BaseAddressObject, DownloadDefinitions.MaxCommunicationObjects * (uint)ExternalInOutParameter.ImageSize);

            // 6) MemoryRead logicle elements parameters
            AddEmptyImageSegmentAndProcedureIfRequiered(helper, DownloadDefinitions.BaseAddressLogicalElement, (uint)DownloadDefinitions.MaxLogicalElements * (uint)LogicalElementParameter.ImageSize);

            // 7) MemoryRead logical element input parameters
            AddEmptyImageSegmentAndProcedureIfRequiered(helper, DownloadDefinitions.BaseAddressLogicalElementInput, (uint)DownloadDefinitions.MaxLogicalElementInputs * (uint)LogicalElementInputParameter.ImageSize);

            // 8) MemoryRead gate parameters
            AddEmptyImageSegmentAndProcedureIfRequiered(helper, DownloadDefinitions.BaseAddressGate, (uint)DownloadDefinitions.MaxGates * (uint)GateParameter.ImageSize);

            // 9) MemoryRead timer parameters
            AddEmptyImageSegmentAndProcedureIfRequiered(helper, DownloadDefinitions.BaseAddressTimer, (uint)DownloadDefinitions.MaxTimers * (uint)TimerParameter.ImageSize);

            // 10) MemoryRead comparator parameters
            AddEmptyImageSegmentAndProcedureIfRequiered(helper, DownloadDefinitions.BaseAddressValueComparator, (uint)DownloadDefinitions.MaxValueComparators * (uint)ValueComparatorParameter.ImageSize);


            // make init and exit image sequences
            helper.AddProcedure(new Procedure(Procedure.EibAdm1Codes.ADM1_End));
                        
        }

 
        private void AddEmptyImageSegmentAndProcedureIfRequiered(ImageHelper helper, uint baseAddress, uint byteCount)
        {
            // look for an exisiting segment to refer to
            var resloc = new ResourceLocation(DownloadDefinitions.AddressSpaceUserMemory, baseAddress, ushort.MinValue, ushort.MinValue);
            var segment = helper.FindImageSegment(resloc);

            // not found? if not, create it now for the case without TAL Layout information
            if (segment == null)
            {
                // create new segment without data
                segment = new ImageSegment(resloc, new byte[byteCount], new byte[byteCount]);

                // add it as only a const byte array is expected
                helper.AddImageSegment(segment);
            }

            // always add the procedure that triggers segments to read from devices
            helper.AddProcedure(Procedure.CreateLoadImageUserMemoryProcedure(baseAddress, baseAddress + byteCount -1)); 

        }
        #endregion

    }
}
