/*
 * Tracks one pending mouse drag. Initialize records the pressed button, the dragged object, an
 * optional image and an offset, plus an 8x8 box around the press point. The drag only counts as
 * started once the mouse leaves that box. ResetContent clears the state so the instance can be
 * reused.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LSGLEditor
{
  internal class DragInfo
  {
    public enum DragItemType
    {
      Unknown,
      ElementTemplate,
      GraphicalElement,
      InPoint,
      OutPoint,
      MultipleElements
    };

    private Rectangle _rectInsensivity;
    private bool _bIsDragging;
    private MouseButtons _button;
    private object _dragobject;
    private Size _offset;
    private Bitmap _dragImage;
    private Point _startingPoint;

    public Point StartingPoint
    {
      get { return _startingPoint; }
    }

    public DragInfo()
    {
      _bIsDragging = false;
      // An empty box makes IsDragStartedAtPoint return false until Initialize runs.
      _rectInsensivity = new Rectangle(0, 0, 0, 0);
    }

    public void Initialize(Point ptMouse, MouseButtons button, object dragobject, Bitmap dragImage, Size offset)
    {
      _button = button;
      _dragobject = dragobject;
      // For a press at (50,50) the box covers x and y from 46 to 53, so a move to (54,50) starts
      // the drag and a move to (53,50) does not.
      _rectInsensivity = new Rectangle(ptMouse.X - 4, ptMouse.Y - 4, 8, 8);
      _startingPoint = ptMouse;
      if (dragImage != null)
      {
        _dragImage = dragImage;
      }
      else
      {
        _dragImage = null;
      }
      _offset = offset;
    }
    public bool HasDragImage()
    {
      return (null == _dragImage) ? false : true;
    }

    public Bitmap DragImage
    {
      get
      {
        return _dragImage;
      }
    }

    /// <summary>
    /// Reports true, and marks the drag as started, only once the point lies outside the box around
    /// the press point; inside it returns false and starts nothing.
    /// </summary>
    public bool IsDragStartedAtPoint(Point ptMouse)
    {
      if (_rectInsensivity.IsEmpty || _rectInsensivity.Contains(ptMouse))
      {
        return false;
      }
      // The starting point moves from the press point to where the drag actually began.
      _startingPoint = ptMouse;
      _bIsDragging = true;

      return true;
    }

    public void ResetContent()
    {
      _bIsDragging = false;
      _dragImage = null;
      _dragobject = null;
      // Emptying the box keeps later moves from starting a drag until the next Initialize.
      _rectInsensivity = Rectangle.Empty;
    }

    public MouseButtons Button
    {
      get
      {
        return _button;
      }
    }
    public Size Offset
    {
      get
      {
        return _offset;
      }
    }
    public object DragObject
    {
      get
      {
        return _dragobject;
      }
    }
    public bool IsDragging
    {
      get
      {
        return _bIsDragging;
      }
    }
  }
}
