/*
 * Toolbar whose buttons start drags of logic element templates. A static table maps each button
 * index to a template GUID string, with "Seperator" entries at separator positions. A mouse-down
 * with no modifier keys, confirmed as a drag by Win32 DragDetect, looks up the button under the
 * cursor and maps its index to a GUID. It then fetches that template from
 * LogicRegistry.BuildingBlocks and raises ToolBoxDrag with it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LSGLLogicInterfaces;

namespace LSGLEditor
{
	/// <summary>
	/// Summary description for ToolBox.
	/// </summary>
	public class ToolBox : ToolBar
	{
		private class ToolBoxButton : ToolBarButton
		{
			public ToolBoxButton()
			{

			}
		}
		public delegate void ToolBoxDragEventHandler( ToolBox sender, IElementTemplate template );
		public event ToolBoxDragEventHandler ToolBoxDrag;
		private static SortedList s_mapping;

		static ToolBox()
		{
			// Keys are button indices in Buttons, so the buttons have to be added in this order.
			// The "Seperator" values sit at separator positions and are never parsed, because
			// separator buttons are filtered out before lookup.
			s_mapping = new SortedList();
			s_mapping.Add( 0, "37CCF0F6-0578-4b0e-9167-806982F31268" ); // And
			s_mapping.Add( 1, "79800793-9AF5-4edc-B080-637006F031BC" ); // Or
			s_mapping.Add( 2, "Seperator" );
			s_mapping.Add( 3, "A9B9A3E6-E22E-4c9c-8827-407E7B06C105" ); // Gatter
			s_mapping.Add( 4, "B97AB4AB-0779-45f2-89D2-8588C0C54049" ); // Input
			s_mapping.Add( 5, "4FCF150F-6EFB-437b-8012-3452AE82BC5A" ); // Output
			s_mapping.Add( 6, "Seperator" );
			s_mapping.Add( 7, "0C870222-47A8-4617-AF7D-6BCA3F1C9A90" ); // Timer
			s_mapping.Add( 8, "0775FDFD-C9ED-4750-A777-FCF225D94832" ); // Splitter
			s_mapping.Add( 9, "Seperator" );
			s_mapping.Add( 10, "FB6DF84B-8199-429b-B663-F479198B5C03" );
			s_mapping.Add( 11, "A9AB0519-3607-4859-BCCF-A025BD75B974" );
			s_mapping.Add( 12, "Seperator" );
			s_mapping.Add( 13, "9011BAB6-CBD4-4449-A36E-CD7388800954" ); // Value Comparer
			s_mapping.Add( 14, "Seperator" );
			s_mapping.Add( 15, "F30B6EFC-6CEA-4e30-89A7-67D052257614" ); // Text Box
		}

		public ToolBox()
		{
			InitializeComponent();
		}

		private ToolBarButton GetToolBarButtonByPosition( Point position )
		{
			foreach ( ToolBarButton button in this.Buttons )
			{
				// Button rectangles are in client coordinates, like the mouse point passed in. The
				// first match wins, and null means no button is under the point.
				if ( button.Rectangle.Contains( position ) )
					return button;
			}
			return null;
		}

		private IElementTemplate GetElementTemplateFromToolBoxPosition( Point position )
		{
			ToolBarButton clickedButton = GetToolBarButtonByPosition( position );
			// Separators are skipped because their mapped value is not a GUID, and new Guid would
			// throw on it.
			if ( clickedButton != null && clickedButton.Style != ToolBarButtonStyle.Separator )
			{
				string templateId = GetTemplateIdFromButtonIndex( this.Buttons.IndexOf( clickedButton ) );
				return LogicRegistry.BuildingBlocks.GetTemplate( new Guid( templateId ) );
			}
			return null;
		}

		private static string GetTemplateIdFromButtonIndex( int index )
		{
			// An index with no entry, such as a button added after index 15, throws
			// ArgumentException.
			if (s_mapping.ContainsKey(index))
				return (string)s_mapping.GetByIndex(s_mapping.IndexOfKey(index));
			else
				throw new ArgumentException("tool bar has no button with index " + index);
		}

		private void InitializeComponent()
		{
			this.MouseDown += new MouseEventHandler(ToolBox_MouseDown);
		}

		/// <summary>
		/// Win32 DragDetect captures the mouse and returns true only if it moves outside the system
		/// drag rectangle before the button is released. It expects screen coordinates, hence the
		/// PointToScreen call below.
		/// </summary>
		[DllImport( "User32.dll" )]
		public static extern bool DragDetect( IntPtr handle, Point point );

		private void ToolBox_MouseDown( object sender, MouseEventArgs e )
		{
			Point point = new Point(e.X, e.Y);
			// Holding Shift, Control or Alt suppresses the drag.
			if ( ModifierKeys == Keys.None && DragDetect( this.Handle, this.PointToScreen( point ) ) )
			{
				IElementTemplate template = GetElementTemplateFromToolBoxPosition( point );
				// The event is raised only when a template was found and at least one handler is
				// subscribed.
				if ( template != null && this.ToolBoxDrag != null )
				{
					this.ToolBoxDrag( this, template );
				}
			}
		}
	}
}
