/*
 * Wires up and tears down the shared registries that the logic editor works through, using one
 * shared instance that Get hands out. Startup installs the command and logic factories and a new
 * validator chain, and opens the log file. It then loads the building-block templates from XML,
 * registers parameter editors per template id and attaches deletion and creation hooks. Shutdown
 * stops event dispatch, clears the registries and nulls the static slots Startup filled.
 * RegisterValidators fills the chain that Startup created, so it has to run between Startup and
 * Shutdown. Device, Layout and the broker pass straight through to CoreRepository.Instance, and
 * the undo manager is fetched lazily from the device's DOM.
 */
namespace VallaVel
{
	using System;
	using System.Diagnostics;

	using InteropDalralioDom;
	using InteropDalralioFwk;
	using OCIdlImp;

	using LoggingFramework;
	using LSGLLogicInterfaces;
	using LSGLLogicInterfaces.LSGLValidatorInterfaces;
	using LSGLLogic;
	using LSGLLogic.LSGLLoader;
	using LSGLLogic.LSGLValidators;
	using ApplicationController;
	using LogicTimeValidators;
    using MelriVel;
using LogicTimeDefinitions;

	public class Framework
	{
		/// <summary>
		/// Shared instance returned by Get, created eagerly when the type is first used; the
		/// constructor stays public, so other instances can still be made directly.
		/// </summary>
		private static Framework _framework = new Framework();

		/// <summary>
		/// Relative log folder with a leading and a trailing backslash, so
		/// InitializeLoggingFramework can join the base folder, this and the file name by plain
		/// string concatenation.
		/// </summary>
		static string s_loggingFolderEiba = "\\EIBA sc\\Log\\";

		/// <summary>
		/// Filled by DalralioUndoManager on first access and then reused; nothing in this class
		/// resets it, including Shutdown and the Device setter.
		/// </summary>
		IOleUndoManager _undo;
		/// <summary>
		/// Parent undo unit allocated once in the constructor and kept for the lifetime of this
		/// object.
		/// </summary>
		UndoParentClass _undoUnit;

		public static Framework Get()
		{
			return Framework._framework;
		}

		/// <summary>
		/// Read from CoreRepository.Instance on every access rather than cached, so it always
		/// reflects what the repository currently holds.
		/// </summary>
		public LayoutToDeviceBroker LayoutToDeviceBroker
		{
			get
			{
				return CoreRepository.Instance.LayoutToDeviceBroker;
			}
		}


		public Framework()
		{
			this._undoUnit = new UndoParentClass();
		}

		/// <summary>
		/// The order matters: factories and the validator chain are set first, then logging, then
		/// templates, editors and hooks. If the template file is missing, LoadBuildingBlocks
		/// throws. The factories, chain and logger are then already set, but no editors are
		/// registered, the remaining hooks are never attached and NumberParameterManager is never
		/// registered.
		/// </summary>
		public void Startup()
		{
			LogicRegistry.LogicComandFactory = new LogicComandFactory();
			LogicRegistry.LogicFactory = new LogicFactory();

			// RegisterValidators adds to this instance, so calling it before Startup or after
			// Shutdown reaches a null Validator and throws a NullReferenceException.
			ValidatorRegistry.Validator = new ValidatorChain();

			this.InitializeLoggingFramework();

			this.LoadBuildingBlocks();
			this.RegisterParameterEditors();
            // Runs after the templates and editors are in place, so the hooks attach to a fully
            // populated registry.
            CommunicationObjectController.RegisterForPreDeletionAndPostCreationEvents();

			PreDeletionVisitor.Register();

            // Registered last, after every other Startup step has succeeded.
            LogicRegistry.Register(new NumberParameterManager());
		}

		/// <summary>
		/// Event dispatch stops first and the device is cleared next. Visitors, command listeners
		/// and editors are cleared after that, and then the validator chain is dropped. The
		/// repository's shutdown event fires before the logger and the remaining LogicRegistry
		/// slots are nulled.
		/// </summary>
		public void Shutdown()
		{
			EventDispatcher.Shutdown();
			// Goes through the Device setter, so this clears CoreRepository.Instance.Device rather
			// than a field here.
			this.Device = null;

			LogicRegistry.ClearVisitors();
			LogicRegistry.ClearCommandListeners();
			ParameterEditorRegistry.Clear();

			ValidatorRegistry.Validator = null;

			// Fired while LogService.Log is still set, so shutdown handlers can still write to the
			// log file.
			CoreRepository.FireShutdown();

			// From here on LogService.Log is null, and anything that logs through it without a
			// null check will throw.
			LogService.Log = null;
			LogicRegistry.LastLoadedLayout = null;
			LogicRegistry.BuildingBlocks = null;
			LogicRegistry.LogicComandFactory = null;
			LogicRegistry.LogicFactory = null;
		}

