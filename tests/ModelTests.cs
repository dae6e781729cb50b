/*
 * Tests the logic model through the command factory. The constructor rebuilds the static registry
 * for each test. The Add, Link and Do helpers assert that a command validates as Ok before running
 * it. Results are compared through the text Dump writes. The tests cover saving to and loading
 * from a temporary XML file, undo and redo by markers (including redo after a conflicting or
 * shrinking change), deleting an element with its links, refused links with their messages, and
 * the points of every template in the templates file.
 */
using System;
using System.Collections;
using System.IO;
using System.Resources;
using System.Text;
using LogicTimeDefinitions;
using LogicTimeValidators;
using LSGLLogic;
using LSGLLogic.LSGLLoader;
using LSGLLogic.LSGLValidators;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLUndoInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using VallaVel;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The logic model of LSGLLogicInterfaces and LSGLLogic: layouts built by commands from the building blocks, saved and
	/// loaded, undone and redone, refused; wired as VallaVel Framework.Startup and RegisterValidators do.
	/// </summary>
	[Collection( "LogicRegistry" )]
	public class ModelTests
	{
		/// <summary>
		/// The templates file sits next to the test assembly; the constructor and the template test
		/// both load it from this path.
		/// </summary>
		private static readonly string s_templatesFile = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "LT02_Templates.xml" );

		/// <summary>
		/// xUnit makes a new instance for each test, so both fields start fresh. The save test
		/// reassigns _layout to the loaded layout so that Add then works on it.
		/// </summary>
		private ILogicComandFactory _commands;
		private ILayout _layout;

		public ModelTests()
		{
			// The registry is static and shared by all tests in the collection, so visitors and
			// listeners left by an earlier test are cleared before anything is created.
			LogicRegistry.ClearVisitors();
			LogicRegistry.ClearCommandListeners();
			LogicRegistry.LogicComandFactory = new LogicComandFactory();
			LogicRegistry.LogicFactory = new LogicFactory();
			// A new chain for each test replaces whatever validator the previous test left in
			// ValidatorRegistry.
			ValidatorRegistry.Validator = new ValidatorChain();
			// The building blocks are loaded before the framework's validators are registered and
			// before the layout is created.
			LogicRegistry.BuildingBlocks = new XmlTemplateLoader( s_templatesFile ).Load();
			Framework.Get().RegisterValidators();
			_commands = LogicRegistry.LogicComandFactory;
			_layout = LogicRegistry.LogicFactory.CreateLayout();
		}

		private static readonly Guid s_and2 = TemplateDefinitions.s_templateIdAndGatter2Inputs;

		/// <summary>
		/// Looks up the template by id, validates the add command against _layout and fails the
		/// test unless it is Ok, then runs it and returns the new element.
		/// </summary>
		private IElement Add( Guid templateId )
		{
			IAddElementComand command = _commands.CreateAddElementComand( _layout, LogicRegistry.BuildingBlocks.GetTemplate( templateId ) );
			Assert.Equal( ComandResult.ResultEnum.Ok, command.Validate().Result );
			return command.Add();
		}

		/// <summary>
		/// Same pattern as Add, but for a link from an out point to an in point; the link returned
		/// is the object that the layout and both points then hold.
		/// </summary>
		private ILink Link( IOutPoint from, IInPoint to )
		{
			IAddLinkComand command = _commands.CreateAddLinkComand( from, to );
			Assert.Equal( ComandResult.ResultEnum.Ok, command.Validate().Result );
			return command.Add();
		}

		/// <summary>
		/// For commands whose effect is checked on the objects they change rather than on a return
		/// value.
		/// </summary>
		private static void Do( IComand command )
		{
			Assert.Equal( ComandResult.ResultEnum.Ok, command.Validate().Result );
			command.Do();
		}

		/// <summary>Everything a layout file keeps, as text, in the layout's order.</summary>
		private static string Dump( ILayout layout )
		{
			StringBuilder text = new StringBuilder();
			foreach( IElement element in layout.GetElements() )
			{
				text.AppendFormat( "E {0} {1} {2}\n", element.GetId(), element.GetName(), element.TemplateId );
				foreach( IParameter parameter in element.GetParameters() )
					text.AppendFormat( " P {0}={1}\n", parameter.Name, parameter.Value );
				foreach( IElementPoint point in element.GetInPoints() )
					text.AppendFormat( " I {0} {1} {2}\n", point.GetName(), point.Inverted, point.Links.Count );
				foreach( IElementPoint point in element.GetOutPoints() )
					text.AppendFormat( " O {0} {1} {2}\n", point.GetName(), point.Inverted, point.Links.Count );
			}
			foreach( ILink link in layout.GetLinks() )
				text.AppendFormat( "L {0} {1}.{2} -> {3}.{4}\n", link.GetId(), link.GetOutElement().GetId(), link.GetOutPoint().GetName(),
					link.GetInElement().GetId(), link.GetInPoint().GetName() );
			return text.ToString();
		}

		[Fact]
		public void LayoutBuiltFromTemplatesIsSavedAndLoadedBackEqual()
		{
			// Builds ExternalIn to AND.In2 to Timer, with a renamed gatter, an inverted input and
			// a changed timer parameter, so every record kind in Dump carries a non-default value.
			IElement input = Add( TemplateDefinitions.s_templateIdExternalIn );
			IElement gatter = Add( s_and2 );
			IElement timer = Add( TemplateDefinitions.s_templateIdTimer );
			// The name holds characters that XML must escape. The Contains check below shows that
			// Dump sees it as typed; the equality check shows that it survives the file.
			Do( _commands.CreateRenameElementComand( gatter, "Door & <window>" ) );
			Link( input.GetOutPoint( "Out" ), gatter.GetInPoint( "In2" ) );
			Link( gatter.GetOutPoint( "Out" ), timer.GetInPoint( "In" ) );
			Do( _commands.CreateSetPointInversionComand( gatter.GetInPoint( "In2" ), true ) );
			Do( _commands.CreateSetParameterComand( timer.GetParameter( "DelayOn" ), "120" ) );

			// A unique name in the temp folder, so repeated runs never share a file.
			string file = Path.Combine( Path.GetTempPath(), "ModelTests-" + Guid.NewGuid() + ".xml" );
			try
			{
				// Each step uses a new loader on the same path: create the file empty, write the
				// layout, read it back.
				new XmlLayoutLoader( file ).CreateEmptyFile();
				new XmlLayoutLoader( file ).Save( _layout );
				ILayout loaded = new XmlLayoutLoader( file ).Load();

				Assert.Same( loaded, LogicRegistry.LastLoadedLayout );
				Assert.Contains( "Door & <window>", Dump( _layout ) );
				Assert.Equal( Dump( _layout ), Dump( loaded ) );
				// A freshly loaded layout has no undo history.
				Assert.Empty( loaded.UndoManager.UndoMarkers );

				// Ids go on after the highest one loaded, so a new element links without clashing.
				_layout = loaded;
				IElement added = Add( TemplateDefinitions.s_templateIdExternalOut );
				Link( loaded.GetElement( timer.GetId() ).GetOutPoint( "Out" ), added.GetInPoint( "In" ) );
				// Elements and links share one table keyed by id, so any id used twice, by any two
				// of them, lowers the count.
				Hashtable ids = new Hashtable();
				foreach( IElement element in loaded.GetElements() )
					ids[element.GetId()] = element;
				foreach( ILink link in loaded.GetLinks() )
					ids[link.GetId()] = link;
				// Three loaded elements plus the new output make 4, and two loaded links plus the
				// new one make 3: seven distinct ids.
				Assert.Equal( 4 + 3, ids.Count );
			}
			finally
			{
				// Runs even when an assertion fails, so the temp file does not outlive the test.
				File.Delete( file );
			}
		}

		[Fact]
		public void UndoToMarkerUndoesItsStepsAndRedoToMarkerBringsBackOnlyThose()
		{
			// Three markers each wrap one step: two adds, one link, one inversion. UndoMarkers and
			// RedoMarkers list the newest first, as the assertions below read them.
			IUndoManager undo = _layout.UndoManager;
			IUndoMarker added = undo.OpenUndoMarker( "add" );
			IElement a = Add( s_and2 );
			IElement b = Add( s_and2 );
			undo.ApproveUndoMarker( added );
			IUndoMarker linked = undo.OpenUndoMarker( "link" );
			ILink link = Link( a.GetOutPoint( "Out" ), b.GetInPoint( "In1" ) );
			undo.ApproveUndoMarker( linked );
			IUndoMarker inverted = undo.OpenUndoMarker( "invert" );
			Do( _commands.CreateSetPointInversionComand( b.GetInPoint( "In1" ), true ) );
			undo.ApproveUndoMarker( inverted );
			string built = Dump( _layout );

			// Undoing to linked also undoes the later inverted marker, leaving only the two added
			// elements.
			undo.UndoTo( linked );
			Assert.Empty( _layout.GetLinks() );
			Assert.False( a.GetOutPoint( "Out" ).IsLinked() );
			Assert.False( b.GetInPoint( "In1" ).Inverted );
			// Only added is left to undo; the redo list holds inverted before linked.
			Assert.Equal( new object[] { added }, new ArrayList( undo.UndoMarkers ).ToArray() );
			Assert.Equal( new object[] { inverted, linked }, new ArrayList( undo.RedoMarkers ).ToArray() );

			// The last redo entry is linked, the oldest step undone. Redoing to it brings the link
			// back but leaves the inversion undone.
			undo.RedoTo( (IRedoMarker)undo.RedoMarkers[undo.RedoMarkers.Count - 1] );
			// Assert.Same checks that redo restores the very link object, not an equal copy.
			Assert.Same( link, Assert.Single( _layout.GetLinks() ) );
			Assert.Same( link, Assert.Single( b.GetInPoint( "In1" ).Links ) );
			Assert.False( b.GetInPoint( "In1" ).Inverted );

			// Redoing the remaining marker brings the layout back to the text recorded before any
			// undo.
			undo.RedoTo( (IRedoMarker)inverted );
			Assert.Equal( built, Dump( _layout ) );
			Assert.Empty( undo.RedoMarkers );
		}

		[Fact]
		public void RedoOfALinkWhoseInPointWasLinkedSinceIsDroppedAndRedoAfterLaterDeletesComesBack()
		{
			IElement a = Add( s_and2 );
			IElement b = Add( s_and2 );
			IElement c = Add( s_and2 );
			IUndoManager undo = _layout.UndoManager;
			// The link from a is made and then undone, so it waits on the redo list while b.In1 is
			// free.
			IUndoMarker first = undo.OpenUndoMarker( "link a" );
			Link( a.GetOutPoint( "Out" ), b.GetInPoint( "In1" ) );
			undo.ApproveUndoMarker( first );
			undo.UndoTo( first );
			// b.In1 is taken by a link from c while the link from a is still waiting to be redone.
			IUndoMarker second = undo.OpenUndoMarker( "link c" );
			ILink link = Link( c.GetOutPoint( "Out" ), b.GetInPoint( "In1" ) );
			undo.ApproveUndoMarker( second );

			// Redoing first would give b.In1 a second source; after it nothing is left to redo and
			// only the link from c remains.
			undo.RedoTo( (IRedoMarker)first );

			Assert.Empty( undo.RedoMarkers );
			Assert.Same( link, Assert.Single( b.GetInPoint( "In1" ).Links ) );
			Assert.False( a.GetOutPoint( "Out" ).IsLinked() );
			Assert.Same( link, Assert.Single( _layout.GetLinks() ) );

			// No conflict, but the element and link lists have shrunk since the undo.
			IUndoMarker third = undo.OpenUndoMarker( "add d" );
			// d is added and linked into a.In1, then undone. Deleting c and b afterwards means
			// redo must put d back into lists that are shorter than when it left.
			IElement d = Add( s_and2 );
			ILink linkD = Link( d.GetOutPoint( "Out" ), a.GetInPoint( "In1" ) );
			undo.ApproveUndoMarker( third );
			undo.UndoTo( third );
			Do( _commands.CreateDeleteElementComand( c ) );
			Do( _commands.CreateDeleteElementComand( b ) );

			undo.RedoTo( (IRedoMarker)third );

			// a keeps its place, d goes after it, and b and c stay deleted.
			Assert.Equal( new object[] { a, d }, new ArrayList( _layout.GetElements() ).ToArray() );
			Assert.Same( linkD, Assert.Single( _layout.GetLinks() ) );
			Assert.Same( linkD, Assert.Single( a.GetInPoint( "In1" ).Links ) );
		}

		[Fact]
		public void DeletingAnElementTakesItsLinksAndUndoPutsAllBack()
		{
			IElement input = Add( TemplateDefinitions.s_templateIdExternalIn );
			IElement gatter = Add( s_and2 );
			IElement timer = Add( TemplateDefinitions.s_templateIdTimer );
			Link( input.GetOutPoint( "Out" ), gatter.GetInPoint( "In1" ) );
			Link( gatter.GetOutPoint( "Out" ), timer.GetInPoint( "In" ) );
			string built = Dump( _layout );

			// The delete gets its own marker so that UndoTo reverses exactly this step.
			IUndoMarker deleted = _layout.UndoManager.OpenUndoMarker( "delete" );
			// Deleting the gatter also removes its two links and frees the points at their other
			// ends.
			Do( _commands.CreateDeleteElementComand( gatter ) );
			_layout.UndoManager.ApproveUndoMarker( deleted );
			Assert.Equal( new object[] { input, timer }, new ArrayList( _layout.GetElements() ).ToArray() );
			Assert.Empty( _layout.GetLinks() );
			Assert.False( input.GetOutPoint( "Out" ).IsLinked() );
			Assert.False( timer.GetInPoint( "In" ).IsLinked() );

			_layout.UndoManager.UndoTo( deleted );
			// Undo restores the gatter in its place between input and timer, with both links and
			// their link counts.
			Assert.Equal( built, Dump( _layout ) );
		}

		[Fact]
		public void LinkIntoALinkedInPointOrWithinOneElementIsRefusedWithItsReason()
		{
			IElement a = Add( s_and2 );
			IElement b = Add( s_and2 );
			Link( a.GetOutPoint( "Out" ), b.GetInPoint( "In1" ) );
			string built = Dump( _layout );

			// A second link into b.In1, which already has one, must be refused.
			IAddLinkComand second = _commands.CreateAddLinkComand( a.GetOutPoint( "Out" ), b.GetInPoint( "In1" ) );
			ComandResult result = second.Validate();
			Assert.Equal( ComandResult.ResultEnum.Failed, result.Result );
			// The message is built from the element's name and the point's name.
			Assert.Equal( "The input " + b.GetName() + ".In1 is already linked.", result.Description );
			// Add on a command that does not validate throws, and the exception message equals the
			// validation text.
			Assert.Equal( result.Description, Assert.Throws<ComandResultException>( () => second.Add() ).Message );

			// b's own output into b's own In2: refused by the same-element rule. The expected text
			// is read from that validator's resources.
			IAddLinkComand own = _commands.CreateAddLinkComand( b.GetOutPoint( "Out" ), b.GetInPoint( "In2" ) );
			result = own.Validate();
			Assert.Equal( ComandResult.ResultEnum.Failed, result.Result );
			Assert.Equal( new ResourceManager( typeof( LinkToSameElementValidator ) ).GetString( "LinkToSameElement" ), result.Description );
			Assert.Throws<ComandResultException>( () => own.Add() );

			// Neither refused command changed anything.
			Assert.Equal( built, Dump( _layout ) );
			// Three markers match the two adds and the one link; the refused commands left none.
			Assert.Equal( 3, _layout.UndoManager.UndoMarkers.Count );
		}

		[Fact]
		public void TemplatesFileHoldsEveryTemplateOfTemplateDefinitionsWithItsPoints()
		{
			// Loaded on its own, independent of the registry the constructor filled.
			IBuildingBlocks blocks = new XmlTemplateLoader( s_templatesFile ).Load();
			// AND, OR and XOR gatters exist with 1 to 8 inputs each. The in points are the base
			// name plus a 1-based index: 3 inputs give base1, base2 and base3. Each gatter has one
			// out point.
			foreach( TemplateDefinitions.GatterTypes type in new[] { TemplateDefinitions.GatterTypes.GatterTypeAND, TemplateDefinitions.GatterTypes.GatterTypeOR, TemplateDefinitions.GatterTypes.GatterTypeXOR } )
			{
				for( int inputs = 1; inputs <= 8; inputs++ )
				{
					string[] inPoints = new string[inputs];
					for( int i = 0; i < inputs; i++ )
						inPoints[i] = TemplateDefinitions.GatterInPointName + ( i + 1 );
					AssertTemplate( blocks, TemplateDefinitions.GetGatterTemplateIdByGatterTypeAndCountOfInputs( type, inputs ), inPoints, TemplateDefinitions.GatterOutPointName );
				}
			}
			AssertTemplate( blocks, TemplateDefinitions.s_templateIdExternalIn, new string[0], TemplateDefinitions.ExternalInputOutPointName );
			AssertTemplate( blocks, TemplateDefinitions.s_templateIdExternalOut, new[] { TemplateDefinitions.ExternalOutputInPointName } );
			AssertTemplate( blocks, TemplateDefinitions.s_templateIdGate, new[] { TemplateDefinitions.GateInPointName, TemplateDefinitions.GateControlInPointName }, TemplateDefinitions.GateOutPointName );
			AssertTemplate( blocks, TemplateDefinitions.s_templateIdBidirectionalGate, new[] { TemplateDefinitions.GateInPointName, TemplateDefinitions.GateControlInPointName }, TemplateDefinitions.GateOutPointName );
			AssertTemplate( blocks, TemplateDefinitions.s_templateIdTimer, new[] { TemplateDefinitions.TimerInPointName }, TemplateDefinitions.TimerOutPointName );
			// The staircase light's point names are given as literals, not as constants.
			AssertTemplate( blocks, TemplateDefinitions.s_templateIdStaircaseLight, new[] { "In" }, "Out" );
			AssertTemplate( blocks, TemplateDefinitions.s_templateIdValueComparer, new[] { TemplateDefinitions.ValueComparerIn1Name, TemplateDefinitions.ValueComparerIn2Name },
				TemplateDefinitions.ValueComparerOutName, TemplateDefinitions.ValueComparerOverflowOutName );
			// The worksheet has no points: an empty in list, and no out names passed to params.
			AssertTemplate( blocks, TemplateDefinitions.s_templateIDWorksheet, new string[0] );
		}

		/// <summary>
		/// Finds the template by id and compares its in and out point names in order. The params
		/// argument lets a caller pass none, one or two out names.
		/// </summary>
		private static void AssertTemplate( IBuildingBlocks blocks, Guid id, string[] inPoints, params string[] outPoints )
		{
			IElementTemplate template = blocks.GetTemplate( id );
			// Stops with the missing id in the message instead of failing later on a null
			// template.
			Assert.True( template != null, "no template " + id );
			Assert.Equal( id, template.GetId() );
			Assert.Equal( inPoints, Names( template.GetInPointTemplates() ) );
			Assert.Equal( outPoints, Names( template.GetOutPointTemplates() ) );
		}

		/// <summary>
		/// Collects point names in enumeration order into a string array, which Assert.Equal
		/// compares item by item.
		/// </summary>
		private static string[] Names( ICollection points )
		{
			ArrayList names = new ArrayList();
			foreach( IPoint point in points )
				names.Add( point.GetName() );
			return (string[])names.ToArray( typeof( string ) );
		}
	}
}
