/*
 * Editor controller for an input element's hot-boot and cold-boot settings. The constructor reads
 * each boot mode as a number and turns it into a localized display name. It also parses each
 * initial value with FloatableValue.FromString. Edits are kept in fields, and the element is only
 * changed in SpecializedCommit. That method maps the names back to mode numbers, writes four
 * parameters through validated set-parameter commands, and then syncs the communication object's
 * update flag. Static members give localized texts from this class's resource set.
 */
using System.Resources;

using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using MelriVel;
using System.Xml;

namespace ApplicationController
{
	public class InputParameterController : ExternalElementBaseController
	{
		#region Fields

		/// <summary>
		/// Holds the localized display name of the mode, not its number; SpecializedCommit turns it
		/// back through GetHotBootModeFromLocalizedName.
		/// </summary>
		private string				_hotBootMode;
		private string				_coldBootMode;
		private FloatableValue		_initialHotBootValue;
		private FloatableValue		_initialColdBootValue;

		/// <summary>
		/// Shared by all static and instance text lookups; resources are resolved from this type's
		/// resource set.
		/// </summary>
		private static ResourceManager _resources = new ResourceManager(typeof(InputParameterController));
		#endregion Fields

		public InputParameterController(IElement element) : base(element)
		{
			// Initial Typ im erweiterten Block
			_hotBootMode = ParameterDefinitions.GetLocalizedName(GetHotBootMode(Element));
			_coldBootMode = ParameterDefinitions.GetLocalizedName(GetColdBootMode(Element));

			_initialHotBootValue = FloatableValue.FromString(element.GetParameter(ParameterDefinitions.HotBootInitialValueParameterName).Value);
			_initialColdBootValue = FloatableValue.FromString(element.GetParameter(ParameterDefinitions.ColdBootInitialValueParameterName).Value);
		}

		#region Properties

		public static string InOutputInitialTypeNoReset
		{
			get
			{
				return _resources.GetString("txtInOutputInitialTypeReset");
			}
		}

		public static string InOutputInitialTypeResetAfterExpirations
		{
			get
			{
				return _resources.GetString("txtInOutputInitialTypeResetAfterExpirations");
			}
		}

		/// <summary>
		/// Returns the localized yes or no text for true or false.
		/// </summary>
		public static string ToLocalizedYesNo(bool booly)
		{
			return booly ? _resources.GetString("txtYes") : _resources.GetString("txtNo");
		}

		public string InitialTypeHotBoot
		{
			get { return _hotBootMode; }
			set
			{
				_hotBootMode = value;
			}
		}

		public string InitialTypeColdBoot
		{
			get { return _coldBootMode; }
			set
			{
				_coldBootMode = value;
			}
		}

		public FloatableValue InitialHotBootValue
		{
			get{ return _initialHotBootValue; }
			set { _initialHotBootValue = ObjectType.AdaptToType(value); }
		}

		/// <summary>
		/// True unless the hot-boot mode is UseInitialValueWithUpdate or UseInitialValueNoUpdate,
		/// so an initial value only applies in those two modes.
		/// </summary>
		public bool InitialHotBootValueIsFrozen
		{
			get
			{
				ParameterDefinitions.HotBootMode hotBootMode = ParameterDefinitions.GetHotBootModeFromLocalizedName(InitialTypeHotBoot);
				return (hotBootMode != ParameterDefinitions.HotBootMode.UseInitialValueWithUpdate && hotBootMode != ParameterDefinitions.HotBootMode.UseInitialValueNoUpdate);
			}
		}

		/// <summary>
		/// Same rule as InitialHotBootValueIsFrozen, applied to the cold-boot mode.
		/// </summary>
		public bool InitialColdBootValueIsFrozen
		{
			get
			{
				ParameterDefinitions.ColdBootMode coldBootMode = ParameterDefinitions.GetColdBootModeFromLocalizedName(InitialTypeColdBoot);
				return (coldBootMode != ParameterDefinitions.ColdBootMode.UseInitialValueWithUpdate && coldBootMode != ParameterDefinitions.ColdBootMode.UseInitialValueNoUpdate);
			}
		}


