/*
 * Draws a rubber-band selection rectangle on a scroll view's edit panel while the mouse is
 * dragged, and reports the final rectangle through the MultipleSelection event. The constructor
 * hooks the panel's mouse events and captures the mouse. Each move inside the scroll view restores
 * the pixels saved under the previous rectangle, saves the pixels under the new one into a
 * BackgroundBuffer through GDI BitBlt, and paints the new outline. Moving outside the scroll view
 * erases the rectangle and starts a DragDropScrollHandler instead. Mouse up or mouse leave unhooks
 * the handlers, releases capture and raises the event, with canceled false on mouse up and true on
 * leave.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace LSGLEditor
{
	public class MultipleSelectDragHandler : IDisposable 
	{
		public delegate void MultipleSelectionHandler( object sender, MultipleSelectionEventArgs args );
		public event MultipleSelectionHandler MultipleSelection;
		/// <summary>
		/// Carries the normalized rectangle in edit-panel client coordinates, and whether the drag
		/// ended because the mouse left the panel rather than because the button was released.
		/// </summary>
		public class MultipleSelectionEventArgs : EventArgs
		{
			private Rectangle _selectionRect;
			private bool _canceled ;

			public MultipleSelectionEventArgs(Rectangle selectionRect, bool canceled )
			{
				_selectionRect = selectionRect ;
				_canceled = canceled ;
			}
			public bool Canceled
			{
				get
				{
					return _canceled ;
				}
			}
			public Rectangle SelectionRect
			{
				get
				{
					return _selectionRect ;
				}
			}
		}
		/// <summary>
		/// Invokes the subscribers through DynamicInvoke with the edit panel as sender, so they
		/// receive the control and not this handler. Nothing is raised when there are no
		/// subscribers.
		/// </summary>
		protected void RaiseMultipleSelectionEvent(Rectangle selectionRect, bool canceled)
		{
			if (MultipleSelection != null)
			{
				MultipleSelectionEventArgs args = new MultipleSelectionEventArgs(selectionRect,canceled) ;
				object[] param = new object[2] ;
				param[0] = _ctrl ;
				param[1] = args ;
				MultipleSelection.DynamicInvoke(param) ;
			}
		}
		/// <summary>
		/// Raster-operation code passed to BitBlt so that source pixels are copied unchanged.
		/// </summary>
		private static uint SRCCOPY = 0x00CC0020; // To replace SourceCopy field

		// -----------------------------------------------------------------
		// --- Exported functions from the GDI compatibility library --------
		// -----------------------------------------------------------------
		[DllImport("GDI32.dll")]
		public static extern bool BitBlt(IntPtr hdcDest,   int nXDest,    int nYDest, 
			int nWidth,   int nHeight, IntPtr hdcSrc,  int nXSrc, 
			int nYSrc,    uint dwRop );
		[DllImport("GDI32.dll")]
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);

		[DllImport("GDI32.dll")]
		public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

		[DllImport("GDI32.dll")]
		public static extern bool DeleteDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// Snapshot of the panel pixels under the drag rectangle, taken before the outline is
		/// drawn, so the outline can be erased later by copying them back to the same place.
		/// </summary>
		private class BackgroundBuffer : IDisposable
		{
			// Bitmap holding the copied part of the surface.
			private Bitmap _backgroundBuffer;
			// Clipping rectangle stores the part of the surface that has been copied
			// into the bitmap.
			private Rectangle _rectClipping;

			public BackgroundBuffer(Graphics grSource, Point origin, Point dest)
			{
				CreateBackgroundBuffer(grSource,origin, dest);
			}

			/// <summary>
			/// Normalizes the two corners, raises a zero width or height to 1, then copies that
			/// area of the source surface into a bitmap of the same size at (0,0). Example: origin
			/// (50,40) and dest (10,40) give (10,40,40,0), which becomes 40 by 1.
			/// </summary>
			private void CreateBackgroundBuffer(Graphics grSource, Point origin, Point dest)
			{
				_rectClipping = CreateNormalizedRectangle(origin, dest) ;
				MakeRectangleValid( ref _rectClipping) ;
				// Create compatible graphics for the clipping area.
				_backgroundBuffer = new Bitmap( _rectClipping.Width > 0 ? _rectClipping.Width : 1, 
					_rectClipping.Height > 1 ? _rectClipping.Height : 1,
					grSource);

				Graphics grBuffer = Graphics.FromImage(_backgroundBuffer);
				// Copying the background contents 
				IntPtr hdcSource;
				IntPtr hdcDest;
				hdcSource = default(IntPtr);
				hdcDest = default(IntPtr);

				// Get shared device contexts
				hdcSource = grSource.GetHdc();
				hdcDest = grBuffer.GetHdc();

				// Now we have handles to the control and bitmap we want to copy between.
				// to call BitBlt().
				if (!BitBlt(hdcDest, 0, 0, _rectClipping.Width,
					_rectClipping.Height,hdcSource, 
					_rectClipping.Left, _rectClipping.Top, 
					MultipleSelectDragHandler.SRCCOPY))
				{
					throw new Exception("BitBlt(): failed to copy background content");
				}
				// Free resources
				grSource.ReleaseHdc(hdcSource);
				grBuffer.ReleaseHdc(hdcDest);
				grBuffer.Dispose();
			}

			private void MakeRectangleValid( ref Rectangle rect)
			{
				if (rect.Width == 0)
				{
					rect.Width = 1;
				}
				if (rect.Height == 0)
				{
					rect.Height = 1;
				}
				
			}

			/// <summary>
			/// Turns the bitmap into a GDI bitmap handle, selects it into a memory device context
			/// and copies it back to the clipping rectangle's original position on the destination.
			/// </summary>
			public void RestoreBackground(Graphics grDestination)
			{
				if (_backgroundBuffer != null)
				{
					IntPtr hdcMem = new IntPtr(0);
					IntPtr hdcDestination = new IntPtr(0);
					IntPtr hBmpTemp = new IntPtr(0);
					IntPtr hOldBmp = new IntPtr(0);
					hdcMem = MultipleSelectDragHandler.CreateCompatibleDC(hdcMem);
					hBmpTemp = _backgroundBuffer.GetHbitmap();
					hOldBmp = MultipleSelectDragHandler.SelectObject(hdcMem, hBmpTemp);
					hdcDestination = grDestination.GetHdc();
					MultipleSelectDragHandler.BitBlt(hdcDestination, 
						_rectClipping.Left, _rectClipping.Top, _rectClipping.Width, 
						_rectClipping.Height, hdcMem, 0, 0, 
						MultipleSelectDragHandler.SRCCOPY);

					// The previous object is selected back before DeleteObject, because GDI will
					// not delete a bitmap that is still selected into a device context.
					MultipleSelectDragHandler.SelectObject(hdcMem, hOldBmp);
					grDestination.ReleaseHdc(hdcDestination);
					MultipleSelectDragHandler.DeleteObject(hBmpTemp);
					MultipleSelectDragHandler.DeleteDC(hdcMem);
				}
			}

			#region IDisposable Members

			/// <summary>
			/// Clears the clipping rectangle as well, so a disposed buffer holds no position.
			/// </summary>
			public void Dispose()
			{
				if (_backgroundBuffer != null)
				{
					_backgroundBuffer.Dispose(); 
					_backgroundBuffer = null;
				}

				_rectClipping = Rectangle.Empty;

			}

			#endregion
		}
		/// <summary>
		/// Holds the saved pixels under the outline currently drawn; null when no outline is on
		/// screen.
		/// </summary>
		BackgroundBuffer _buffer;
		Point _startingPoint;
		Control _ctrl;
		ScrollView _scrollView;
		DragDropScrollHandler _scrollHandler = null ;
		bool _isDragging ;
		/// <summary>
		/// Outline pen; its width is also used in DrawDragRect to shrink the drawn rectangle.
		/// </summary>
		private Pen _penRect = new Pen(SystemColors.Highlight, 2f);

		/// <summary>
		/// Capturing the mouse makes move and up messages keep reaching the panel while the cursor
		/// is outside it.
		/// </summary>
		public MultipleSelectDragHandler(ScrollView scrollView, Point startPoint) 
		{
			_startingPoint = startPoint;
			_scrollView = scrollView;
			_ctrl = scrollView.EditPanel;
			_ctrl.MouseMove += new MouseEventHandler(OnControlMouseMove);
			_ctrl.MouseUp += new MouseEventHandler(OnControlMouseUp);
			_ctrl.MouseLeave +=new EventHandler(OnControlMouseLeave);
			_ctrl.Capture = true;
			_isDragging = true ;

		}

		/// <summary>
		/// Erases the previous outline first, then saves the area under the new rectangle, draws
		/// the outline into an off-screen bitmap and copies that bitmap to the panel in one call.
		/// </summary>
		public void DrawDragRect(Point currentMousePosClientCoordinates)
		{
			Graphics gr = Graphics.FromHwnd(_ctrl.Handle);
			RestoreBackground(gr);

			Point origin = _startingPoint ;
			Point dest = currentMousePosClientCoordinates ;


			// Save the contents of the area that is going to be drawn
			_buffer = new BackgroundBuffer(gr,origin, dest);

			// Calculate size of selection rectangle
			Rectangle rectangle = CreateNormalizedRectangle(origin, dest);
			// Example: start (10,10) and cursor (110,60) give (10,10,100,50), shrunk here to
			// (11,11,98,48), so the bitmap is 98 by 48.
			rectangle.Inflate(-1, -1);

			// Create place holder for drawing
			Bitmap bufferBitmap = new Bitmap( rectangle.Width > 0 ? rectangle.Width :1, 
				rectangle.Height > 0 ? rectangle.Height : 1, gr);
			Graphics grBuffer = Graphics.FromImage(bufferBitmap);
			
			// Get the rectangle to draw relative to the bitmap
			int totalPenWidth = (int)_penRect.Width;
			// Continuing the example, the pen width of 2 shrinks the rectangle to (13,13,94,44),
			// and the offset below moves it to (2,2,94,44) inside the bitmap. The bitmap is then
			// drawn unscaled with its top-left corner at (13,13).
			rectangle.Inflate(-totalPenWidth, -totalPenWidth);
			Rectangle drawingRectangle = rectangle;
			drawingRectangle.Offset(-rectangle.Left + totalPenWidth,
				-rectangle.Top + totalPenWidth);

			// Draw rectangle to bitmap
			grBuffer.DrawRectangle(_penRect, drawingRectangle);
			grBuffer.Dispose();

			// Draw rectangle from bitmap to window
			gr.DrawImageUnscaled(bufferBitmap, rectangle);
			gr.Dispose();
			bufferBitmap.Dispose();
		}

		/// <summary>
		/// Clamps a client point to the parent's display rectangle by comparing both in screen
		/// coordinates. X and Y are checked separately, and a coordinate outside is set one pixel
		/// inside the nearest edge.
		/// </summary>
		private Point GetPointEnsureInsideVisibleArea(Point point)
		{
			// We must translate coordinates to be relative the parent
			Control parentControl = _ctrl.Parent;
			Point screenPoint = _ctrl.PointToScreen(point);
			Rectangle visibleRectangle = parentControl.RectangleToScreen(parentControl.DisplayRectangle);
			if (visibleRectangle.Contains(screenPoint))
			{
				return point;
			}
			else
			{
				Point newPoint = point ;
				if (screenPoint.X < visibleRectangle.Left )
				{
					Rectangle clientRect = _ctrl.RectangleToClient(visibleRectangle);
					newPoint.X = clientRect.Left + 1; ;
				}
				else if (screenPoint.X > visibleRectangle.Right)
				{
					Rectangle clientRect = _ctrl.RectangleToClient(visibleRectangle);
					newPoint.X = clientRect.Right - 1;
				}

				if (screenPoint.Y < visibleRectangle.Top )
				{
					Rectangle clientRect = _ctrl.RectangleToClient(visibleRectangle);
					newPoint.Y = clientRect.Top + 1; ;
				}
				else if (screenPoint.Y > visibleRectangle.Bottom)
				{
					Rectangle clientRect = _ctrl.RectangleToClient(visibleRectangle);
					newPoint.Y = clientRect.Bottom - 1;
				}

				return newPoint;

			}
		}
		

		/// <summary>
		/// Erases the current outline by restoring the saved background; it does nothing when no
		/// outline is drawn.
		/// </summary>
		public void Cleanup()
		{
			Graphics gr = Graphics.FromHwnd(_ctrl.Handle);
			RestoreBackground(gr);
			gr.Dispose();
		}

		/// <summary>
		/// Flushes so the restoring blit reaches the screen, then drops the buffer, so a second
		/// call finds nothing to restore.
		/// </summary>
		private void RestoreBackground(Graphics grControl)
		{
			if (_buffer != null)
			{
				_buffer.RestoreBackground(grControl);
				grControl.Flush();
				_buffer.Dispose();
				_buffer = null;
			}
		}


		/// <summary>
		/// Example: origin (50,40) and dest (10,70) give (10,40,40,30). Width and height are never
		/// negative; they are zero when both points share that coordinate.
		/// </summary>
		private static Rectangle CreateNormalizedRectangle(Point origin, Point dest)
		{
			Point normTopLeft = new Point(origin.X < dest.X? origin.X : dest.X, 
										  origin.Y < dest.Y ? origin.Y : dest.Y);
			Point normBotRight = new Point(dest.X > origin.X ? dest.X : origin.X , 
										   dest.Y > origin.Y ? dest.Y : origin.Y );



			Rectangle normRect = new Rectangle(normTopLeft.X, normTopLeft.Y, 
				normBotRight.X - normTopLeft.X, normBotRight.Y - normTopLeft.Y) ;
			return normRect ;

		}

		#region IDisposable Members

		public void Dispose()
		{
			DisposeScrollHandler();
			_ctrl.Capture = false;
			if (_buffer != null)
				_buffer.Dispose();
			if (_penRect != null)
				_penRect.Dispose();
		}

		#endregion

		/// <summary>
		/// Tests the screen cursor position against the scroll view's screen rectangle rather than
		/// using the event location. Outside, the outline is erased and a single scroll handler is
		/// created. Inside, any scrolling stops and the outline is redrawn at the cursor.
		/// </summary>
		private void OnControlMouseMove(object sender, MouseEventArgs e)
		{
			if (!_scrollView.RectangleToScreen(_scrollView.ClientRectangle).Contains(Cursor.Position))
			{
				Cleanup();
				if (_scrollHandler == null)
				{
					_scrollHandler = new DragDropScrollHandler(_scrollView);
				}
			}
			else
			{
				DisposeScrollHandler();
				Cleanup();
				Point clientPoint = _ctrl.PointToClient(Cursor.Position);
				DrawDragRect(clientPoint);
			}
		}

		private void DisposeScrollHandler()
		{
			if (_scrollHandler != null)
			{
				_scrollHandler.Dispose();
				_scrollHandler = null ;
			}
		}
		/// <summary>
		/// The handlers are unhooked and capture released before the event is raised, so no further
		/// mouse moves redraw while subscribers run. The rectangle uses the current cursor position
		/// converted to panel coordinates.
		/// </summary>
		private void OnControlMouseUp(object sender, MouseEventArgs e)
		{			
			InternalCleanup() ;
			Rectangle rect = CreateNormalizedRectangle(_startingPoint,_ctrl.PointToClient(Cursor.Position));
			RaiseMultipleSelectionEvent(rect,false) ;
			_isDragging = false ;
		}

		private void InternalCleanup()
		{
			DisposeScrollHandler();
			_ctrl.MouseMove -= new MouseEventHandler(OnControlMouseMove);
			_ctrl.MouseUp -= new MouseEventHandler(OnControlMouseUp);
			_ctrl.MouseLeave -=new EventHandler(OnControlMouseLeave);
			_ctrl.Capture = false;
		}

		/// <summary>
		/// Unlike mouse up, this also erases the outline before unhooking, and it reports the drag
		/// as canceled.
		/// </summary>
		private void OnControlMouseLeave(object sender, EventArgs e)
		{
			Cleanup();
			InternalCleanup() ;

			Rectangle rect = CreateNormalizedRectangle(_startingPoint,_ctrl.PointToClient(Cursor.Position));
			RaiseMultipleSelectionEvent(rect,true) ;
			_isDragging = false ;
		}

		/// <summary>
		/// True from construction until the mouse is released or leaves the panel.
		/// </summary>
		public bool IsDragging
		{
			get
			{
				return _isDragging ;
			}
		}
	}
}
