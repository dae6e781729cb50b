/*
 * Exercises the download plug-in end to end on a synthetic device. MakeDevice builds a device with
 * 20 parameter slots of communication objects, and EditLayout draws a five-element logic layout
 * through the editor's controller and saves it. Download then drives MultiPassCreateImage through
 * seven passes, feeding each pass's output image into the next. The image captured at pass four is
 * sliced with Block to check fixed-address tables, then handed back to AnalyzeImage. Layout
 * renders the layout stored in the device's ext data as a sorted text listing, so the edited and
 * rebuilt layouts compare as strings. The warning-form test reads private fields by reflection, so
 * renaming those fields breaks it.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ApplicationController;
using DeviceCreateImage;
using DownloadComponent;
using HostObjects;
using InteropDalralioDom;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;
using MelriVel;
using pelrivik.DownloadImageHelper;
using VallaVel;
using Xunit;
using static Tests.Editing;
using IStream = DeviceCreateImage.IStream;
using ResourceLocation = pelrivik.DownloadImageHelper.ResourceLocation;

namespace Tests
{
	/// <summary>
	/// DownloadComponent with pelrivik.DownloadImageHelper: the image built from a small layout (a gatter, a timer, a gate,
	/// an external input and output), the layout rebuilt from that image, the download warning for a
	/// newer program version, and a call after the last pass. Needs DISPLAY (Xvfb) and MONO_IOMAP=all.
	/// </summary>
	[Collection( "LogicRegistry" )]
	public class DownloadTests
	{
		/// <summary>
		/// Hands the wrapped device to the plug-in through get_DeviceRef; each MultiPassCreateImage
		/// and AnalyzeImage call here gets a fresh wrapper around the same device.
		/// </summary>
		private class DeviceData : IDeviceData
		{
			private readonly IDevice _device;
			public DeviceData( IDevice device ) { _device = device; }
			public void get_DeviceRef( out object pVal ) { pVal = _device; }
		}

		/// <summary>
		/// Parallel to s_objectSizes: index i pairs a type code with an object size, and the code
		/// is the last digit of the object number, so slot 3 with type 7 gives object 37 of size 7.
		/// </summary>
		private static readonly int[] s_typeCodes = { 0, 2, 3, 7, 8, 9 };
		private static readonly int[] s_objectSizes = { 0, 1, 3, 7, 8, 10 };
		/// <summary>
		/// The COM success code S_FALSE, which the asserts expect from the plug-in's last call of a
		/// pass sequence.
		/// </summary>
		private const int S_FALSE = 1;

		private static IDevice MakeDevice()
		{
			HostModel.ExtDataFolder = null;
			IProject project = HostModel.CreateProject( "Project" );
			// The id 0xA034 and version 0x10 given here are the values VersionImage's bytes carry
			// back in the version answer.
			IDevice device = HostModel.CreateDevice( project, MelriVel.Device.DRAVEVIOId, 0xA034, 0x10, @"Manufacturers\2\ApplicationPrograms\$A034.$04", "Logic device" );
			// Each of the 20 slots gets a parameter numbered 1000 + slot and six objects numbered
			// slot * 10 + type code, so dividing an object number by 10 recovers its slot, as
			// EditLayout does.
			for( int slot = 0; slot < 20; slot++ )
			{
				IUIParameter parameter = HostModel.AddParameter( device, 1000 + slot, slot, "Object " + slot + " type", 255 );
				for( int i = 0; i < s_typeCodes.Length; i++ )
					HostModel.AddCommunicationObject( device, slot, slot * 10 + s_typeCodes[i], "Object " + slot, "Function", s_objectSizes[i], parameter, s_typeCodes[i] );
			}
			Framework framework = Framework.Get();
			framework.Device = device;
			string baggage = MelriVel.Path.PathOfBaggageFolder;
			Directory.CreateDirectory( baggage );
			// The template file is copied from the test output folder, overwriting any copy left
			// by an earlier test, and an empty help file is created beside it.
			File.Copy( System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "LT02_Templates.xml" ), baggage + "LT02_Templates.xml", true );
			File.WriteAllText( baggage + "DRAVEVIO_LT02_1.chm", "" );
			return device;
		}

		/// <summary>
		/// Input -> AND.In1, AND.In2 and (negated) Gate.ControlIn; AND.Out -> Timer.In; Timer.Out -> Gate.In;
		/// Gate.Out -> Output. The layout is saved into the device's ext data as the editor does.
		/// </summary>
		private static Hashtable EditLayout( IDevice device )
		{
			// Startup and RegisterValidators run before the controller is created; the finally
			// block shuts the framework down even when a link or assert throws.
			Framework framework = Framework.Get();
			framework.Startup();
			framework.RegisterValidators();
			try
			{
				GraphicLayoutController controller = new GraphicLayoutController();
				Hashtable e = new Hashtable();
				e["in"] = Add( controller, TemplateDefinitions.s_templateIdExternalIn, 40 );
				e["and"] = Add( controller, TemplateDefinitions.s_templateIdAndGatter2Inputs, 200 );
				e["timer"] = Add( controller, TemplateDefinitions.s_templateIdTimer, 360 );
				e["gate"] = Add( controller, TemplateDefinitions.s_templateIdGate, 520 );
				e["out"] = Add( controller, TemplateDefinitions.s_templateIdExternalOut, 680 );
				IElement input = (IElement)e["in"], and = (IElement)e["and"], timer = (IElement)e["timer"], gate = (IElement)e["gate"], output = (IElement)e["out"];
				Link( controller, input.GetOutPoint( "Out" ), and.GetInPoint( "In1" ) );
				Link( controller, input.GetOutPoint( "Out" ), and.GetInPoint( "In2" ) );
				Link( controller, input.GetOutPoint( "Out" ), gate.GetInPoint( "ControlIn" ) );
				Link( controller, and.GetOutPoint( "Out" ), timer.GetInPoint( "In" ) );
				Link( controller, timer.GetOutPoint( "Out" ), gate.GetInPoint( "In" ) );
				Link( controller, gate.GetOutPoint( "Out" ), output.GetInPoint( "In" ) );
				controller.UserInitiatedInvertPoint( gate.GetInPoint( "ControlIn" ) );
				Assert.True( gate.GetInPoint( "ControlIn" ).Inverted );
				controller.SaveLayoutAs( System.IO.Path.GetTempFileName() );
				// Keys are copied to an array first because assigning a Hashtable value while
				// enumerating its Keys invalidates the enumerator.
				foreach( string key in e.Keys.Cast<string>().ToArray() )
				{
					IElement element = (IElement)e[key];
					// Each element is replaced by its slot: external in/out by object number
					// divided by 10 (object 37 gives slot 3), logic elements by their one-based
					// number parameter minus one, so number 1 becomes index 0.
					e[key] = key == "in" || key == "out"
						? (int)( CommunicationObjectController.GetUniqueObjectNumber( element ) / 10 )
						: Convert.ToInt32( element.GetParameter( ParameterDefinitions.AllElementsNumberParameterName ).Value ) - 1;
				}
				return e;
			}
			finally
			{
				framework.Shutdown();
			}
		}

		/// <summary>
		/// Builds the answer to the version read: one object-property segment whose bytes 2 and 3
		/// carry the device id 0xA034 and whose last byte is the given version, matching
		/// MakeDevice's device when version is 0x10.
		/// </summary>
		private static IMAGE_SEGMENTS VersionImage( byte version )
		{
			ImageHelper helper = new ImageHelper();
			helper.AddImageSegment( new ImageSegment( new ResourceLocation( ADDRESS_SPACE.AS_OBJECT_PROP, 0, 3, 13 ), new byte[] { 0, 2, 0xA0, 0x34, version } ) );
			return helper.CreateNativeSegments();
		}

		/// <summary>
		/// All passes as the host makes them; the version read answers the project's version. Returns
		/// the image of the CreateImage pass (the 4th) and the results of every call.
		/// </summary>
		private static ImageHelper Download( DownloadPlugIn plugIn, IDevice device, ArrayList results )
		{
			ImageHelper created = null;
			IMAGE_SEGMENTS image = new IMAGE_SEGMENTS();
			// Each pass gets the previous pass's output image, except that after pass 1 the
			// version answer replaces it; results collects every HRESULT, so pass 7's value sits
			// at index 6.
			for( int pass = 1; pass <= 7; pass++ )
			{
				IMAGE_SEGMENTS imageOut;
				IStream stream;
				short percent;
				int hr = plugIn.MultiPassCreateImage( new DeviceData( device ), null, default( DEVICE_ACCESS_TYPE ), null, 0xFF, ref image, out imageOut, out stream, out percent );
				results.Add( hr );
				image = pass == 1 ? VersionImage( 0x10 ) : imageOut;
				// Only pass 4's image is kept, attached together with its stream so the helper's
				// Procedures reflect what the stream holds.
				if( pass == 4 )
				{
					created = new ImageHelper();
					created.Attach( imageOut, stream );
				}
			}
			return created;
		}

		private static byte[] Block( ImageHelper image, uint address, int length )
		{
			ImageSegment segment = image.FindImageSegment( new ResourceLocation( ADDRESS_SPACE.AS_USRMEM, address, 0, 0 ) );
			// Skips from the segment's base to the address and takes length bytes, fewer if the
			// segment ends first: address 0xA004 in a segment based at 0xA000 skips 4 bytes.
			return segment.Data.Skip( (int)( address - segment.ResourceLocation.BaseAddress ) ).Take( length ).ToArray();
		}

		private static string Layout( IDevice device )
		{
			// The layout XML is read from the device's ext data and written to a temp file,
			// because the loader takes a path.
			byte[] bytes = (byte[])( (DeviceExtData.IDeviceExtData)device ).ReadExtData( LayoutToDeviceBroker.s_deviceExtDataCreatorName );
			string file = System.IO.Path.GetTempFileName();
			File.WriteAllBytes( file, bytes );
			ILayout layout = new LSGLLogic.LSGLLoader.XmlLayoutLoader( file ).Load();
			// Keys an element by template id plus its element number, or by its object number for
			// elements that have no number parameter.
			Func<IElement, string> key = element => element.TemplateId + "/" + ( element.GetParameters().Cast<IParameter>().Any( p => p.Name == ParameterDefinitions.AllElementsNumberParameterName )
				? element.GetParameter( ParameterDefinitions.AllElementsNumberParameterName ).Value
				: element.GetParameter( ParameterDefinitions.CommunicationObjectUniqueNumberParameterName ).Value );
			// The worksheet element is left out; each link is written with its point names and
			// their Inverted flags, so a lost negation changes the text.
			var lines = layout.GetElements().Cast<IElement>().Where( element => element.TemplateId != TemplateDefinitions.s_templateIDWorksheet ).Select( key )
				.Concat( layout.GetLinks().Cast<ILink>().Select( link => string.Format( "{0}.{1}{2} -> {3}.{4}{5}", key( link.GetOutElement() ), link.GetOutPoint().GetName(), link.GetOutPoint().Inverted,
					key( link.GetInElement() ), link.GetInPoint().GetName(), link.GetInPoint().Inverted ) ) );
			// Ordinal sorting makes the listing independent of the order in which the loader
			// returns elements and links.
			return string.Join( "\n", lines.OrderBy( line => line, StringComparer.Ordinal ) );
		}

		[Fact]
		public void ImageOfASmallLayoutHoldsItsParameterBlocksAndRebuildsTheLayout()
		{
			Ui.Run( () =>
			{
				IDevice device = MakeDevice();
				Hashtable slot = EditLayout( device );
				string edited = Layout( device );
				ArrayList results = new ArrayList();
				ImageHelper image = Download( new DownloadPlugIn(), device, results );
				Assert.Equal( new object[] { 0, 0, 0, 0, 0, 0, S_FALSE }, results.ToArray() );
				// The standard creator's write-verify procedure alone: no zero-filled record read past the stream's end.
				Assert.Single( image.Procedures );

				// Slots from EditLayout become table offsets: the object table holds 10 bytes per
				// slot, so an input in slot 2 would start at 0x9100 + 20 = 0x9114.
				int input = (int)slot["in"], output = (int)slot["out"];
				// External in/out @0x9100, 10 bytes per object: input (0) without send flag, output (1 << 1).
				Assert.Equal( 0x00, Block( image, 0x9100 + (uint)( 10 * input ), 10 )[0] );
				// Masking with 0xFE ignores bit 0, so the check holds whether or not that bit is
				// set.
				Assert.Equal( 0x02, Block( image, 0x9100 + (uint)( 10 * output ), 10 )[0] & 0xFE );
				// Logical element @0xA000: AND, its output to a marker, not negated.
				byte[] and = Block( image, 0xA000 + (uint)( 4 * (int)slot["and"] ), 4 );
				Assert.Equal( new byte[] { (byte)TemplateDefinitions.GatterTypes.GatterTypeAND, (byte)DownloadDefinitions.LinkTypes.Marker }, and.Take( 2 ).ToArray() );
				Assert.Equal( 0, and[3] );
				// Its inputs @0xA100 (numbered from 0): both from the input object; then empty entries.
				Assert.Equal( new byte[] { 0, (byte)input, (byte)(int)slot["and"], 0, (byte)input, (byte)(int)slot["and"], 0xFF, 0xFF, 0x8F }, Block( image, 0xA100, 9 ) );
				// Timer @0xAA00: input from the AND's marker, output to another marker.
				byte[] timer = Block( image, 0xAA00 + (uint)( 12 * (int)slot["timer"] ), 12 );
				// Timer byte 1 must equal the AND's marker and[2], which ties the two elements
				// through the link AND.Out to Timer.In; the timer's own output marker must differ.
				Assert.Equal( new byte[] { 1, and[2], 1 }, timer.Take( 3 ).ToArray() );
				Assert.NotEqual( and[2], timer[3] );
				// Gate @0xA700: control from the input object, negated; In from the timer's marker;
				// Out to the output object.
				byte[] gate = Block( image, 0xA700 + (uint)( 10 * (int)slot["gate"] ), 10 );
				// timer[3] here ties the gate's In to the marker the timer writes, following the
				// link Timer.Out to Gate.In.
				Assert.Equal( new byte[] { 0, (byte)input, 1, 1, timer[3], 0, (byte)output, 0 }, gate.Take( 8 ).ToArray() );
				// Unused slots keep their empty entries.
				Assert.Equal( new byte[] { 0xFF, 0xFF, 0xFF, 0 }, Block( image, 0xA000 + 4 * 49, 4 ) );

				// The layout rebuilt from the image: the same elements and links.
				( (DeviceExtData.IDeviceExtData)device ).WriteExtData( LayoutToDeviceBroker.s_deviceExtDataCreatorName, null );
				// With the ext data cleared first, the layout that Layout reads next can only come
				// from what AnalyzeImage wrote from the image.
				IMAGE_SEGMENTS native = image.CreateNativeSegments();
				new DownloadPlugIn().AnalyzeImage( new DeviceData( device ), null, default( DEVICE_ACCESS_TYPE ), null, 0xFF, ref native );
				string rebuilt = Layout( device );
				// The message prints both listings, so a failing comparison shows where they
				// differ.
				Assert.True( edited == rebuilt, "edited:\n" + edited + "\nrebuilt:\n" + rebuilt );
			} );
		}

		[Fact]
		public void ACallAfterTheLastPassAnswersItsErrorAndAFailedVersionReadEndsInTheUnload()
		{
			Ui.Run( () =>
			{
				IDevice device = MakeDevice();
				DownloadPlugIn plugIn = new DownloadPlugIn();
				ArrayList results = new ArrayList();
				Download( plugIn, device, results );
				// The seventh result, at index 6, shows that the sequence ended before the extra
				// call.
				Assert.Equal( S_FALSE, results[6] );

				IMAGE_SEGMENTS image = new IMAGE_SEGMENTS(), imageOut;
				IStream stream;
				short percent;
				int hr = plugIn.MultiPassCreateImage( new DeviceData( device ), null, default( DEVICE_ACCESS_TYPE ), null, 0xFF, ref image, out imageOut, out stream, out percent );
				// An eighth call on the same plug-in is expected to return the HRESULT that
				// Marshal maps an InvalidOperationException to, rather than throwing.
				Assert.Equal( Marshal.GetHRForException( new InvalidOperationException() ), hr );

				// No version answer: the read pass fails, the next call unloads, the one after ends.
				plugIn = new DownloadPlugIn();
				results.Clear();
				for( int pass = 1; pass <= 4; pass++ )
				{
					// A fresh empty image on every pass means the version read never gets an
					// answer.
					image = new IMAGE_SEGMENTS();
					results.Add( plugIn.MultiPassCreateImage( new DeviceData( device ), null, default( DEVICE_ACCESS_TYPE ), null, 0xFF, ref image, out imageOut, out stream, out percent ) );
				}
				Assert.Equal( 0, results[2] );
				Assert.Equal( S_FALSE, results[3] );
			} );
		}

		[Fact]
		public void TheWarningForANewerProjectVersionOffersTheFullDownload()
		{
			Ui.Run( () =>
			{
				IDevice device = MakeDevice();
				using( DownloadWarningForm form = new DownloadWarningForm() )
				{
					// The device's version 0x10 against 0x11 is the case where the project's
					// version is higher; the message is expected to show them as 1.0 and 1.1.
					form.InitialzeFromVersionInfos( device, new ApplicationProgramVersionInfo( 2, 0xA034, 0x10 ), new ApplicationProgramVersionInfo( 2, 0xA034, 0x11 ), false );
					Assert.Equal( ApplicationProgramVersionInfo.CompareResults.CaseProjectVNBHigher, new ApplicationProgramVersionInfo( 2, 0xA034, 0x10 ).CompareTo( false, new ApplicationProgramVersionInfo( 2, 0xA034, 0x11 ) ) );
					// The private field _caseNumber is read by reflection; 13 is the case the form
					// is expected to pick for this comparison.
					Assert.Equal( 13, (int)typeof( DownloadWarningForm ).GetField( "_caseNumber", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( form ) );
					Control message = (Control)typeof( DownloadWarningForm ).GetField( "textBoxMessage", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( form );
					Assert.Contains( "1.1", message.Text );
					Assert.Contains( "1.0", message.Text );
					// Clicking OK from the Shown handler lets the modal ShowDialog return without
					// user input.
					form.Shown += ( sender, e ) => ( (Button)typeof( DownloadWarningForm ).GetField( "buttonOK", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( form ) ).PerformClick();
					form.ShowDialog();
					Assert.Equal( DownloadWarningForm.UserDecisions.ChangeToFullDownload, form.UserDecision );
				}

				// Closed by its close box, the form's countdown stops with it.
				using( DownloadWarningForm form = new DownloadWarningForm() )
				{
					form.InitialzeFromVersionInfos( device, new ApplicationProgramVersionInfo( 2, 0xA034, 0x10 ), new ApplicationProgramVersionInfo( 2, 0xA034, 0x11 ), false );
					// Closing from Shown takes the close-box path rather than a button, so the
					// timer read by reflection must be disabled after that path.
					form.Shown += ( sender, e ) => form.Close();
					form.ShowDialog();
					Assert.False( ( (System.Windows.Forms.Timer)typeof( DownloadWarningForm ).GetField( "_timer", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( form ) ).Enabled );
				}
			} );
		}
	}
}
