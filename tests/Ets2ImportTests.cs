using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using DeviceExtData;
using Ets2Import;
using HostObjects;
using InteropDalralioDom;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;
using MelriVel;
using VallaVel;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Ets2Import: a device of the older host version, whose layout is kept in its parameter
	/// strings, is converted into a new logic device while the plug-in runs as for the editor
	/// (framework started, validators registered). Needs MONO_IOMAP=all (baggage folder path).
	/// </summary>
	[Collection( "LogicRegistry" )]
	public class Ets2ImportTests
	{
		private const string CurrentProgramPath = @"Manufacturers\2\ApplicationPrograms\$A034.$04";
		private const string Ets2ProgramPath = @"Manufacturers\2\ApplicationPrograms\$2F01.$04";
		private static readonly int[] s_typeCodes = { 0, 2, 3, 7, 8, 9 };
		private static readonly int[] s_objectSizes = { 0, 1, 3, 7, 8, 10 };

		/// <summary>The logic device of the current program: 20 object slots, one object per size each.</summary>
		private static IDevice LogicDevice( IProject project )
		{
			IDevice device = HostModel.CreateDevice( project, MelriVel.Device.DRAVEVIOId, 0xA034, 0x10, CurrentProgramPath, "Logic device" );
			for( int slot = 0; slot < 20; slot++ )
			{
				IUIParameter parameter = HostModel.AddParameter( device, 1000 + slot, slot, "Object " + slot + " type", 255 );
				for( int i = 0; i < s_typeCodes.Length; i++ )
					HostModel.AddCommunicationObject( device, slot, slot * 10 + s_typeCodes[i], "Object " + slot, "Function", s_objectSizes[i], parameter, s_typeCodes[i] );
			}
			return device;
		}

		/// <summary>A string kept as parameters of 256 characters from this display order on; records beyond the given ones are empty.</summary>
		private static void Parameters( IDevice device, int displayOrder, string records, int count, string empty )
		{
			StringBuilder value = new StringBuilder( records );
			while( value.Length < count * empty.Length )
				value.Append( empty );
			string text = value.ToString();
			for( int i = 0; i * 256 < text.Length; i++ )
				HostModel.AddParameter( device, displayOrder + i, displayOrder + i, "Layout", text.Substring( i * 256, Math.Min( 256, text.Length - i * 256 ) ) );
		}

		/// <summary>Name (36 characters), number, X, Y (from the bottom), width and height, 4 hex digits each.</summary>
		private static string Ui( string name, int number, int x, int y )
		{
			return name.PadRight( 36 ) + number.ToString( "X4" ) + x.ToString( "X4" ) + y.ToString( "X4" ) + "00000000";
		}

		/// <summary>
		/// The older device: inputs in object slots 0 and 1 (unique numbers 0, 10), output in slot 2 (20),
		/// each linked with a group address; an AND gate of both inputs (second negated) writing marker 0;
		/// a gate from marker 0 to the output, controlled by input 0 (negated), filter 1; a timer on input 1
		/// (off delay 30, on delay 5); a worksheet. Addresses: input slot n 0xC100 + 3n, output slot n
		/// 0x0700 + 3n, marker n 0x0958 + 3n.
		/// </summary>
		private static IDevice Ets2Device( IProject project )
		{
			IDevice device = HostModel.CreateDevice( project, MelriVel.Device.DRAVEVIOId, 0x2F01, 0, Ets2ProgramPath, "ETS2 logic device" );
			for( int slot = 0; slot < 3; slot++ )
				HostModel.AddCommunicationObject( device, slot, slot * 10, "Object " + slot, "Function", 0, null, null );
			int sub = 0;
			foreach( IDeviceCommunicationObject deviceObject in device.DeviceCommunicationObjects )
				deviceObject.Associations.Add( project.GroupAddresses["$(GroupAddress)=" + (0x800 | ++sub)] ).Send = true;

			Parameters( device, 1000, "0000000000000000" + "0000030000010002" + "0101000000000000", 200, "FFFFFFFFFFFFFFFF" );
			Parameters( device, 2000, "003C FFAF 0028 0014".Replace( " ", "" ) + "003C FEE7 0028 0014".Replace( " ", "" ) + "0834 FF87 0028 0014".Replace( " ", "" ), 200, "0000000000000000" );
			Parameters( device, 1100, "00" + "C10000" + "C10301" + "000000000000000000000000000000000000" + "0958" + "00", 50, "FF" + new string( '0', 54 ) );
			Parameters( device, 2100, Ui( "Light logic", 1, 540, 65535 - 160 ), 50, Ui( "", 0, 0, 0 ) );
			Parameters( device, 1200, "C100" + "01" + "0958" + "00" + "0706" + "00" + "01" + "00", 50, "000000000000000000C000" );
			Parameters( device, 2200, Ui( "Lock", 2, 1500, 65535 - 120 ), 50, Ui( "", 0, 0, 0 ) );
			Parameters( device, 1300, "C103" + "00" + "0000" + "00" + "FF" + "001E" + "0005", 30, "000000000000C000000000" );
			Parameters( device, 2300, Ui( "Off delay", 3, 540, 65535 - 400 ), 30, Ui( "", 0, 0, 0 ) );
			Parameters( device, 2400, Ui( "Ground floor", 1, 0, 65535 ), 30, Ui( "", 0, 0, 0 ) );
			return device;
		}

		private static IElement Named( ILayout layout, string name )
		{
			foreach( IElement element in layout.GetElements() )
				if( element.GetName() == name )
					return element;
			throw new Exception( "no element " + name );
		}

		private static IElement WithUniqueNumber( ILayout layout, string uniqueNumber )
		{
			foreach( IElement element in layout.GetElements() )
				if( element.GetParameter( ParameterDefinitions.CommunicationObjectUniqueNumberParameterName ) != null
					&& element.GetParameter( ParameterDefinitions.CommunicationObjectUniqueNumberParameterName ).Value == uniqueNumber )
					return element;
			throw new Exception( "no element of object " + uniqueNumber );
		}

		private static bool Linked( ILayout layout, IElement from, string outPoint, IElement to, string inPoint )
		{
			foreach( ILink link in layout.GetLinks() )
				if( link.GetOutPoint() == from.GetOutPoint( outPoint ) && link.GetInPoint() == to.GetInPoint( inPoint ) )
					return true;
			return false;
		}

		[Fact]
		public void CopyControllerConvertsAnEts2DeviceIntoANewLogicDevice()
		{
			HostModel.ExtDataFolder = null;
			IProject project = HostModel.CreateProject( "Ets2" );
			MiddleGroup lights = project.MainGroups.Add( 1, "Lighting" ).MiddleGroups.Add( 0, "Ground floor" );
			for( int i = 1; i <= 3; i++ )
				lights.GroupAddresses.Add( i, "Light " + i );
			IDevice logicDevice = LogicDevice( project );
			IDevice ets2Device = Ets2Device( project );
			HostModel.AddDeviceTemplate( project, MelriVel.Device.PathOfDRAVEVIOLogicTimeDeviceTemplate, logicDevice.ApplicationProgram, "New logic device" );

			Framework framework = Framework.Get();
			framework.Device = logicDevice;
			string baggage = MelriVel.Path.PathOfBaggageFolder;
			Directory.CreateDirectory( baggage );
			File.Copy( System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "LT02_Templates.xml" ), baggage + "LT02_Templates.xml", true );
			framework.Startup();
			framework.RegisterValidators();
			try
			{
				IDevice found = (IDevice)Assert.Single( (IEnumerable)CopyController.GetEts2LogicTimeDevices( project ) );
				Assert.Same( ets2Device, found );
				CopyController controller = new CopyController( ets2Device );
				IDevice copy = CopyController.InsertNewDRAVEVIOLogicTimeDevice( project );
				Assert.Equal( "New logic device", copy.Name );

				ILayout layout = controller.ApplyToThisDevice( copy, true );

				// Elements and their parameters.
				Assert.Equal( 7, layout.GetElements().Count );
				IElement in0 = WithUniqueNumber( layout, "0" );
				IElement in1 = WithUniqueNumber( layout, "10" );
				IElement out2 = WithUniqueNumber( layout, "20" );
				Assert.Equal( TemplateDefinitions.s_templateIdExternalIn, in0.TemplateId );
				Assert.Equal( TemplateDefinitions.s_templateIdExternalIn, in1.TemplateId );
				Assert.Equal( TemplateDefinitions.s_templateIdExternalOut, out2.TemplateId );
				Assert.Equal( "3", in1.GetParameter( ParameterDefinitions.HotBootModeParameterName ).Value );
				Assert.Equal( "1", in1.GetParameter( ParameterDefinitions.HotBootInitialValueParameterName ).Value );
				Assert.Equal( "2", in1.GetParameter( ParameterDefinitions.ColdBootInitialValueParameterName ).Value );
				Assert.Equal( "1", out2.GetParameter( ParameterDefinitions.SendFlagParameterName ).Value );

				IElement andGate = Named( layout, "Light logic" );
				Assert.Equal( TemplateDefinitions.s_templateIdAndGatter2Inputs, andGate.TemplateId );
				Assert.Equal( "1", andGate.GetParameter( ParameterDefinitions.NumberParameterName ).Value );
				Assert.False( andGate.GetInPoint( "In1" ).Inverted );
				Assert.True( andGate.GetInPoint( "In2" ).Inverted );
				Assert.False( andGate.GetOutPoint( "Out" ).Inverted );

				IElement gate = Named( layout, "Lock" );
				Assert.Equal( TemplateDefinitions.s_templateIdGate, gate.TemplateId );
				Assert.Equal( "2", gate.GetParameter( ParameterDefinitions.NumberParameterName ).Value );
				Assert.Equal( "1", gate.GetParameter( ParameterDefinitions.GateParameterNameFilterType() ).Value );
				Assert.True( gate.GetInPoint( "ControlIn" ).Inverted );
				Assert.False( gate.GetOutPoint( "Out" ).Inverted );

				IElement timer = Named( layout, "Off delay" );
				Assert.Equal( TemplateDefinitions.s_templateIdTimer, timer.TemplateId );
				Assert.Equal( "3", timer.GetParameter( ParameterDefinitions.NumberParameterName ).Value );
				Assert.Equal( "30", timer.GetParameter( ParameterDefinitions.TimerParameterNameDelayOff() ).Value );
				Assert.Equal( "5", timer.GetParameter( ParameterDefinitions.TimerParameterNameDelayOn() ).Value );
				Assert.Equal( "255", timer.GetParameter( ParameterDefinitions.TimerParameterNameFilterType() ).Value );

				Assert.Equal( TemplateDefinitions.s_templateIDWorksheet, Named( layout, "Ground floor" ).TemplateId );

				// Links, from the addresses (the marker joins the AND gate to the gate).
				Assert.Equal( 6, layout.GetLinks().Count );
				Assert.True( Linked( layout, in0, "Out", andGate, "In1" ) );
				Assert.True( Linked( layout, in1, "Out", andGate, "In2" ) );
				Assert.True( Linked( layout, andGate, "Out", gate, "In" ) );
				Assert.True( Linked( layout, in0, "Out", gate, "ControlIn" ) );
				Assert.True( Linked( layout, gate, "Out", out2, "In" ) );
				Assert.True( Linked( layout, in1, "Out", timer, "In" ) );

				// The validators work again after the import: an unlinked point cannot be negated.
				Assert.Equal( ComandResult.ResultEnum.Failed,
					LogicRegistry.LogicComandFactory.CreateSetPointInversionComand( timer.GetOutPoint( "Out" ), true ).Validate().Result );

				// The new device holds the layout with the positions (X / 3, Y from the top / 2).
				byte[] stored = (byte[])((IDeviceExtData)copy).ReadExtData( LayoutToDeviceBroker.s_deviceExtDataCreatorName );
				XmlDocument document = new XmlDocument();
				document.LoadXml( Encoding.UTF8.GetString( stored ).TrimStart( '\uFEFF' ) );
				XmlNode position = document.SelectSingleNode( "//GraphicalElement[Id='" + andGate.GetId() + "']" );
				Assert.Equal( "180", position["XPos"].InnerText );
				Assert.Equal( "80", position["YPos"].InnerText );
				Assert.Equal( 7, document.SelectNodes( "/LSGLLayout/Elements/Element" ).Count );
				Assert.Equal( 6, document.SelectNodes( "/LSGLLayout/Links/Link" ).Count );

				// The new device's objects are in use and took over the group addresses.
				MelriVel.CommunicationObjects objects = new MelriVel.CommunicationObjects( copy );
				foreach( int uniqueNumber in new[] { 0, 10, 20 } )
				{
					IDeviceCommunicationObject deviceObject = objects.GetObjectByUniqueNumber( uniqueNumber );
					Assert.True( deviceObject.Visible );
					Assert.Equal( 1, deviceObject.Associations.Count );
				}
			}
			finally
			{
				framework.Shutdown();
				CoreRepository.Instance.Device = null;
			}
		}
	}
}