		/// <summary>
		/// Adds 15 validator instances to the chain created by Startup. Startup does not call this,
		/// so the host must call it separately. Each call adds fresh instances, and this method
		/// does not check for ones already present.
		/// </summary>
		public void RegisterValidators()
		{
			ValidatorRegistry.Validator.Add(new GateParameterValidator());
			ValidatorRegistry.Validator.Add(new GateLinkValidator());
			ValidatorRegistry.Validator.Add(new DirectLinkingExternalInOutValidator());
			ValidatorRegistry.Validator.Add(new StaircaseLightLinkingValidator());
			ValidatorRegistry.Validator.Add(new ElementCountValidator());
			ValidatorRegistry.Validator.Add(new LogicElementParameterValidator());
			ValidatorRegistry.Validator.Add(new SetElementNameValidator());
			ValidatorRegistry.Validator.Add(new InputOutputElementParameterValidator());
			ValidatorRegistry.Validator.Add(new InputOutputElementLinkValidator());
			ValidatorRegistry.Validator.Add(new PointInversionValidator());
			ValidatorRegistry.Validator.Add(new Validator());
			ValidatorRegistry.Validator.Add(new LinkToSameElementValidator());
			ValidatorRegistry.Validator.Add(new BidirectionalGateValidator());
			ValidatorRegistry.Validator.Add(new ValueComparerValidator());
			ValidatorRegistry.Validator.Add(new CircleLinksValidator());
		}

		/// <summary>
		/// The device is stored in CoreRepository, not in this object, so every Framework instance
		/// and the repository see the same value.
		/// </summary>
		public IDevice Device
		{
			get
			{
				return CoreRepository.Instance.Device;
			}
			set
			{
				CoreRepository.Instance.Device = value;
			}
		}

		/// <summary>
		/// Lazily fetches the undo manager from the device DOM's "UndoManager" service and enables
		/// its undo stack once. It throws InvalidOperationException while no device is set.
		/// </summary>
		public IOleUndoManager DalralioUndoManager
		{
			get
			{
				if (this._undo == null)
				{
					if (this.Device == null)
						throw new InvalidOperationException("the device is not set yet");

					DomRoot root = this.Device.DomRoot;

					// If the service object is not an IOleUndoManager, the `as` cast yields null
					// and the Enable call throws NullReferenceException. That leaves _undo null,
					// so the next access tries the lookup again.
					this._undo = root.Service["UndoManager"] as IOleUndoManager;
					// Enable is called only on the access that populates the cache, not on later
					// reads.
					this._undo.Enable((int)UNDO_STACKS.US_UNDO);
				}

				return this._undo;
			}
		}

		/// <summary>
		/// Read-only here; the layout is set elsewhere through CoreRepository.
		/// </summary>
		public ILayout Layout
		{
			get
			{
				return CoreRepository.Instance.Layout;
			}
		}

		/// <summary>
		/// Builds the log file path from the machine-wide Common Program Files folder plus the
		/// fixed relative folder, then installs a synchronized file logger as the global
		/// LogService.Log.
		/// </summary>
		private void InitializeLoggingFramework()
		{
			// GetFolderPath returns the folder without a trailing separator, and the leading
			// backslash in s_loggingFolderEiba supplies it.
			string logging_folder_Eiba = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) +
										 s_loggingFolderEiba;
			string syncFileLogger = logging_folder_Eiba + "LZB11PlugIn.log";

			//Create the synchronized file logger that will log to global logfile
			LogService.Log = LoggingFramework.Logger.CreateSynchronizedFileLogger(syncFileLogger, 1024 * 1024 /* 1 MB */);
			// Verbose is the most detailed TraceLevel, so every message written to the log is
			// kept.
			LogService.Log.SetLogLevel(TraceLevel.Verbose);
		}

		/// <summary>
		/// Requires the template XML in the baggage folder and throws a plain Exception if it is
		/// absent. Path here is not System.IO.Path, which has no PathOfBaggageFolder member.
		/// </summary>
		private void LoadBuildingBlocks()
		{
			if (!System.IO.File.Exists(Path.PathOfBaggageFolder + "LT02_Templates.xml"))
			{
				throw new Exception("There must be a LogicTimeTemplates.xml file in the directory: " +
									Path.PathOfBaggageFolder);
			}
			// The loader's result replaces LogicRegistry.BuildingBlocks outright; earlier
			// templates are not merged.
			ITemplateLoader loader = new XmlTemplateLoader(Path.PathOfBaggageFolder + "LT02_Templates.xml");
			LogicRegistry.BuildingBlocks = loader.Load();
		}

