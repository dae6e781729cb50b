using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using ApplicationController;
using ApplicationController.Conversion;
using DeviceExtData;
using HostObjects;
using InteropDalralioDom;
using LogicTimeDefinitions;
using LSGLLogic;
using LSGLLogic.LSGLLoader;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using MelriVel;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The jobs of ApplicationController on the real model and the host stand-in objects.
	/// </summary>
	[Collection( "LogicRegistry" )]
	public class ApplicationControllerTests
	{
		public ApplicationControllerTests()
		{
			// Clearing visitors and command listeners keeps what one test registers, such as the
			// NumberParameterManager, from reaching the next test.
			LogicRegistry.ClearVisitors();
			LogicRegistry.ClearCommandListeners();
			LogicRegistry.LogicFactory = new LogicFactory();
			LogicRegistry.LogicComandFactory = new LogicComandFactory();
			// The templates are read from LT02_Templates.xml in the test output folder; Template()
			// looks ids up in this set.
			LogicRegistry.BuildingBlocks = new XmlTemplateLoader( System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "LT02_Templates.xml" ) ).Load();
			ValidatorRegistry.Validator = null;
			// No device by default: tests that need host data set CoreRepository's device
			// themselves.
			CoreRepository.Instance.Device = null;
		}

		/// <summary>AND gate with two inputs.</summary>
		private static readonly Guid AndGate = new Guid( "A9B9A3E6-E22E-4c9c-8827-407E7B06C105" );

		private static IElementTemplate Template( Guid id )
		{
			return LogicRegistry.BuildingBlocks.GetTemplate( id );
		}

		private static string EmptyLayoutFile()
		{
			// A fresh GUID in the name keeps tests from sharing a file; each test deletes its file
			// at the end.
			string file = System.IO.Path.Combine( System.IO.Path.GetTempPath(), "act" + Guid.NewGuid().ToString( "N" ) + ".xml" );
			// LoadLayout needs a file that parses, so an empty layout is written first.
			new XmlLayoutLoader( file ).CreateEmptyFile();
			return file;
		}

		private static GraphicalElement AddElement( GraphicLayoutController controller, Guid templateId, Point position )
		{
			// The addition is wrapped in its own undo marker, as the editor does, so a later Undo
			// reverts only the step it is called after.
			controller.OpenUndoMarker( "add" );
			GraphicalElement element = controller.AddElementFromTemplate( Template( templateId ), position );
			controller.CommitUndoMarker();
			return element;
		}

		private static void AddLink( GraphicLayoutController controller, IOutPoint from, IInPoint to )
		{
			controller.OpenUndoMarker( "link" );
			// AddGraphicalLink takes the in-point first and the out-point second, the reverse of
			// this helper's parameters.
			controller.AddGraphicalLink( to, from );
			controller.CommitUndoMarker();
		}

		[Fact]
		public void SaveLayoutAndLoadLayoutKeepLogicAndPositionsInOneFile()
		{
			HostModel.ExtDataFolder = null;
			CoreRepository.Instance.Device = LogicDevice( HostModel.CreateProject( "Save" ), 0xA034, CurrentProgramPath, "Device" );
			string file = EmptyLayoutFile();
			GraphicLayoutController controller = new GraphicLayoutController();
			controller.LoadLayout( file );
			GraphicalElement input = AddElement( controller, AndGate, new Point( 20, 30 ) );
			GraphicalElement timer = AddElement( controller, TemplateDefinitions.s_templateIdTimer, new Point( 200, 45 ) );
			AddLink( controller, input.LogicElement.GetOutPoint( "Out" ), timer.LogicElement.GetInPoint( "In" ) );
			controller.SaveLayout();

			GraphicLayoutController reloaded = new GraphicLayoutController();
			reloaded.LoadLayout( file );

			// The reloaded controller has its own objects, so the check goes through element ids:
			// the single link must run from the AND gate to the timer.
			Assert.Equal( 2, reloaded.LogicLayout.GetElements().Count );
			ILink link = Assert.Single( (IEnumerable)reloaded.LogicLayout.GetLinks() ) as ILink;
			Assert.Equal( input.LogicElement.GetId(), link.GetOutElement().GetId() );
			Assert.Equal( timer.LogicElement.GetId(), link.GetInElement().GetId() );
			Assert.Single( (IEnumerable)reloaded.GraphicLinks );
			// Positions are keyed by element id so they can be matched to the elements created
			// before the save.
			Hashtable positions = new Hashtable();
			foreach( GraphicalElement element in reloaded.GraphicElements )
				positions[element.LogicElement.GetId()] = element.Position;
			Assert.Equal( new Point( 20, 30 ), positions[input.LogicElement.GetId()] );
			Assert.Equal( new Point( 200, 45 ), positions[timer.LogicElement.GetId()] );

			// A file whose logic part does not parse is refused, and link changes still redraw.
			File.WriteAllText( file, "<bad" );
			// LoadLayout throws on the broken file; the rest of the test checks that the
			// controller still raises Invalidated when link states are updated.
			Assert.ThrowsAny<Exception>( () => reloaded.LoadLayout( file ) );
			bool invalidated = false;
			reloaded.Invalidated += ( sender, args ) => invalidated = true;
			reloaded.UpdateLinksConnectorStates();
			Assert.True( invalidated );
			File.Delete( file );
		}

		[Fact]
		public void NewElementGetsTheSmallestFreeNumberOfItsPool()
		{
			// Without the manager registered, added elements get no Number parameter.
			LogicRegistry.Register( new NumberParameterManager() );
			ILayout layout = LogicRegistry.LogicFactory.CreateLayout();
			ILogicComandFactory commands = LogicRegistry.LogicComandFactory;
			IElement timer1 = commands.CreateAddElementComand( layout, Template( TemplateDefinitions.s_templateIdTimer ) ).Add();
			IElement staircase = commands.CreateAddElementComand( layout, Template( TemplateDefinitions.s_templateIdStaircaseLight ) ).Add();
			IElement timer3 = commands.CreateAddElementComand( layout, Template( TemplateDefinitions.s_templateIdTimer ) ).Add();
			// Timers and the staircase light share one pool, so they get 1, 2 and 3 in order of
			// addition.
			Assert.Equal( new[] { "1", "2", "3" }, new[] { NumberParameterManager.GetNumber( timer1 ), NumberParameterManager.GetNumber( staircase ), NumberParameterManager.GetNumber( timer3 ) } );

			// Deleting the staircase frees number 2 in the shared pool.
			commands.CreateDeleteElementComand( staircase ).Do();
			IElement gate = commands.CreateAddElementComand( layout, Template( TemplateDefinitions.s_templateIdGate ) ).Add();
			IElement timer2 = commands.CreateAddElementComand( layout, Template( TemplateDefinitions.s_templateIdTimer ) ).Add();

			// The gate gets 1 while timer 1 still holds 1, so the gate draws from a different
			// pool.
			Assert.Equal( "1", NumberParameterManager.GetNumber( gate ) );
			// Timer 2 gets the freed 2, the smallest free number, not 4.
			Assert.Equal( "2", NumberParameterManager.GetNumber( timer2 ) );
		}

		[Fact]
		public void DeletingAnElementIsUndoneAndRedoneThroughTheModel()
		{
			string file = EmptyLayoutFile();
			GraphicLayoutController controller = new GraphicLayoutController();
			controller.LoadLayout( file );
			GraphicalElement input = AddElement( controller, AndGate, new Point( 10, 10 ) );
			GraphicalElement output = AddElement( controller, TemplateDefinitions.s_templateIdTimer, new Point( 150, 10 ) );
			AddLink( controller, input.LogicElement.GetOutPoint( "Out" ), output.LogicElement.GetInPoint( "In" ) );

			controller.OpenUndoMarker( "delete" );
			// Deleting the AND gate also removes the link from its output, so both the logic
			// layout and the graphics lose one element and the link.
			controller.DeleteElement( input.LogicElement );
			controller.CommitUndoMarker();
			Assert.Single( (IEnumerable)controller.LogicLayout.GetElements() );
			Assert.Empty( (IEnumerable)controller.LogicLayout.GetLinks() );
			Assert.Single( (IEnumerable)controller.GraphicElements );
			Assert.Empty( (IEnumerable)controller.GraphicLinks );

			// Undo restores both elements and the link in the logic layout and the graphics, and
			// the gate's out-point counts as linked again.
			controller.Undo();
			Assert.Equal( 2, controller.LogicLayout.GetElements().Count );
			Assert.Single( (IEnumerable)controller.LogicLayout.GetLinks() );
			Assert.Equal( 2, controller.GraphicElements.Count );
			Assert.Single( (IEnumerable)controller.GraphicLinks );
			Assert.True( input.LogicElement.GetOutPoint( "Out" ).IsLinked() );

			// Redo repeats the delete: one element left and no link.
			controller.Redo();
			Assert.Single( (IEnumerable)controller.LogicLayout.GetElements() );
			Assert.Empty( (IEnumerable)controller.LogicLayout.GetLinks() );
			Assert.Single( (IEnumerable)controller.GraphicElements );
			File.Delete( file );
		}

		/// <summary>
		/// Device types 0x2F01 and 0xA034 passed to LogicDevice match the hex after the $ in these
		/// program paths.
		/// </summary>
		private const string FormerProgramPath = @"Manufacturers\2\ApplicationPrograms\$2F01.$34";
		private const string CurrentProgramPath = @"Manufacturers\2\ApplicationPrograms\$A034.$04";

		/// <summary>A device of a logic program: per slot one object per size (unique number slot * 10 + size code).</summary>
		private static IDevice LogicDevice( IProject project, int deviceType, string programPath, string name )
		{
			// Each of the four slots has a parameter with unique number 1000 + slot, and six
			// objects whose codes and sizes are paired by index; slot 1, for example, gives unique
			// numbers 10, 12, 13, 17, 18 and 19 with sizes 0, 1, 3, 7, 8 and 10.
			IDevice device = HostModel.CreateDevice( project, MelriVel.Device.DRAVEVIOId, deviceType, 0x10, programPath, name );
			int[] codes = { 0, 2, 3, 7, 8, 9 };
			int[] sizes = { 0, 1, 3, 7, 8, 10 };
			for( int slot = 0; slot < 4; slot++ )
			{
				IUIParameter parameter = HostModel.AddParameter( device, 1000 + slot, slot, "Object " + slot + " type", 255 );
				for( int i = 0; i < codes.Length; i++ )
					HostModel.AddCommunicationObject( device, slot, slot * 10 + codes[i], "Object " + slot, "Function", sizes[i], parameter, codes[i] );
			}
			return device;
		}

		private static string Parameter( string name, string value )
		{
			// Every parameter is written with type long, as the former layouts store them.
			return "<Parameter><Name>" + name + "</Name><Value>" + value + "</Value><Type>long</Type></Parameter>";
		}

		private static string Element( int id, string name, Guid templateId, string parameters, string inPoints, string outPoints )
		{
			// The former version kept the out-points under the in-point tag.
			return "<Element><Name>" + name + "</Name><ID>" + id + "</ID><TemplateId>" + templateId + "</TemplateId><Parameters>" + parameters
				+ "</Parameters><InPoints>" + inPoints + "</InPoints><OutPoints>" + outPoints + "</OutPoints></Element>";
		}

		private static string Point( string name )
		{
			// Used for out-points too, since the former format writes them under the InPoint tag.
			return "<InPoint><Name>" + name + "</Name><TypeId></TypeId><Inverted>false</Inverted></InPoint>";
		}

		private static string Link( int id, int from, string fromPoint, int to, string toPoint )
		{
			// ElementFrom names the source element's out-point and ElementTo the target's
			// in-point, both by element ID and point name.
			return "<Link><ID>" + id + "</ID><ElementFrom ElementId=\"" + from + "\" PointName=\"" + fromPoint + "\" /><ElementTo ElementId=\"" + to + "\" PointName=\"" + toPoint + "\" /></Link>";
		}

		private static string Position( int id, int x, int y )
		{
			// Every element gets the fixed size 60 x 40; the Id ties the position to the element
			// with the same ID.
			return "<GraphicalElement><Id>" + id + "</Id><XPos>" + x + "</XPos><YPos>" + y + "</YPos><Width>60</Width><Height>40</Height></GraphicalElement>";
		}

		private static IElement ElementNamed( ILayout layout, string name )
		{
			// Returns the first element with that name, or null when none has it.
			foreach( IElement element in layout.GetElements() )
				if( element.GetName() == name )
					return element;
			return null;
		}

		[Fact]
		public void DrawingALinkConnectorLeavesTheSharedDefaultTextFormatAsItWas()
		{
			// Drawing happens on a small off-screen bitmap; only the side effect on the default
			// format is checked.
			using( Bitmap bitmap = new Bitmap( 60, 30 ) )
			using( Graphics graphics = Graphics.FromImage( bitmap ) )
				new LinkConnector( 3 ).Draw( graphics, new Point( 10, 10 ), false );

			// The connector must not leave its own alignment on StringFormat.GenericDefault, or
			// other text drawn with that format would shift.
			Assert.Equal( StringAlignment.Near, StringFormat.GenericDefault.Alignment );
			Assert.Equal( StringAlignment.Near, StringFormat.GenericDefault.LineAlignment );
		}

		[Fact]
		public void ConverterImportsALayoutOfTheFormerPlugInVersion()
		{
			HostModel.ExtDataFolder = null;
			IProject project = HostModel.CreateProject( "Conversion" );
			// Group address Lighting / Ground floor / Light 1, which the source's input object is
			// later associated with.
			InteropDalralioDom.GroupAddress light = project.MainGroups.Add( 1, "Lighting" ).MiddleGroups.Add( 0, "Ground floor" ).GroupAddresses.Add( 1, "Light 1" );
			IDevice target = LogicDevice( project, 0xA034, CurrentProgramPath, "Target" );
			IDevice source = LogicDevice( project, 0x2F01, FormerProgramPath, "Source" );

			// The former layout: input (object 0) -> gate -> timer -> output (object 10).
			string former = "<?xml version=\"1.0\" encoding=\"utf-8\"?><LSGLLayout><Elements>"
				+ Element( 1, "In A", TemplateDefinitions.s_templateIdExternalIn, Parameter( "CommunicationObjectUniqueNumber", "0" ) + Parameter( "Send", "0" ) + Parameter( "WarmBootMode", "0" ) + Parameter( "ColdBootMode", "0" ), "", Point( "Out" ) )
				+ Element( 2, "Gate A", TemplateDefinitions.s_templateIdGate, Parameter( "Number", "1" ) + Parameter( "FilterMode", "65" ) + Parameter( "SaveEnabled", "1" ), Point( "In" ) + Point( "ControlIn" ), Point( "Out" ) )
				+ Element( 3, "Timer A", TemplateDefinitions.s_templateIdTimer, Parameter( "Number", "1" ) + Parameter( "DelayOn", "10" ) + Parameter( "DelayOff", "0" ) + Parameter( "FilterType", "255" ), Point( "In" ), Point( "Out" ) )
				+ Element( 4, "Out A", TemplateDefinitions.s_templateIdExternalOut, Parameter( "CommunicationObjectUniqueNumber", "10" ) + Parameter( "Send", "0" ), Point( "In" ), "" )
				+ "</Elements><Links>" + Link( 5, 1, "Out", 2, "In" ) + Link( 6, 2, "Out", 3, "In" ) + Link( 7, 3, "Out", 4, "In" )
				+ "</Links><GraphicalLayout><GraphicalElements>" + Position( 1, 10, 20 ) + Position( 2, 100, 20 ) + Position( 3, 200, 20 ) + Position( 4, 300, 20 )
				+ "</GraphicalElements></GraphicalLayout></LSGLLayout>";
			((IDeviceExtData)source).WriteExtData( Converter.s_formerVersionsExtDataCreatorName, Encoding.UTF8.GetBytes( former ) );
			// The source's input object is in use and sends to a group address.
			CoreRepository.Instance.Device = source;
			// Unique number 0 is slot 0, code 0: the object the former layout's input element
			// refers to.
			IDeviceCommunicationObject sourceObject = new MelriVel.CommunicationObjects( source ).GetObjectByUniqueNumber( 0 );
			CommunicationObjectController.MakeVisible( sourceObject );
			Assert.True( sourceObject.Visible );
			sourceObject.Associations.Add( light );

			// As in the editor, the target's layout is open in the editor's temp file.
			CoreRepository.Instance.Device = target;
			// The import works into the target's temp file, so that file must exist as it does
			// when the editor is open.
			CoreRepository.Instance.LayoutToDeviceBroker.ExtractLayoutToTempFile();
			// Only the source device is offered: the target, which holds the current program, is
			// not listed.
			ICollection suitable = Converter.SuitableSourceDevices;
			MelriVel.Device found = (MelriVel.Device)Assert.Single( (IEnumerable)suitable );
			Assert.Equal( "Source", found.DalralioDomDevice.Name );
			new Converter( found ).ImportInto( new MelriVel.Device( target ), true );

			// LastLoadedLayout holds the layout the import loaded into the target.
			ILayout layout = LogicRegistry.LastLoadedLayout;
			Assert.Equal( 4, layout.GetElements().Count );
			Assert.Equal( 3, layout.GetLinks().Count );
			// The gate's former FilterMode 65 becomes FilterMode 1 plus AddFunction 1, and
			// SaveEnabled is dropped; the timer gains PulseDuration 0 and keeps DelayOn 10.
			IElement gate = ElementNamed( layout, "Gate A" );
			Assert.Equal( "1", gate.GetParameter( "AddFunction" ).Value );
			Assert.Equal( "1", gate.GetParameter( "FilterMode" ).Value );
			Assert.Null( gate.GetParameter( "SaveEnabled" ) );
			Assert.Equal( "0", ElementNamed( layout, "Timer A" ).GetParameter( "PulseDuration" ).Value );
			Assert.Equal( "10", ElementNamed( layout, "Timer A" ).GetParameter( "DelayOn" ).Value );
			Assert.True( ElementNamed( layout, "Out A" ).GetInPoint( "In" ).IsLinked() );

			// The layout is the target's now, and its input object took over the source's association.
			Assert.IsType<byte[]>( ((IDeviceExtData)target).ReadExtData( LayoutToDeviceBroker.s_deviceExtDataCreatorName ) );
			// Target object 0 must now be visible and carry the one association moved over from
			// the source's object 0.
			IDeviceCommunicationObject targetObject = new MelriVel.CommunicationObjects( target ).GetObjectByUniqueNumber( 0 );
			Assert.True( targetObject.Visible );
			Assert.Equal( 1, targetObject.Associations.Count );
			// Cleared so no later code in this process sees the target as the current device.
			CoreRepository.Instance.Device = null;
		}
	}
}