		public FloatableValue InitialColdBootValue
		{
			get{ return _initialColdBootValue; }
			set { _initialColdBootValue = ObjectType.AdaptToType(value); }
		}
		
		
		public bool TypeIsFrozen
		{
			get
			{
				return CommunicationObjectController.TypeIsFrozen(Element);
			}
		}
		#endregion

		#region Methods

		public static string Description
		{
			get{ return _resources.GetString("txtEditorDescription"); }
		}

		/// <summary>
		/// Each SetParameterValue call can throw; if one throws, the later parameters and the
		/// update-flag sync are not run.
		/// </summary>
		protected override void SpecializedCommit()
		{
			SetParameterValue(Element, ParameterDefinitions.HotBootModeParameterName,
				XmlConvert.ToString((int)ParameterDefinitions.GetHotBootModeFromLocalizedName(InitialTypeHotBoot)));
			SetParameterValue(Element, ParameterDefinitions.HotBootInitialValueParameterName,
				InitialHotBootValue.ToString());
			SetParameterValue(Element, ParameterDefinitions.ColdBootModeParameterName,
				XmlConvert.ToString((int)ParameterDefinitions.GetColdBootModeFromLocalizedName(InitialTypeColdBoot)));
			SetParameterValue(Element, ParameterDefinitions.ColdBootInitialValueParameterName,
				InitialColdBootValue.ToString());

			this.SetUpdateFlagAccordingToBootMode();
		}

		/// <summary>
		/// Update is enabled when either boot mode is AskBusForValue. For example, hot =
		/// AskBusForValue and cold = UseInitialValueNoUpdate gives true.
		/// </summary>
		protected void SetUpdateFlagAccordingToBootMode()
		{
			bool updateEnabled=false;
			if (ParameterDefinitions.GetHotBootModeFromLocalizedName(InitialTypeHotBoot) == ParameterDefinitions.HotBootMode.AskBusForValue ||
				ParameterDefinitions.GetColdBootModeFromLocalizedName(InitialTypeColdBoot) == ParameterDefinitions.ColdBootMode.AskBusForValue)
			{
				updateEnabled = true;
			}
			// The undoable edit is created only when the flag actually changes, so a commit that
			// changes nothing here adds no edit.
			if (CommunicationObjectController.GetObject(Element).UpdateEnabled != updateEnabled)
			{
				CommunicationObjectController.IEditObjectContext context = CommunicationObjectController.EditObjectContext.CreateUndoableEditObject(Element);
				context.UpdateEnabled=updateEnabled;
				context.Commit();
			}
		}

		/// <summary>
		/// Builds a set-parameter command, validates it, and runs Do only if validation returns Ok.
		/// Otherwise it throws ComandResultException carrying the validation result.
		/// </summary>
		private static void SetParameterValue(IElement element, string parameterName, string newValue)
		{
			IComand command = LogicRegistry.LogicComandFactory.CreateSetParameterComand(element.GetParameter(parameterName), newValue);
			ComandResult validationResult = command.Validate();
			if (validationResult.Result != ComandResult.ResultEnum.Ok)
			{
				throw new ComandResultException(validationResult);
			}

			command.Do();
		}

		#endregion

		/// <summary>
		/// The stored value is parsed with XmlConvert.ToInt16 and cast to the enum. Text that is
		/// not an integer throws, and an integer with no matching name is still cast.
		/// </summary>
		public static ParameterDefinitions.HotBootMode GetHotBootMode(IElement element)
		{
			string value=element.GetParameter(ParameterDefinitions.HotBootModeParameterName).Value;
			return (ParameterDefinitions.HotBootMode)XmlConvert.ToInt16(value);
		}

		public static ParameterDefinitions.ColdBootMode GetColdBootMode(IElement element)
		{
			string value=element.GetParameter(ParameterDefinitions.ColdBootModeParameterName).Value;
			return (ParameterDefinitions.ColdBootMode)XmlConvert.ToInt16(value);
		}
	}
}
