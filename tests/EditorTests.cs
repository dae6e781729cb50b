/*
 * Drives the logic editor end to end: each test opens a device's modal editor through
 * GalsaRel.Adapter, and a Windows Forms timer polls for the visible MainForm, runs the test's
 * action inside the window's message loop, saves if needed and closes the window so ShowModal
 * returns. Failures inside the window are caught there and rethrown once it has closed. Tests
 * chain sessions on one HostDevice opened on a fresh temp folder, so a later RunInEditor sees what
 * an earlier one saved. Results are checked from the layout bytes the device stores, parsed as
 * XML.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ApplicationController;
using Host;
using InteropDalralioDom;
using InteropDevParam;
using LogicTimeDefinitions;
using LSGLEditor;
using LSGLLogicInterfaces;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editor as the host opens it: GalsaRel.Adapter on a device of the stand-in object model.
	/// The work inside the (modal) editor window is done from a timer, as a user would.
	/// </summary>
	[Collection("LogicRegistry")]
	public class EditorTests
	{
		private static string NewDataFolder()
		{
			// The GUID in "N" format (32 hex digits, no dashes) gives each test its own data
			// folder, so tests never share stored layouts.
			string folder = Path.Combine(Path.GetTempPath(), "EditorTests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// Opens the device's editor through the Adapter, runs the action on the open main window and
		/// its edit panel, then closes the window.
		/// </summary>
		private static void RunInEditor(IDevice device, Action<MainForm, EditPanel> action)
		{
			// Both locals are captured by the tick delegate and read after ShowModal returns; a
			// Forms timer ticks on the thread that runs the modal loop, so no locking is needed.
			Exception failure = null;
			bool ran = false;
			Timer timer = new Timer();
			// Ticks that come before the form exists or is visible just return, and the timer
			// keeps polling every 200 ms.
			timer.Interval = 200;
			timer.Tick += delegate
			{
				MainForm form = FindOpenForm<MainForm>();
				if (form == null || !form.Visible)
				{
					return;
				}
				// Stopped before the action runs so the action runs once, even if it opens nested
				// modal loops that keep pumping ticks.
				timer.Stop();
				// Set before the action so a failing action still counts as the window having
				// opened.
				ran = true;
				try
				{
					EditPanel panel = FindControl<EditPanel>(form);
					action(form, panel);
					// Loading may tidy the layout up (gates lose unlinked inputs); the user saves
					// before closing, so closing asks nothing.
					if (panel.GraphicLayoutController.Modified)
					{
						form.SaveLayout();
					}
				}
				catch (Exception e)
				{
					// Kept rather than rethrown so the form below is still closed and ShowModal
					// can return to the test.
					failure = e;
				}
				// Closing the modal MainForm is what ends adapter.ShowModal.
				form.Close();
			};
			timer.Start();
			try
			{
				GalsaRel.Adapter adapter = new GalsaRel.Adapter();
				// SetObjects takes its object by ref, so the device goes through a local of type
				// object; the count 1 matches the single device passed.
				object unknown = device;
				adapter.SetObjects(1, ref unknown);
				_RemotableHandle owner = new _RemotableHandle();
				adapter.ShowModal(ref owner);
			}
			finally
			{
				// Disposed in finally so a throwing ShowModal leaves no timer ticking into later
				// tests.
				timer.Dispose();
			}
			// Fails when ShowModal returned without the MainForm ever being found visible.
			Assert.True(ran, "the editor window did not open");
			if (failure != null)
			{
				// The original exception is kept as the inner one so its stack trace survives.
				throw new Exception("failed inside the editor: " + failure.Message, failure);
			}
		}

		/// <summary>
		/// Returns the first open form of type T in Application.OpenForms order, or null when there
		/// is none.
		/// </summary>
		private static T FindOpenForm<T>() where T : Form
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form is T)
				{
					return (T)form;
				}
			}
			return null;
		}

		/// <summary>
		/// Depth-first search that checks each child before descending into it, so the first match
		/// in that order wins; null when nothing matches.
		/// </summary>
		private static T FindControl<T>(Control parent) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				if (child is T)
				{
					return (T)child;
				}
				T found = FindControl<T>(child);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		private static GraphicalElement AddElement(EditPanel panel, Guid templateId, Point position)
		{
			GraphicLayoutController controller = panel.GraphicLayoutController;
			// The undo marker around the add makes it one undoable step, as the editor makes it.
			controller.OpenUndoMarker("add");
			GraphicalElement element = controller.AddElementFromTemplate(LogicRegistry.BuildingBlocks.GetTemplate(templateId), position);
			controller.CommitUndoMarker();
			return element;
		}

		/// <summary>
		/// ICollection has no indexer, so the first item is taken from enumeration; null for an
		/// empty collection.
		/// </summary>
		private static object First(ICollection collection)
		{
			foreach (object item in collection)
			{
				return item;
			}
			return null;
		}

		private static XmlDocument StoredLayout(IDevice device)
		{
			// Assert.NotNull fails the test when the device holds no layout at all.
			byte[] layout = HostDevice.Layout(device);
			Assert.NotNull(layout);
			XmlDocument document = new XmlDocument();
			// GetString keeps a leading byte-order mark as the character U+FEFF; it is trimmed so
			// LoadXml starts at the XML itself.
			document.LoadXml(Encoding.UTF8.GetString(layout).TrimStart('\uFEFF'));
			return document;
		}

		[Fact]
		public void LayoutIsOpenedEditedThroughThePanelAndSavedIntoTheDevice()
		{
			HostDevice host = HostDevice.Open(NewDataFolder());

			RunInEditor(host.Device, delegate(MainForm form, EditPanel panel)
			{
				Assert.NotNull(panel);
				Assert.IsType<ScrollView>(panel.Parent);
				Assert.Empty(panel.GraphicLayoutController.GraphicElements);

				// Both gates start on the same row 220 pixels apart; the link below goes from the
				// AND gate's first out point to the OR gate's first in point.
				GraphicalElement and = AddElement(panel, TemplateDefinitions.s_templateIdAndGatter2Inputs, new Point(40, 40));
				GraphicalElement or = AddElement(panel, TemplateDefinitions.s_templateIdOrGatter2Inputs, new Point(260, 40));
				GraphicLayoutController controller = panel.GraphicLayoutController;
				controller.OpenUndoMarker("link");
				// AddGraphicalLink takes the in point first and the out point second.
				controller.AddGraphicalLink((IInPoint)First(or.LogicElement.GetInPoints()), (IOutPoint)First(and.LogicElement.GetOutPoints()));
				controller.CommitUndoMarker();
				Assert.True(controller.Modified);

				form.SaveLayout();
				// Saving clears Modified, so closing the window asks nothing.
				Assert.False(controller.Modified);
			});

			XmlDocument stored = StoredLayout(host.Device);
			Assert.Equal(2, stored.SelectNodes("/LSGLLayout/Elements/Element").Count);
			Assert.Equal(1, stored.SelectNodes("/LSGLLayout/Links/Link").Count);

			// The next session opens what the last one saved.
			RunInEditor(host.Device, delegate(MainForm form, EditPanel panel)
			{
				Assert.Equal(2, panel.GraphicLayoutController.GraphicElements.Count);
				Assert.Equal(1, panel.GraphicLayoutController.GraphicLinks.Count);

				// Text dragged over from another program is not taken, and nothing fails.
				DragEventArgs text = new DragEventArgs(new DataObject("plain text"), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
				// OnDragOver is non-public, so it is found by reflection with its exact (object,
				// DragEventArgs) signature and called as the panel would call it.
				typeof(EditPanel).GetMethod("OnDragOver", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(object), typeof(DragEventArgs) }, null).Invoke(panel, new object[] { panel, text });
				Assert.Equal(DragDropEffects.None, text.Effect);
			});
		}

		[Fact]
		public void CopiedDeviceHoldsTheOriginalsLayout()
		{
			HostDevice host = HostDevice.Open(NewDataFolder());
			RunInEditor(host.Device, delegate(MainForm form, EditPanel panel)
			{
				AddElement(panel, TemplateDefinitions.s_templateIdTimer, new Point(40, 40));
				form.SaveLayout();
			});

			IDevice copy = host.AddDevice("Copied device");
			// The new device starts without a layout; OnAddDevice receives the new device first
			// and the source device second.
			Assert.Null(HostDevice.Layout(copy));
			new GalsaRel.Adapter().OnAddDevice((DeviceExtData.IDomBaseObject)copy, (DeviceExtData.IDomBaseObject)host.Device);

			// The copy holds the same stored bytes as the original.
			Assert.Equal(HostDevice.Layout(host.Device), HostDevice.Layout(copy));
			Assert.Equal(1, StoredLayout(copy).SelectNodes("/LSGLLayout/Elements/Element").Count);
		}

		[Fact]
		public void GotoWorksheetScrollsTheViewToTheChosenWorksheet()
		{
			HostDevice host = HostDevice.Open(NewDataFolder());
			// Placed far enough out that the first assert below finds it outside the initial view.
			Point worksheetPosition = new Point(1500, 1100);
			RunInEditor(host.Device, delegate(MainForm form, EditPanel panel)
			{
				AddElement(panel, TemplateDefinitions.s_templateIDWorksheet, worksheetPosition);
				form.SaveLayout();
			});

			RunInEditor(host.Device, delegate(MainForm form, EditPanel panel)
			{
				ScrollView view = (ScrollView)panel.Parent;
				Rectangle worksheet = Rectangle.Empty;
				GraphicalElement worksheetElement = null;
				// Only one element was added, so the last one seen is the worksheet.
				foreach (GraphicalElement element in panel.GraphicLayoutController.GraphicElements)
				{
					worksheet = new Rectangle(element.Position, element.Size);
					worksheetElement = element;
				}
				Assert.Equal(worksheetPosition, worksheet.Location);
				Assert.False(VisibleArea(view).Contains(worksheet));

				// The user picks the worksheet in the dialog and confirms.
				Timer dialogTimer = new Timer();
				// A second polling timer handles the dialog, because QueryGotoWorksheet blocks in
				// the dialog's modal loop until it closes.
				dialogTimer.Interval = 200;
				dialogTimer.Tick += delegate
				{
					GotoWorksheetDialog dialog = FindOpenForm<GotoWorksheetDialog>();
					if (dialog != null && dialog.Visible)
					{
						dialogTimer.Stop();
						ListBox list = FindControl<ListBox>(dialog);
						Assert.Equal(1, list.Items.Count);
						list.SelectedIndex = 0;
						((Button)dialog.AcceptButton).PerformClick();
					}
				};
				dialogTimer.Start();
				panel.QueryGotoWorksheet();
				// Disposed once QueryGotoWorksheet has returned, so the dialog is closed by then.
				dialogTimer.Dispose();

				Assert.True(VisibleArea(view).Contains(worksheet), "the worksheet is not in view after going to it");

				// Undoing a move of the worksheet still in view leaves the view where it is.
				view.AutoScrollPosition = new Point(-view.AutoScrollPosition.X - 100, -view.AutoScrollPosition.Y - 100);
				Point scrolled = view.AutoScrollPosition;
				Assert.True(VisibleArea(view).Contains(worksheet));
				panel.OnUndoMoveElement(worksheetElement);
				Assert.Equal(scrolled, view.AutoScrollPosition);
			});
		}

		/// <summary>The part of the edit panel the scroll view shows, in panel coordinates.</summary>
		private static Rectangle VisibleArea(ScrollView view)
		{
			// AutoScrollPosition is negative when scrolled, so negating it gives the panel point
			// at the view's top left: (-1200, -900) gives a client-sized rectangle starting at
			// (1200, 900).
			return new Rectangle(-view.AutoScrollPosition.X, -view.AutoScrollPosition.Y, view.ClientSize.Width, view.ClientSize.Height);
		}
	}
}
