/*
 * Exercises MelriVel on the real logic model. xUnit creates a new instance for each test, so the
 * constructor rebuilds the static LogicRegistry state, creates a fresh project and a ten-slot
 * device, makes it current in CoreRepository and takes its layout. The tests then check the broker
 * moving layout bytes between the device's ext data and a temp file, the device objects that in
 * and out elements claim and give back, and the inconsistency and deprecated resolvers. The
 * "LogicRegistry" collection keeps these tests from running in parallel with others that share the
 * same static registry.
 */
using System;
using System.IO;
using DeviceExtData;
using HostObjects;
using InteropDalralioDom;
using LogicTimeDefinitions;
using LSGLLogic;
using LSGLLogic.LSGLLoader;
using LSGLLogicInterfaces;
using LSGLLogicInternalInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using MelriVel;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The jobs of MelriVel on the real model and the host stand-in objects: the layout
	/// between ext data and temp file, the device objects of in/out elements, and the resolvers.
	/// </summary>
	[Collection( "LogicRegistry" )]
	public class MelriVelTests
	{
		/// <summary>
		/// Index i of one array pairs with index i of the other: a type code and an object size for
		/// each of the six objects per slot.
		/// </summary>
		private static readonly int[] s_typeCodes = { 0, 2, 3, 7, 8, 9 };
		private static readonly int[] s_objectSizes = { 0, 1, 3, 7, 8, 10 };

		public MelriVelTests()
		{
			// What VallaVel Framework.Startup does for these parts.
			LogicRegistry.ClearVisitors();
			LogicRegistry.ClearCommandListeners();
			// Fresh factories and templates for each test, so elements and commands from an
			// earlier test cannot leak in.
			LogicRegistry.LogicFactory = new LogicFactory();
			LogicRegistry.LogicComandFactory = new LogicComandFactory();
			LogicRegistry.BuildingBlocks = new XmlTemplateLoader( System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "LT02_Templates.xml" ) ).Load();
			ValidatorRegistry.Validator = null;
			// The in/out tests rely on this: adding an element makes its device object visible,
			// and deleting it hides the object again.
			CommunicationObjectController.RegisterForPreDeletionAndPostCreationEvents();
			HostModel.ExtDataFolder = null;
			_project = HostModel.CreateProject( "Project" );
			_device = HostModel.CreateDevice( _project, MelriVel.Device.DRAVEVIOId, 0xA034, 0x10, @"Manufacturers\2\ApplicationPrograms\$A034.$04", "Logic device" );
			// Each slot gets six objects numbered slot * 10 + type code, so slot 5 holds 50, 52,
			// 53, 57, 58 and 59, all tied to parameter 1000 + slot.
			for( int slot = 0; slot < 10; slot++ )
			{
				IUIParameter parameter = HostModel.AddParameter( _device, 1000 + slot, slot, "Object " + slot + " type", 255 );
				for( int i = 0; i < s_typeCodes.Length; i++ )
					HostModel.AddCommunicationObject( _device, slot, slot * 10 + s_typeCodes[i], "Object " + slot, "Function", s_objectSizes[i], parameter, s_typeCodes[i] );
			}
			// The device is set before the layout is read, and the last loaded layout is cleared,
			// so the layout taken here is this device's.
			CoreRepository.Instance.Device = _device;
			LogicRegistry.LastLoadedLayout = null;
			_layout = CoreRepository.Instance.Layout;
		}

		private IProject _project;
		private IDevice _device;
		private ILayout _layout;

		private IElement Add( Guid templateId )
		{
			// Adding through the command factory rather than the layout directly lets the
			// registered listeners assign device objects.
			return LogicRegistry.LogicComandFactory.CreateAddElementComand( _layout, LogicRegistry.BuildingBlocks.GetTemplate( templateId ) ).Add();
		}

		private bool IsVisible( int uniqueNumber )
		{
			foreach( IDeviceCommunicationObject o in _device.VisibleDeviceCommunicationObjects )
				if( o.CommunicationObject.UniqueNumber == uniqueNumber )
					return true;
			return false;
		}

		/// <summary>
		/// Typed object because a device without a layout returns DBNull, and one with a layout
		/// returns a byte array.
		/// </summary>
		private object StoredLayout()
		{
			return ( (IDeviceExtData)_device ).ReadExtData( LayoutToDeviceBroker.s_deviceExtDataCreatorName );
		}

		[Fact]
		public void BrokerMovesTheLayoutBetweenExtDataAndTempFile()
		{
			LayoutToDeviceBroker broker = CoreRepository.Instance.LayoutToDeviceBroker;
			string file = broker.GetLayoutFileName();

			// The device holds no layout: an empty one, with the initialization parameter.
			Assert.True( StoredLayout() is DBNull );
			broker.ExtractLayoutToTempFile();
			Assert.Empty( new XmlLayoutLoader( file ).Load().GetElements() );
			// The seconds of the initialization parameter read back as 0 for the empty layout.
			Assert.Equal( 0u, CoreRepository.Instance.InitializationParameter.Seconds );

			// Written back with the seconds set meanwhile; the stored bytes are the file.
			CoreRepository.Instance.InitializationParameter.Seconds = 42;
			broker.WriteLayoutToDeviceExtData();
			// The stored bytes match the temp file byte for byte.
			Assert.Equal( File.ReadAllBytes( file ), (byte[])StoredLayout() );
			File.Delete( file );
			// The file is deleted first, so the next extraction must rebuild it from ext data,
			// which proves the seconds were stored.
			broker.ExtractLayoutToTempFile();
			Assert.Equal( 42u, CoreRepository.Instance.InitializationParameter.Seconds );

			// A parameter that was never read leaves the stored seconds as they are.
			new InitializationParameter( broker );
			broker.WriteLayoutToDeviceExtData();
			broker.ExtractLayoutToTempFile();
			Assert.Equal( 42u, CoreRepository.Instance.InitializationParameter.Seconds );

			// Another layout file overrides the stored one and comes back on extraction.
			string other = System.IO.Path.Combine( System.IO.Path.GetTempPath(), "broker" + Guid.NewGuid().ToString( "N" ) + ".xml" );
			ILayout layout = LogicRegistry.LogicFactory.CreateLayout();
			LogicRegistry.LogicComandFactory.CreateAddElementComand( layout, LogicRegistry.BuildingBlocks.GetTemplate( TemplateDefinitions.s_templateIdTimer ) ).Add();
			new XmlLayoutLoader( other ).Save( layout );
			// The other layout never set seconds, which is why the extraction below reads 0 again.
			broker.OverrideExtDataFromGivenLayout( other );
			File.Delete( file );
			broker.ExtractLayoutToTempFile();
			Assert.Single( new XmlLayoutLoader( file ).Load().GetElements() );
			Assert.Equal( 0u, CoreRepository.Instance.InitializationParameter.Seconds );

			// Discarded: the device holds none again, and extraction gives an empty layout.
			broker.DiscardLayoutFromDevice();
			Assert.True( StoredLayout() is DBNull );
			broker.ExtractLayoutToTempFile();
			Assert.Empty( new XmlLayoutLoader( file ).Load().GetElements() );
			File.Delete( other );
		}

		[Fact]
		public void InOutElementsGetAVisibleDeviceObjectWithItsFlagsAndLoseItOnDelete()
		{
			IElement input = Add( TemplateDefinitions.s_templateIdExternalIn );
			IElement output = Add( TemplateDefinitions.s_templateIdExternalOut );

			// Each takes the 1 bit object of the next free slot.
			Assert.Equal( 0, CommunicationObjectController.GetUniqueObjectNumber( input ) );
			// Slot 0 is taken by the input, so the output gets the first object of slot 1, number
			// 10; slot 2 (20) stays hidden.
			Assert.Equal( 10, CommunicationObjectController.GetUniqueObjectNumber( output ) );
			Assert.True( IsVisible( 0 ) );
			Assert.True( IsVisible( 10 ) );
			Assert.False( IsVisible( 20 ) );

			IDeviceCommunicationObject inObject = CommunicationObjectController.GetObject( input );
			// An input element's object communicates, transmits and accepts writes but is not read
			// or updated; an output's object is readable and not writable.
			Assert.True( inObject.CommunicationEnabled && inObject.TransmissionEnabled && inObject.WriteEnabled );
			Assert.False( inObject.ReadEnabled || inObject.UpdateEnabled );
			Assert.Equal( DalralioTransmissionPriority.dalralioTPLow, inObject.TransmissionPriority );
			// While in use, the object carries a name other than its communication object name;
			// deletion below restores it.
			Assert.NotEqual( inObject.CommunicationObjectName, inObject.Name );
			Assert.EndsWith( "0-" + CommunicationObjectController.MakeRepresentationalName( CommunicationObjectController.Type._1Bit ), CommunicationObjectController.MakeRepresentationalName( input ) );
			IDeviceCommunicationObject outObject = CommunicationObjectController.GetObject( output );
			Assert.True( outObject.ReadEnabled );
			Assert.False( outObject.WriteEnabled );

			// A group address on the input goes with it when the element is deleted.
			IGroupAddress address = _project.MainGroups.Add( 1, "Main" ).MiddleGroups.Add( 0, "Middle" ).GroupAddresses.Add( 1, "Light" );
			MelriVel.GroupAddress.Create( address ).LinkTo( input );
			Assert.Equal( 1, inObject.Associations.Count );

			// Moved to slot 3, it takes the address along and the old object keeps none.
			CommunicationObjectController.AssignToCommunicationObject( input, 3 );
			Assert.False( IsVisible( 0 ) );
			Assert.Equal( 0, inObject.Associations.Count );
			inObject = CommunicationObjectController.GetObject( input );
			Assert.Equal( 1, inObject.Associations.Count );
			// Deleting the element hides object 30, drops its address and restores its name, while
			// the output's object 10 stays visible.
			LogicRegistry.LogicComandFactory.CreateDeleteElementComand( input ).Do();
			Assert.False( IsVisible( 30 ) );
			Assert.Equal( 0, inObject.Associations.Count );
			Assert.Equal( inObject.CommunicationObjectName, inObject.Name );
			Assert.True( IsVisible( 10 ) );
		}

		[Fact]
		public void ResolversRepairADeviceAndALayoutThatDisagree()
		{
			// Added in order, these take objects 0, 10 and 20.
			IElement first = Add( TemplateDefinitions.s_templateIdExternalIn );
			IElement second = Add( TemplateDefinitions.s_templateIdExternalIn );
			IElement output = Add( TemplateDefinitions.s_templateIdExternalOut );

			// The layout: the second input claims the first one's object, and an old boot mode.
			( (IParameterInternal)second.GetParameter( ParameterDefinitions.CommunicationObjectUniqueNumberParameterName ) ).Value = "0";
			( (IParameterInternal)second.GetParameter( ParameterDefinitions.ColdBootModeParameterName ) ).Value = "5";
			// The device: the output's object hidden, another object visible with a group address.
			CommunicationObjectController.MakeObjectInvisible( CommunicationObjectController.GetObject( output ) );
			// Object 50 belongs to slot 5, which no element uses.
			IDeviceCommunicationObject stray = CommunicationObjectController.GetObjectByUniqueNumber( 50 );
			CommunicationObjectController.MakeVisible( stray );
			stray.Associations.Add( _project.MainGroups.Add( 1, "Main" ).MiddleGroups.Add( 0, "Middle" ).GroupAddresses.Add( 1, "Light" ) );

			InconsistencyResolver.Protocol protocol = new InconsistencyResolver( _device, _layout ).Resolve();

			// The resolver gives the second input a number other than the first's 0, and hides the
			// stray object 50 with its address removed; the protocol holds one orphaned
			// association, one invisible object and one unmatched visible object.
			long secondNumber = CommunicationObjectController.GetUniqueObjectNumber( second );
			Assert.Equal( 0, CommunicationObjectController.GetUniqueObjectNumber( first ) );
			Assert.NotEqual( 0, secondNumber );
			Assert.True( IsVisible( 0 ) && IsVisible( (int)secondNumber ) && IsVisible( 10 ) );
			Assert.False( IsVisible( 50 ) );
			Assert.Equal( 0, stray.Associations.Count );
			Assert.Single( protocol.OrphanedAssociations );
			Assert.Single( protocol.InvisibleObjects );
			Assert.Single( protocol.UnmatchedVisibleObjects );

			DeprecatedResolver deprecated = new DeprecatedResolver( _layout );
			deprecated.Resolve();
			Assert.True( deprecated.HasBeenModified );
			// The deprecated cold boot mode 5 is rewritten to 3.
			Assert.Equal( "3", second.GetParameter( ParameterDefinitions.ColdBootModeParameterName ).Value );
			// A second run over the repaired layout changes nothing, so HasBeenModified is false.
			deprecated = new DeprecatedResolver( _layout );
			deprecated.Resolve();
			Assert.False( deprecated.HasBeenModified );
		}
	}
}
