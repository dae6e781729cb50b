using System;
using System.Resources;
using HostObjects;
using InteropDalralioDom;
using LogicTimeDefinitions;
using LogicTimeValidators;
using LSGLLogic;
using LSGLLogic.LSGLLoader;
using LSGLLogic.LSGLValidators;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using MelriVel;
using VallaVel;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The rules of LogicTimeValidators, asked by the model's commands with the validator chain
	/// VallaVel Framework.RegisterValidators builds.
	/// </summary>
	[Collection( "LogicRegistry" )]
	public class ValidatorTests
	{
		/// <summary>
		/// Parallel arrays: the type code at each index is added with the size at the same index.
		/// For example, code 7 goes with size 7 and code 9 with size 10.
		/// </summary>
		private static readonly int[] s_typeCodes = { 0, 2, 3, 7, 8, 9 };
		private static readonly int[] s_objectSizes = { 0, 1, 3, 7, 8, 10 };

		public ValidatorTests()
		{
			LogicRegistry.ClearVisitors();
			LogicRegistry.ClearCommandListeners();
			LogicRegistry.LogicFactory = new LogicFactory();
			LogicRegistry.LogicComandFactory = new LogicComandFactory();
			LogicRegistry.BuildingBlocks = new XmlTemplateLoader( System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "LT02_Templates.xml" ) ).Load();
			CommunicationObjectController.RegisterForPreDeletionAndPostCreationEvents();
			ValidatorRegistry.Validator = new ValidatorChain();
			Framework.Get().RegisterValidators();

			HostModel.ExtDataFolder = null;
			IProject project = HostModel.CreateProject( "Project" );
			// Object numbers are slot * 10 + type code, so slot 3 with code 7 becomes 37. Each
			// slot has one type parameter numbered 1000 + slot.
			IDevice device = HostModel.CreateDevice( project, MelriVel.Device.DRAVEVIOId, 0xA034, 0x10, @"Manufacturers\2\ApplicationPrograms\$A034.$04", "Logic device" );
			for( int slot = 0; slot < 10; slot++ )
			{
				IUIParameter parameter = HostModel.AddParameter( device, 1000 + slot, slot, "Object " + slot + " type", 255 );
				for( int i = 0; i < s_typeCodes.Length; i++ )
					HostModel.AddCommunicationObject( device, slot, slot * 10 + s_typeCodes[i], "Object " + slot, "Function", s_objectSizes[i], parameter, s_typeCodes[i] );
			}
			CoreRepository.Instance.Device = device;
			// Cleared before the layout is fetched, so nothing loaded by an earlier test stays in
			// the registry.
			LogicRegistry.LastLoadedLayout = null;
			_layout = CoreRepository.Instance.Layout;
		}

		private ILayout _layout;

		/// <summary>
		/// Reads the expected text by key from the resources of the given validator type, the same
		/// text a refusal must carry.
		/// </summary>
		private static string Text( Type validator, string key )
		{
			return new ResourceManager( validator ).GetString( key );
		}

		/// <summary>
		/// Returns the command without validating it, so a test can either check Validate or call
		/// Add directly.
		/// </summary>
		private IAddElementComand AddComand( Guid templateId )
		{
			return LogicRegistry.LogicComandFactory.CreateAddElementComand( _layout, LogicRegistry.BuildingBlocks.GetTemplate( templateId ) );
		}

		/// <summary>
		/// The link always starts at the element's Out point; only the target in point varies.
		/// </summary>
		private IAddLinkComand LinkComand( IElement from, IElement to, string inPoint )
		{
			return LogicRegistry.LogicComandFactory.CreateAddLinkComand( from.GetOutPoint( "Out" ), to.GetInPoint( inPoint ) );
		}

		/// <summary>
		/// Changes the object type through an edit context and Commit, rather than by setting a
		/// parameter directly.
		/// </summary>
		private static void SetType( IElement element, CommunicationObjectController.Type type )
		{
			// As the communication object editor does it.
			CommunicationObjectController.IEditObjectContext context = CommunicationObjectController.EditObjectContext.CreateUndoableEditObject( element );
			context.ObjectType = CommunicationObjectController.MakeRepresentationalName( type );
			context.Commit();
		}

		private static void AssertRefused( IComand comand, string text )
		{
			ComandResult result = comand.Validate();
			Assert.Equal( ComandResult.ResultEnum.Failed, result.Result );
			Assert.Equal( text, result.Description );
		}

		[Fact]
		public void ElementCountsAreLimitedPerPool()
		{
			// Timers and staircase lights share 30.
			for( int i = 0; i < 29; i++ )
				AddComand( TemplateDefinitions.s_templateIdTimer ).Add();
			// 29 timers plus one staircase light fill the shared pool, after which both kinds get
			// the same refusal.
			AddComand( TemplateDefinitions.s_templateIdStaircaseLight ).Add();
			// The limit goes into the resource text as the string 30.
			string text = string.Format( Text( typeof( ElementCountValidator ), "MaximumTimersReached" ), "30" );
			AssertRefused( AddComand( TemplateDefinitions.s_templateIdTimer ), text );
			AssertRefused( AddComand( TemplateDefinitions.s_templateIdStaircaseLight ), text );

			// Value comparers: 10; the other pools are still open.
			for( int i = 0; i < ElementCountValidator.MAX_NUMBER_OF_COUNTCOMPARERS; i++ )
				AddComand( TemplateDefinitions.s_templateIdValueComparer ).Add();
			// Once the comparer limit is reached, only comparers are refused.
			AssertRefused( AddComand( TemplateDefinitions.s_templateIdValueComparer ), string.Format( Text( typeof( ElementCountValidator ), "MaximumValueComparersReached" ), "10" ) );
			// Gates, gatters, inputs and worksheets still validate as Ok while the other two pools
			// are full.
			Assert.Equal( ComandResult.ResultEnum.Ok, AddComand( TemplateDefinitions.s_templateIdGate ).Validate().Result );
			Assert.Equal( ComandResult.ResultEnum.Ok, AddComand( TemplateDefinitions.s_templateIdAndGatter2Inputs ).Validate().Result );
			Assert.Equal( ComandResult.ResultEnum.Ok, AddComand( TemplateDefinitions.s_templateIdExternalIn ).Validate().Result );
			Assert.Equal( ComandResult.ResultEnum.Ok, AddComand( TemplateDefinitions.s_templateIDWorksheet ).Validate().Result );
		}

		[Fact]
		public void ObjectTypesMustAgreeAlongAChainThroughAGate()
		{
			IElement input = AddComand( TemplateDefinitions.s_templateIdExternalIn ).Add();
			IElement gate = AddComand( TemplateDefinitions.s_templateIdGate ).Add();
			IElement output = AddComand( TemplateDefinitions.s_templateIdExternalOut ).Add();
			// The input becomes 8 bit, and reading it back confirms that the edit context
			// committed the change.
			SetType( input, CommunicationObjectController.Type._8Bit );
			Assert.Equal( CommunicationObjectController.Type._8Bit, CommunicationObjectController.GetType( input ) );

			// In and out may not be linked directly.
			AssertRefused( LinkComand( input, output, "In" ), Text( typeof( DirectLinkingExternalInOutValidator ), "ExternalInAndExternalOutCanNotBeLinkedDirectly" ) );

			// 1 byte into the gate, then the gate into a 1 bit output: refused; into 1 byte: allowed.
			LinkComand( input, gate, "In" ).Add();
			string mismatch = Text( typeof( GateLinkValidator ), "PointCanNotBeLinkedOnBitWidthMismatch" );
			// The gate carries the input's 8 bits, so an output left at its first type is refused.
			// After the output is set to 8 bit, the same link is accepted.
			AssertRefused( LinkComand( gate, output, "In" ), mismatch );
			SetType( output, CommunicationObjectController.Type._8Bit );
			LinkComand( gate, output, "In" ).Add();

			// A gate whose chain carries more than 1 bit keeps its filter off.
			IComand filter = LogicRegistry.LogicComandFactory.CreateSetParameterComand( gate.GetParameter( ParameterDefinitions.GateParameterNameFilterType() ), "0" );
			// The refusal text is formatted with the localized name of the no-filter type.
			AssertRefused( filter, string.Format( Text( typeof( GateParameterValidator ), "FilterNotOfTypeNoFilter" ),
				ParameterDefinitions.GetLocalizedNameOfFilterType( ParameterDefinitions.FilterTypes.FilterTypeNoFilter ) ) );

			// A ring of gates is walked once (each element is remembered by its id).
			IElement ringA = AddComand( TemplateDefinitions.s_templateIdGate ).Add();
			IElement ringB = AddComand( TemplateDefinitions.s_templateIdGate ).Add();
			LinkComand( ringA, ringB, "In" ).Add();
			LinkComand( ringB, ringA, "In" ).Add();
			// Validating a link out of the ring has to finish and return Ok.
			Assert.Equal( ComandResult.ResultEnum.Ok, LinkComand( ringA, AddComand( TemplateDefinitions.s_templateIdExternalOut ).Add(), "In" ).Validate().Result );

			// A 1 bit gatter may not feed a value comparer.
			IElement gatter = AddComand( TemplateDefinitions.s_templateIdAndGatter2Inputs ).Add();
			IElement comparer = AddComand( TemplateDefinitions.s_templateIdValueComparer ).Add();
			// Refused with the same mismatch text as the gate check.
			AssertRefused( LinkComand( gatter, comparer, "In1" ), mismatch );
		}

		[Fact]
		public void BidirectionalGateTakesOnlyBusObjectsAndKeepsItsOutputUninverted()
		{
			IElement bigate = AddComand( TemplateDefinitions.s_templateIdBidirectionalGate ).Add();
			IElement gate = AddComand( TemplateDefinitions.s_templateIdGate ).Add();
			IElement output = AddComand( TemplateDefinitions.s_templateIdExternalOut ).Add();
			IElement otherOutput = AddComand( TemplateDefinitions.s_templateIdExternalOut ).Add();
			IElement gatter = AddComand( TemplateDefinitions.s_templateIdAndGatter2Inputs ).Add();

			// A gatter output feeding the bidirectional gate is refused.
			AssertRefused( LinkComand( gatter, bigate, "In" ), Text( typeof( BidirectionalGateValidator ), "onlyDirectInput" ) );
			// Both gates get linked outputs, so the inversion checks below run on linked out
			// points.
			LinkComand( bigate, output, "In" ).Add();
			LinkComand( gate, otherOutput, "In" ).Add();

			// A linked gate output may be inverted; the bidirectional gate's may not.
			Assert.Equal( ComandResult.ResultEnum.Ok, LogicRegistry.LogicComandFactory.CreateSetPointInversionComand( gate.GetOutPoint( "Out" ), true ).Validate().Result );
			// Only Validate is called; nothing is actually inverted.
			AssertRefused( LogicRegistry.LogicComandFactory.CreateSetPointInversionComand( bigate.GetOutPoint( "Out" ), true ),
				Text( typeof( BidirectionalGateValidator ), "NoInversionOfOutPoint" ) );
		}
	}
}
