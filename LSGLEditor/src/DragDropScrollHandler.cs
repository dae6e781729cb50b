/*
 * Scrolls a ScrollView during a drag while the left mouse button is held. Every 50 ms a timer
 * checks whether the cursor is outside the control's client area. If it is, the scroll position
 * moves 10 pixels toward the cursor on each axis where that is true. When the button is released
 * the timer stops itself, so one instance serves one drag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LSGLEditor
{
  public class DragDropScrollHandler : IDisposable
  {
    private ScrollView _control;
    private System.Windows.Forms.Timer _timer = null;

    public DragDropScrollHandler(ScrollView control)
    {
      _control = control;
      _timer = new System.Windows.Forms.Timer();
      _timer.Interval = 50;
      _timer.Tick += new EventHandler(OnTick);
      _timer.Start();
    }

    public void Dispose()
    {
      if( _timer != null )
      {
        _timer.Stop();
        _timer.Dispose();
        _timer = null;
      }
    }

    private void OnTick(object sender, EventArgs e)
    {
      if( ((MouseButtons.Left & Control.MouseButtons) != 0) )
      {
        Point point = Cursor.Position; // MousePosition

        // AutoScrollPosition reads back negative offsets but is set with positive ones, hence the
        // negation. For example, a reading of (-30, -120) becomes 30 and 120, and a cursor above
        // the client area then sets (30, 110).
        int iOldScrollPositionX = -_control.AutoScrollPosition.X;
        int iOldScrollPositionY = -_control.AutoScrollPosition.Y;

        // Left and right exclude each other, as do up and down, but both axes can change in one
        // tick, which scrolls diagonally near a corner.
        if( IsPointLeft(point) )
        {
          iOldScrollPositionX -= 10;
        }
        else if( IsPointRight(point) )
        {
          iOldScrollPositionX += 10;
        }

        if( IsPointUp(point) )
        {
          iOldScrollPositionY -= 10;
        }
        else if( IsPointDown(point) )
        {
          iOldScrollPositionY += 10;
        }

        _control.AutoScrollPosition = new Point(iOldScrollPositionX, iOldScrollPositionY);
      }
      else
      {
        // Once the left button is up, the timer stops and no further ticks scroll the view.
        _timer.Stop();
        _timer.Dispose();
      }
    }

    private bool IsPointUp(Point point)
    {
      // The client rectangle is converted to screen coordinates because Cursor.Position is also in
      // screen coordinates.
      Rectangle rectScreen = _control.RectangleToScreen(_control.ClientRectangle);

      if( point.Y < rectScreen.Top )
      {
        return true;
      }

      return false;
    }

    private bool IsPointDown(Point point)
    {
      Rectangle rectScreen = _control.RectangleToScreen(_control.ClientRectangle);

      if( point.Y > rectScreen.Bottom )
      {
        return true;
      }

      return false;
    }

    private bool IsPointLeft(Point point)
    {
      Rectangle rectScreen = _control.RectangleToScreen(_control.ClientRectangle);

      if( point.X < rectScreen.Left )
      {
        return true;
      }

      return false;
    }

    private bool IsPointRight(Point point)
    {
      Rectangle rectScreen = _control.RectangleToScreen(_control.ClientRectangle);

      if( point.X > rectScreen.Right )
      {
        return true;
      }

      return false;
    }
  }
}
