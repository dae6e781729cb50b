/*
 * Drives the bar control inside a real form. Categories and items are added; a click on a
 * category's header button expands it and raises the bar's selection events; a click inside the
 * expanded category selects the item under the cursor and raises the category's item events;
 * removing a category drops its control. Pump lets queued window messages run until a condition
 * holds or ten seconds pass.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OutlookBar;
using Xunit;

namespace Tests
{
	public class OutlookBarTests
	{
		/// <summary>
		/// Polls done between rounds of DoEvents. After ten seconds it returns without throwing,
		/// and the assertion that follows reports the failure.
		/// </summary>
		private static void Pump( Func<bool> done )
		{
			DateTime end = DateTime.Now.AddSeconds( 10 );
			while( !done() && DateTime.Now < end )
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep( 10 );
			}
		}

		[Fact]
		public void CategoriesExpandOnClickAndItemsAreSelectedByClickTellingTheirHandlers()
		{
			using( Form form = new Form() )
			{
				// Written out in full because, inside these usings, OutlookBar names the namespace
				// as well as the class.
				global::OutlookBar.OutlookBar bar = new global::OutlookBar.OutlookBar();
				bar.Dock = DockStyle.Fill;
				form.Size = new Size( 200, 400 );
				form.Controls.Add( bar );
				int added = 0;
				bar.CategoryAdded += delegate { added++; };
				OutlookBarCategory first = new OutlookBarCategory( "Logic", null );
				OutlookBarCategory second = new OutlookBarCategory( "Timers", null );
				bar.AddCategory( first );
				bar.AddCategory( second );
				OutlookBarCategoryItem and = new OutlookBarCategoryItem( "AND", new Bitmap( 16, 16 ) );
				first.AddItem( and );
				first.AddItem( new OutlookBarCategoryItem( "OR", new Bitmap( 16, 16 ) ) );
				form.Show();
				Application.DoEvents();

				Assert.Equal( 2, added );
				Assert.Equal( 2, bar.Categories.Count );
				Assert.Same( first, and.OutlookBarCategory );
				// With two categories added, the one added last is active after the form shows.
				Assert.True( second.Active );
				Assert.False( first.Active );

				OutlookBarCategory changing = null, changed = null;
				bar.SelectionChanging += ( s, e ) => changing = e.NewItem;
				bar.SelectionChanged += ( s, c ) => changed = c;
				Control firstControl = null;
				// Keeps the category control whose child button reads Logic; the control itself is
				// kept, not the button.
				foreach( Control c in bar.Controls )
					foreach( Control child in c.Controls )
						if( child is Button && child.Text == "Logic" )
							firstControl = c;
				foreach( Control child in firstControl.Controls )
					if( child is Button )
						((Button) child).PerformClick();
				// SelectionChanging is already set when the click returns; SelectionChanged is
				// awaited with Pump.
				Assert.Same( first, changing );
				Pump( () => changed != null );
				Assert.Same( first, changed );
				Assert.True( first.Active );
				Assert.False( second.Active );

				// A click on an item's place in the expanded category selects that item.
				Control items = null;
				// The item area is the category control's only child that is not a button.
				foreach( Control child in firstControl.Controls )
					if( !(child is Button) )
						items = child;
				// Scans rows down the middle of the item area with the category control's
				// GetItemFromPoint until it returns the AND item.
				MethodInfo itemAt = firstControl.GetType().GetMethod( "GetItemFromPoint" );
				Point where = Point.Empty;
				for( int y = 0; y < items.Height && where == Point.Empty; y++ )
					if( itemAt.Invoke( firstControl, new object[] { new Point( items.Width / 2, y ) } ) == and )
						where = new Point( items.Width / 2, y );
				Assert.NotEqual( Point.Empty, where );
				ItemSelectionChangingEventArgs itemChanging = null, itemChanged = null;
				first.ItemSelectionChanging += ( s, e ) => itemChanging = e;
				first.ItemSelectionChanged += ( s, e ) => { Assert.NotNull( itemChanging ); itemChanged = e; };
				// The click below carries no coordinates, so the cursor is moved onto the found
				// point first, and the test waits until the item area reports the cursor there.
				Cursor.Position = items.PointToScreen( where );
				Pump( () => items.PointToClient( Cursor.Position ) == where );
				typeof( Control ).GetMethod( "OnClick", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( items, new object[] { EventArgs.Empty } );
				// ItemState is not public, so it is read by reflection; its text must contain
				// Selected.
				object state = typeof( OutlookBarCategoryItem ).GetProperty( "ItemState", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( and, null );
				Assert.Contains( "Selected", state.ToString() );
				Assert.Same( and, itemChanging.NewItem );
				Assert.Same( and, itemChanged.NewItem );
				// No item was selected before, so the changed event reports no current item.
				Assert.Null( itemChanged.CurrentItem );

				// Removing the first category must take one control off the bar and leave the
				// second category active.
				int shown = bar.Controls.Count;
				bar.RemoveCategory( first );
				Assert.True( second.Active );
				Assert.Equal( shown - 1, bar.Controls.Count );
			}
		}
	}
}
