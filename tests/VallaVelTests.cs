using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ApplicationController;
using HostObjects;
using InteropDalralioDom;
using LoggingFramework;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using MelriVel;
using VallaVel;
using Xunit;
using static Tests.Editing;

// GDI+ (libgdiplus) and the X11 driver of Mono's Windows Forms crash when two test collections
// measure text or make windows at the same time, so the tests of this assembly run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Tests
{
	/// <summary>
	/// VallaVel: the framework starts on a stand-in device (factories, validators, building blocks
	/// from the baggage folder, every parameter dialog, visitors), and each parameter dialog opens on an
	/// element of its kind, takes one change and puts it into the layout on OK. Needs DISPLAY (Xvfb) and
	/// MONO_IOMAP=all, under which the code's backslash paths start at the file-system root.
	/// </summary>
	[Collection( "LogicRegistry" )]
	public class VallaVelTests
	{
		/// <summary>
		/// Parallel arrays, as in the validator tests: the type code at each index pairs with the
		/// size at the same index, and the object number is slot * 10 + code.
		/// </summary>
		private static readonly int[] s_typeCodes = { 0, 2, 3, 7, 8, 9 };
		private static readonly int[] s_objectSizes = { 0, 1, 3, 7, 8, 10 };

		/// <summary>
		/// The logic device of the host stand-in (manufacturer 2, program $A034) with object slots, in a
		/// project with group address 1/0/1; the templates and a help file in its baggage folder.
		/// </summary>
		private static IDevice StartFramework()
		{
			HostModel.ExtDataFolder = null;
			IProject project = HostModel.CreateProject( "Project" );
			// This one group address is what the LinkToGroupAddressEditor case later picks from.
			project.MainGroups.Add( 1, "Lighting" ).MiddleGroups.Add( 0, "Ground floor" ).GroupAddresses.Add( 1, "Light 1" );
			IDevice device = HostModel.CreateDevice( project, MelriVel.Device.DRAVEVIOId, 0xA034, 0x10, @"Manufacturers\2\ApplicationPrograms\$A034.$04", "Logic device" );
			// Twenty slots leave room for the inputs and outputs that different tests add.
			for( int slot = 0; slot < 20; slot++ )
			{
				IUIParameter parameter = HostModel.AddParameter( device, 1000 + slot, slot, "Object " + slot + " type", 255 );
				for( int i = 0; i < s_typeCodes.Length; i++ )
					HostModel.AddCommunicationObject( device, slot, slot * 10 + s_typeCodes[i], "Object " + slot, "Function", s_objectSizes[i], parameter, s_typeCodes[i] );
			}

			Framework framework = Framework.Get();
			framework.Device = device;
			string baggage = MelriVel.Path.PathOfBaggageFolder;
			// The files below are copied into this folder, so the test stops if the folder is not
			// under the expected root.
			Assert.StartsWith( "\\EIBA sc\\Baggage\\2\\", baggage );
			Directory.CreateDirectory( baggage );
			// Overwrite is on, so a rerun over files left by an earlier run does not fail.
			File.Copy( System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "LT02_Templates.xml" ), baggage + "LT02_Templates.xml", true );
			// The help file the host stand-in ships (tests/bin/Debug/net48 is four folders below the repository).
			File.Copy( System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "Host", "Baggage", "DRAVEVIO_LT02_1.chm" ), baggage + "DRAVEVIO_LT02_1.chm", true );
			// Startup before RegisterValidators, the same order the model tests imitate with their
			// own registry setup.
			framework.Startup();
			framework.RegisterValidators();
			return device;
		}

		/// <summary>
		/// Reads an instance field by name, public or not. A misspelt name makes GetField return
		/// null, and GetValue then throws.
		/// </summary>
		private static T Field<T>( object form, string name )
		{
			return (T)form.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).GetValue( form );
		}

		/// <summary>
		/// Returns the editor of exactly this type, not a subclass, among those registered for the
		/// template; throws naming the type if none matches.
		/// </summary>
		private static IParameterEditor Editor( Guid templateId, Type type )
		{
			foreach( IParameterEditor editor in ParameterEditorRegistry.GetFor( templateId ) )
				if( editor.GetType() == type )
					return editor;
			throw new Exception( type.Name + " is not registered" );
		}

		/// <summary>
		/// Opens the editor through the layout controller (undo marker, Start, approve on OK); once the
		/// dialog shows, change sets one value and presses the dialog's button. Any dialog still open
		/// after that (a refusal shown in a message box) is closed, so a failure cannot hang the run.
		/// </summary>
		private static void Open( GraphicLayoutController controller, IParameterEditor editor, IElement element, Action<Form> change )
		{
			// Every parameter editor here is also a form, which the timer checks and changes.
			Form form = (Form)editor;
			Exception error = null;
			// An exception in a UI event handler arrives through Application.ThreadException, not
			// through this call stack, so it is kept and rethrown after the dialog closes.
			ThreadExceptionEventHandler onError = ( s, e ) => error = e.Exception;
			Application.ThreadException += onError;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			int ticks = 0;
			timer.Interval = 100;
			// Tick 1 (about 100 ms) lets the dialog show. Tick 2 applies the change if the form is
			// visible. Any later tick stops the timer and closes every open form, which also ends
			// a message box that a refusal left open.
			timer.Tick += delegate
			{
				ticks++;
				if( ticks == 2 && form.Visible )
				{
					try { change( form ); }
					catch( Exception e ) { error = e; }
				}
				else if( ticks > 2 )
				{
					timer.Stop();
					// OpenForms is copied first because closing a form changes the collection
					// during the loop.
					foreach( Form open in new ArrayList( Application.OpenForms ) )
						open.Close();
				}
			};
			timer.Start();
			try
			{
				// This call returns only after the dialog has closed, so all the work happens in
				// the timer.
				controller.ShowParameterEditor( editor, new Point( 10, 10 ), element );
			}
			finally
			{
				// Disposed and unhooked even when ShowParameterEditor throws, so no timer or
				// handler reaches the next test.
				timer.Dispose();
				Application.ThreadException -= onError;
			}
			// Fewer than two ticks means ShowParameterEditor returned before the change could run.
			Assert.True( ticks >= 2, editor.GetType().Name + " did not show" );
			if( error != null )
				throw new Exception( editor.GetType().Name + ": " + error.Message, error );
		}

		/// <summary>
		/// The button's field name differs per dialog: btnOK, OK or _closeButton.
		/// </summary>
		private static void Ok( Form form, string button )
		{
			Field<Button>( form, button ).PerformClick();
		}

		private static string Parameter( IElement element, string name )
		{
			return element.GetParameter( name ).Value;
		}

		[Fact]
		public void StartupRegistersFactoriesValidatorsBuildingBlocksDialogsAndVisitors()
		{
			Ui.Run( () =>
			{
				StartFramework();
				try
				{
					Assert.NotNull( LogicRegistry.LogicFactory );
					Assert.NotNull( LogicRegistry.LogicComandFactory );
					Assert.NotNull( LogService.Log );
					// The backslash paths start at the file-system root.
					Assert.True( File.Exists( "/EIBA sc/Baggage/2/DRAVEVIO_LT02/LT02_Templates.xml" ) );
					Assert.True( File.Exists( "/EIBA sc/Log/LZB11PlugIn.log" ) );
					Assert.EndsWith( "DRAVEVIO_LT02_1.chm", MelriVel.Path.CompletePathToHelpFile );

					// The chain keeps its validators in its only non-public IList field; Single
					// fails the test if there is no such field or more than one.
					IList validators = (IList)ValidatorRegistry.Validator.GetType()
						.GetFields( BindingFlags.Instance | BindingFlags.NonPublic ).Single( f => typeof( IList ).IsAssignableFrom( f.FieldType ) ).GetValue( ValidatorRegistry.Validator );
					// The count of validators startup and RegisterValidators put into the chain
					// together.
					Assert.Equal( 15, validators.Count );

					Guid[] templates = { TemplateDefinitions.s_templateIdAndGatter2Inputs, TemplateDefinitions.s_templateIdTimer, TemplateDefinitions.s_templateIdStaircaseLight,
						TemplateDefinitions.s_templateIdGate, TemplateDefinitions.s_templateIdBidirectionalGate, TemplateDefinitions.s_templateIdValueComparer,
						TemplateDefinitions.s_templateIDWorksheet, TemplateDefinitions.s_templateIdExternalIn, TemplateDefinitions.s_templateIdExternalOut };
					foreach( Guid id in templates )
						Assert.NotNull( LogicRegistry.BuildingBlocks.GetTemplate( id ) );

					Type[] dialogs = { typeof( LogicElementParameterEditor ), typeof( TimerParameterEditor ), typeof( StaircaseLightParameterEditor ), typeof( GateParameterEditor ),
						typeof( BidirectionalGateEditor ), typeof( ValueComparerEditor ), typeof( WorksheetParameterEditor ), typeof( InputParameterEditor ),
						typeof( InOutputParameterEditor ), typeof( OutputParameterEditor ), typeof( CommunicationObjectEditor ), typeof( LinkToGroupAddressEditor ),
						typeof( LinkedWithEditor ), typeof( LinkToInterfaceEditor ) };
					for( int i = 0; i < dialogs.Length; i++ )
					{
						// The first seven dialogs match the first seven templates in order. The
						// remaining communication-object and link dialogs are looked up on the
						// external input.
						IParameterEditor editor = Editor( i < 7 ? templates[i] : TemplateDefinitions.s_templateIdExternalIn, dialogs[i] );
						Assert.False( string.IsNullOrEmpty( editor.Description ), dialogs[i].Name );
						// EditPanel picks the dialog by its class name in ToString.
						Assert.True( editor.ToString().IndexOf( dialogs[i].Name ) > 0 );
					}

					// The visitors: a new input gets a communication object of the device.
					GraphicLayoutController controller = new GraphicLayoutController();
					IElement input = Add( controller, TemplateDefinitions.s_templateIdExternalIn, 40 );
					// A unique number other than -1 after an add through the controller shows that
					// a visitor gave the input an object.
					Assert.NotEqual( "-1", Parameter( input, ParameterDefinitions.CommunicationObjectUniqueNumberParameterName ) );
				}
				finally
				{
					Framework.Get().Shutdown();
				}
				// After Shutdown the validator is gone and no editors remain registered.
				Assert.Null( ValidatorRegistry.Validator );
				Assert.Empty( ParameterEditorRegistry.GetFor( TemplateDefinitions.s_templateIdTimer ) );
			} );
		}

		/// <summary>
		/// One theory run per name; each name is also the class name looked up in the framework's
		/// assembly.
		/// </summary>
		public static readonly TheoryData<string> Dialogs = new TheoryData<string> {
			"LogicElementParameterEditor", "TimerParameterEditor", "StaircaseLightParameterEditor", "GateParameterEditor",
			"BidirectionalGateEditor", "ValueComparerEditor", "WorksheetParameterEditor", "InputParameterEditor",
			"InOutputParameterEditor", "OutputParameterEditor", "CommunicationObjectEditor", "LinkToGroupAddressEditor",
			"LinkedWithEditor", "LinkToInterfaceEditor" };

		/// <summary>
		/// Each dialog on an element of its kind: one change, OK, and the change is in the layout (or,
		/// for the communication-object dialogs, in the device object the element stands for).
		/// </summary>
		[Theory]
		[MemberData( nameof( Dialogs ) )]
		public void DialogPutsOneChangeIntoTheLayoutOnOk( string dialog )
		{
			Ui.Run( () =>
			{
				IDevice device = StartFramework();
				try
				{
					GraphicLayoutController controller = new GraphicLayoutController();
					IElement gatter = Add( controller, TemplateDefinitions.s_templateIdAndGatter2Inputs, 200 );
					IElement input = null;
					// The dialogs that work on an external input get one, linked into the gatter's
					// In1, before they open.
					if( Array.IndexOf( new[] { "InputParameterEditor", "InOutputParameterEditor", "CommunicationObjectEditor", "LinkToGroupAddressEditor",
						"LinkedWithEditor", "LinkToInterfaceEditor" }, dialog ) >= 0 )
					{
						input = Add( controller, TemplateDefinitions.s_templateIdExternalIn, 40 );
						Link( controller, input.GetOutPoint( "Out" ), gatter.GetInPoint( "In1" ) );
					}
					string name = "Changed " + dialog;

					switch( dialog )
					{
						case "LogicElementParameterEditor":
						case "TimerParameterEditor":
						case "StaircaseLightParameterEditor":
						case "GateParameterEditor":
						case "BidirectionalGateEditor":
						case "WorksheetParameterEditor":
						{
							// ids and the name list below are parallel: a dialog's position among
							// the names picks its template.
							Guid[] ids = { TemplateDefinitions.s_templateIdAndGatter2Inputs, TemplateDefinitions.s_templateIdTimer, TemplateDefinitions.s_templateIdStaircaseLight,
								TemplateDefinitions.s_templateIdGate, TemplateDefinitions.s_templateIdBidirectionalGate, TemplateDefinitions.s_templateIDWorksheet };
							Guid id = ids[Array.IndexOf( new[] { "LogicElementParameterEditor", "TimerParameterEditor", "StaircaseLightParameterEditor",
								"GateParameterEditor", "BidirectionalGateEditor", "WorksheetParameterEditor" }, dialog )];
							IElement element = Add( controller, id, 400 );
							IParameterEditor editor = Editor( id, typeof( Framework ).Assembly.GetType( "VallaVel." + dialog ) );
							Open( controller, editor, element, form =>
							{
								// All six name-editing dialogs change the element's name through
								// the same textBoxName field.
								Field<TextBox>( form, "textBoxName" ).Text = name;
								Ok( form, "btnOK" );
							} );
							Assert.Equal( name, element.GetName() );
							break;
						}
						case "ValueComparerEditor":
						{
							IElement element = Add( controller, TemplateDefinitions.s_templateIdValueComparer, 400 );
							string smaller = ParameterDefinitions.GetLocalizedName( ParameterDefinitions.ValueComparerOperator.smaller );
							Open( controller, Editor( element.TemplateId, typeof( ValueComparerEditor ) ), element, form =>
							{
								Field<ComboBox>( form, "comboBoxOperator" ).SelectedItem = smaller;
								Ok( form, "btnOK" );
							} );
							// The parameter stores the operator's integer value as text, not the
							// localized name chosen in the combo.
							Assert.Equal( ( (int)ParameterDefinitions.ValueComparerOperator.smaller ).ToString(), Parameter( element, ParameterDefinitions.ValueComparerOperatorParameterName ) );
							break;
						}
						case "InputParameterEditor":
						{
							string mode = ParameterDefinitions.GetLocalizedName( ParameterDefinitions.HotBootMode.AskBusForValue );
							Open( controller, Editor( input.TemplateId, typeof( InputParameterEditor ) ), input, form =>
							{
								Field<ComboBox>( form, "InitialTypeHotBootCombo" ).SelectedItem = mode;
								Ok( form, "OK" );
							} );
							Assert.Equal( ( (int)ParameterDefinitions.HotBootMode.AskBusForValue ).ToString(), Parameter( input, ParameterDefinitions.HotBootModeParameterName ) );
							break;
						}
						case "InOutputParameterEditor":
						{
							IElement staircase = Add( controller, TemplateDefinitions.s_templateIdStaircaseLight, 400 );
							// Links the input to the staircase light's first in point, and the
							// next line confirms that the link took effect before the dialog
							// opens.
							Link( controller, input.GetOutPoint( "Out" ), staircase.GetInPoints().Cast<IInPoint>().First() );
							Assert.True( CommunicationObjectController.IsInLinkedToStaircaselight( input ) );
							Open( controller, Editor( input.TemplateId, typeof( InOutputParameterEditor ) ), input, form =>
							{
								Field<NumericUpDown>( form, "numericUpDownInitialHot" ).Value = 1;
								Ok( form, "OK" );
							} );
							Assert.Equal( "1", Parameter( input, ParameterDefinitions.HotBootInitialValueParameterName ) );
							break;
						}
						case "OutputParameterEditor":
						{
							IElement output = Add( controller, TemplateDefinitions.s_templateIdExternalOut, 400 );
							Link( controller, gatter.GetOutPoint( "Out" ), output.GetInPoint( "In" ) );
							string once = ParameterDefinitions.GetLocalizedName( ParameterDefinitions.SendType.onlyOnAlteration );
							Open( controller, Editor( output.TemplateId, typeof( OutputParameterEditor ) ), output, form =>
							{
								Field<ComboBox>( form, "SendTypeCombo" ).SelectedItem = once;
								Ok( form, "OK" );
							} );
							Assert.Equal( ( (int)ParameterDefinitions.SendType.onlyOnAlteration ).ToString(), Parameter( output, ParameterDefinitions.OutputSendTypeParameterName ) );
							break;
						}
						case "CommunicationObjectEditor":
						{
							// Flips whatever the update flag is, so the test works whichever
							// default the object has.
							bool update = CommunicationObjectController.GetObject( input ).UpdateEnabled;
							Open( controller, Editor( input.TemplateId, typeof( CommunicationObjectEditor ) ), input, form =>
							{
								Field<CheckBox>( form, "updateCheckBox" ).Checked = !update;
								Ok( form, "OK" );
							} );
							Assert.Equal( !update, CommunicationObjectController.GetObject( input ).UpdateEnabled );
							break;
						}
						case "LinkToGroupAddressEditor":
						{
							Open( controller, Editor( input.TemplateId, typeof( LinkToGroupAddressEditor ) ), input, form =>
							{
								// Chooses an existing group address; the project has exactly one.
								Field<RadioButton>( form, "ExistingGARadio" ).Checked = true;
								ComboBox addresses = Field<ComboBox>( form, "existingGAName" );
								Assert.NotEmpty( addresses.Items );
								addresses.SelectedIndex = 0;
								Ok( form, "OK" );
							} );
							Assert.Equal( 1, CommunicationObjectController.GetObject( input ).Associations.Count );
							break;
						}
						case "LinkedWithEditor":
						{
							int items = 0;
							Open( controller, Editor( input.TemplateId, typeof( LinkedWithEditor ) ), input, form =>
							{
								items = Field<ListBox>( form, "_toList" ).Items.Count;
								Ok( form, "_closeButton" );
							} );
							// The input's only link goes to the gatter's In1, so the list shows
							// one entry.
							Assert.Equal( 1, items );
							break;
						}
						case "LinkToInterfaceEditor":
						{
							// The link count is taken before the dialog opens, so exactly one new
							// link is expected after OK.
							int links = controller.LogicLayout.GetLinks().Count;
							Open( controller, Editor( gatter.TemplateId, typeof( LinkToInterfaceEditor ) ), gatter, form =>
							{
								ComboBox from = Field<ComboBox>( form, "_fromCombo" );
								ListBox to = Field<ListBox>( form, "_toList" );
								// Steps through the sources until one of them offers targets.
								for( int i = 0; i < from.Items.Count && to.Items.Count == 0; i++ )
									from.SelectedIndex = i;
								Assert.NotEmpty( to.Items );
								to.SelectedIndex = 0;
								Ok( form, "btnOK" );
							} );
							Assert.Equal( links + 1, controller.LogicLayout.GetLinks().Count );
							break;
						}
					}
				}
				finally
				{
					Framework.Get().Shutdown();
				}
			} );
		}

		/// <summary>
		/// A number the controller refuses (0 is below the range) leaves the element as it was.
		/// </summary>
		[Fact]
		public void RefusedNumberLeavesTheLayoutUnchanged()
		{
			Ui.Run( () =>
			{
				StartFramework();
				try
				{
					GraphicLayoutController controller = new GraphicLayoutController();
					IElement worksheet = Add( controller, TemplateDefinitions.s_templateIDWorksheet, 40 );
					string number = Parameter( worksheet, ParameterDefinitions.AllElementsNumberParameterName );
					// The controller is built directly, without a dialog, so its range check is
					// tested on its own.
					WorksheetParameterEditorController edit = new WorksheetParameterEditorController( worksheet );
					// Assigning 0 throws, and the Commit that follows must still leave the number
					// as it was read before.
					Assert.Throws<MelriVel.ValidationException>( () => edit.Number = "0" );
					edit.Commit();
					Assert.Equal( number, Parameter( worksheet, ParameterDefinitions.AllElementsNumberParameterName ) );
				}
				finally
				{
					Framework.Get().Shutdown();
				}
			} );
		}
	}
}