        /// <summary>
        /// Maps template ids to the editors that handle them. One editor instance is shared across
        /// many ids, and the registry takes several editors for the same id. For example,
        /// ExternalIn ends up with five: linked-with, link-to-interface, link-to-group-address,
        /// communication object and output.
        /// </summary>
        private void RegisterParameterEditors()
        {
            // One shared instance serves all 31 ids listed below: external in and out, the 24
            // AND/OR/XOR variants with 1 to 8 inputs, timer, staircase light, gate, bidirectional
            // gate and value comparer.
            IParameterEditor lwEditor = new LinkedWithEditor();
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdExternalIn);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdExternalOut);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdAndGatter1Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdAndGatter2Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdAndGatter3Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdAndGatter4Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdAndGatter5Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdAndGatter6Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdAndGatter7Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdAndGatter8Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdOrGatter1Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdOrGatter2Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdOrGatter3Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdOrGatter4Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdOrGatter5Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdOrGatter6Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdOrGatter7Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdOrGatter8Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdXorGatter1Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdXorGatter2Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdXorGatter3Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdXorGatter4Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdXorGatter5Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdXorGatter6Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdXorGatter7Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdXorGatter8Inputs);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdTimer);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdStaircaseLight);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdGate);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdBidirectionalGate);
            ParameterEditorRegistry.Add(lwEditor, TemplateDefinitions.s_templateIdValueComparer);

            // Registered for the same 31 ids as the linked-with editor, again as one shared
            // instance.
            IParameterEditor linkToInterfaceEditor = new LinkToInterfaceEditor();
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdExternalIn);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdExternalOut);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdAndGatter1Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdAndGatter2Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdAndGatter3Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdAndGatter4Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdAndGatter5Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdAndGatter6Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdAndGatter7Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdAndGatter8Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdOrGatter1Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdOrGatter2Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdOrGatter3Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdOrGatter4Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdOrGatter5Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdOrGatter6Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdOrGatter7Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdOrGatter8Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdXorGatter1Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdXorGatter2Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdXorGatter3Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdXorGatter4Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdXorGatter5Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdXorGatter6Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdXorGatter7Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdXorGatter8Inputs);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdTimer);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdStaircaseLight);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdGate);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdBidirectionalGate);
            ParameterEditorRegistry.Add(linkToInterfaceEditor, TemplateDefinitions.s_templateIdValueComparer);
       
            // Limited to the two external element ids, the only ones here that get group-address
            // and communication-object editors.
            IParameterEditor linkToGroupAddressEditor = new LinkToGroupAddressEditor();
            ParameterEditorRegistry.Add(linkToGroupAddressEditor, TemplateDefinitions.s_templateIdExternalIn);
            ParameterEditorRegistry.Add(linkToGroupAddressEditor, TemplateDefinitions.s_templateIdExternalOut);

            IParameterEditor comObjEditor = new CommunicationObjectEditor();
            ParameterEditorRegistry.Add(comObjEditor, TemplateDefinitions.s_templateIdExternalIn);
            ParameterEditorRegistry.Add(comObjEditor, TemplateDefinitions.s_templateIdExternalOut); 

            ParameterEditorRegistry.Add(new InputParameterEditor(), CommunicationObjectController.s_inputTemplateId);
            ParameterEditorRegistry.Add(new InOutputParameterEditor(), CommunicationObjectController.s_inputTemplateId); 

            // Unlike the shared editors above, each of the two external ids gets its own
            // OutputParameterEditor instance.
            ParameterEditorRegistry.Add(new OutputParameterEditor(), TemplateDefinitions.s_templateIdExternalOut);
            ParameterEditorRegistry.Add(new OutputParameterEditor(), TemplateDefinitions.s_templateIdExternalIn); 

            // Shared by the 24 AND/OR/XOR variants only. Timer, staircase light, gate, worksheet,
            // value comparer and bidirectional gate each get a dedicated editor below instead.
            LogicElementParameterEditor logicElementParameterEditor = new LogicElementParameterEditor();
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdAndGatter1Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdAndGatter2Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdAndGatter3Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdAndGatter4Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdAndGatter5Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdAndGatter6Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdAndGatter7Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdAndGatter8Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdOrGatter1Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdOrGatter2Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdOrGatter3Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdOrGatter4Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdOrGatter5Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdOrGatter6Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdOrGatter7Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdOrGatter8Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdXorGatter1Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdXorGatter2Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdXorGatter3Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdXorGatter4Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdXorGatter5Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdXorGatter6Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdXorGatter7Inputs);
            ParameterEditorRegistry.Add(logicElementParameterEditor, TemplateDefinitions.s_templateIdXorGatter8Inputs);
            ParameterEditorRegistry.Add(new TimerParameterEditor(), TemplateDefinitions.s_templateIdTimer);
            ParameterEditorRegistry.Add(new StaircaseLightParameterEditor(), TemplateDefinitions.s_templateIdStaircaseLight);
            ParameterEditorRegistry.Add(new GateParameterEditor(), TemplateDefinitions.s_templateIdGate);
            // The worksheet id appears nowhere else in this method, so this is its only editor
            // registered here.
            ParameterEditorRegistry.Add(new WorksheetParameterEditor(), TemplateDefinitions.s_templateIDWorksheet);
            ParameterEditorRegistry.Add(new ValueComparerEditor(), TemplateDefinitions.s_templateIdValueComparer);
            ParameterEditorRegistry.Add(new BidirectionalGateEditor(), TemplateDefinitions.s_templateIdBidirectionalGate);
        }
	}
}
