/*
 * Draws a drag image directly on the screen device context with GDI and moves it with the cursor.
 * StartDrag copies the bitmap and opens a screen DC. Each DragMove copies the region covering the
 * old and new image positions into a memory bitmap. There it puts back the background saved under
 * the old image, saves the background under the new one and draws the image, then copies the
 * region to the screen in one blit. HideImage and EndDrag put the saved background back, and
 * EndDrag also frees the image and the screen DC. Calls therefore run StartDrag, then DragMove,
 * then EndDrag.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace LSGLEditor
{
  public class DragImage
  {
    private Size _sizeImage;
    private bool _isDragging;
    private Bitmap _dragImage;
    private static uint SRCCOPY = 0x00CC0020; /* dest = source      */

    [DllImport("GDI32.dll")]
    public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest,
        int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, UInt32 dwRop);

    [DllImport("GDI32.dll")]
    public static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);
    [DllImport("GDI32.dll")]
    public static extern IntPtr CreateDC(string name, string device, string output, IntPtr init);
    [DllImport("GDI32.dll")]
    public static extern IntPtr CreateCompatibleDC(IntPtr hdc);
    [DllImport("GDI32.dll")]
    public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc,
        int width, int height);
    [DllImport("GDI32.dll")]
    public static extern bool DeleteDC(IntPtr hdc);
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(IntPtr hObject);

    /// <summary>
    /// Holds the screen pixels covered by the image, at the image's size, or zero when nothing is
    /// saved.
    /// </summary>
    private IntPtr _hbmpBuffer = IntPtr.Zero;
    private IntPtr _hdcScreen = IntPtr.Zero;
    /// <summary>
    /// The cursor position where the image was last drawn; the image's top-left corner is this
    /// point minus the hotspot.
    /// </summary>
    private Point _bufferPos = Point.Empty;
    /// <summary>
    /// While this is false, DragMove draws nothing. ShowImage only sets it back, so the image
    /// reappears at the next move.
    /// </summary>
    private bool _isShown = true;
    private Point _hotspot = Point.Empty;

    #region Private members
    /// <summary>
    /// Copies the saved pixels to pointRestore in hdc and frees the saved bitmap, so a second call
    /// with no capture in between does nothing.
    /// </summary>
    private void RestoreBackground(IntPtr hdc, Point pointRestore)
    {
      if( _hbmpBuffer != IntPtr.Zero )
      {
        IntPtr hdcBuffer = CreateCompatibleDC(_hdcScreen);
        IntPtr hbmpOld = SelectObject(hdcBuffer, _hbmpBuffer);
        BitBlt(hdc, pointRestore.X, pointRestore.Y,
            _sizeImage.Width, _sizeImage.Height, hdcBuffer, 0, 0, SRCCOPY);

        SelectObject(hdcBuffer, hbmpOld);
        DeleteObject(_hbmpBuffer);
        _hbmpBuffer = IntPtr.Zero;
        DeleteDC(hdcBuffer);
      }
    }
    /// <summary>
    /// Allocates a new image-sized bitmap and fills it from hdc at pointCapture; RestoreBackground
    /// is what frees it later.
    /// </summary>
    private void CaptureBackground(IntPtr hdc, Point pointCapture)
    {
      IntPtr hdcBuffer = CreateCompatibleDC(_hdcScreen);
      _hbmpBuffer = CreateCompatibleBitmap(
          _hdcScreen, _sizeImage.Width, _sizeImage.Height);
      IntPtr hbmpOld = SelectObject(hdcBuffer, _hbmpBuffer);
      BitBlt(hdcBuffer, 0, 0, _sizeImage.Width,
          _sizeImage.Height, hdc, pointCapture.X, pointCapture.Y, SRCCOPY);
      SelectObject(hdcBuffer, hbmpOld);
      DeleteDC(hdcBuffer);
    }
    #endregion

    #region Public members
    public bool IsDragging
    {
      get
      {
        return _isDragging;
      }
    }

    public void StartDrag(Bitmap dragImage, Color transparency, Point hotspot)
    {

      // The caller's bitmap is cloned, so MakeTransparent and the Dispose in EndDrag act only on
      // this copy.
      _dragImage = (Bitmap)dragImage.Clone();
      _dragImage.MakeTransparent(transparency);
      _hotspot = hotspot;
      _sizeImage = _dragImage.Size;
      _isShown = true;
      _isDragging = true;
      // No background has been saved yet, so the first DragMove restores nothing and only captures
      // at the new position.
      _bufferPos = Cursor.Position;

      _hdcScreen = CreateDC("DISPLAY", null, null, IntPtr.Zero);
    }

    public void DragMove()
    {
      if( _isDragging && _isShown )
      {
        Point pointNow = Cursor.Position;

        // Show the image at the new position.
        Point pointDrag = new Point(pointNow.X - _hotspot.X, pointNow.Y - _hotspot.Y);
        Point pointBuffer = new Point(_bufferPos.X - _hotspot.X, _bufferPos.Y - _hotspot.Y);

        // With a 32x32 image, hotspot (0,0), last position (100,100) and cursor (110,105), the
        // union runs from (100,100) to (142,137), which is 42x37 pixels.
        Rectangle rectAffected = Rectangle.Union(
            new Rectangle(pointDrag, _sizeImage),
            new Rectangle(pointBuffer, _sizeImage));

        IntPtr hdcMem = CreateCompatibleDC(_hdcScreen); 
        IntPtr hbmpMem = CreateCompatibleBitmap(_hdcScreen,
            rectAffected.Width, rectAffected.Height);
        IntPtr hbmpOld = SelectObject(hdcMem, hbmpMem);

        // Restoring and redrawing happen in this memory copy, so the screen gets both changes in
        // the single copy back below.
        BitBlt(hdcMem, 0, 0, rectAffected.Width, rectAffected.Height, 
            _hdcScreen, rectAffected.Left, rectAffected.Top, SRCCOPY);

        // Positions inside the memory bitmap are relative to the region's top-left corner, not to
        // the screen.
        Point pointOldDrag = new Point(_bufferPos.X - rectAffected.Left - _hotspot.X,
            _bufferPos.Y - rectAffected.Top - _hotspot.Y);
        RestoreBackground(hdcMem, pointOldDrag); 

        Point pointNewDrag = new Point(pointNow.X - rectAffected.Left - _hotspot.X,
            pointNow.Y - rectAffected.Top - _hotspot.Y);
        CaptureBackground(hdcMem, pointNewDrag);

        Graphics gfx = Graphics.FromHdc(hdcMem);
        gfx.DrawImage(_dragImage, pointNewDrag);
        gfx.Dispose();

        BitBlt(_hdcScreen, rectAffected.Left, rectAffected.Top, 
            rectAffected.Width, rectAffected.Height, hdcMem, 0, 0, SRCCOPY);

        SelectObject(hdcMem, hbmpOld);
        DeleteDC(hdcMem);
        DeleteObject(hbmpMem);
        
        // The current cursor position becomes the place the next restore puts the background back.
        _bufferPos = pointNow;
      }
    }

    public void EndDrag()
    {
      Point point = new Point(_bufferPos.X - _hotspot.X, _bufferPos.Y - _hotspot.Y);
      RestoreBackground(_hdcScreen, point);

      if( _dragImage != null )
      {
        _dragImage.Dispose();
        _dragImage = null;
      }

      _hotspot = Point.Empty;
      _isDragging = false;
      DeleteDC(_hdcScreen);
      _hdcScreen = IntPtr.Zero;
    }

    public void ShowImage()
    {
      _isShown = true;
    }

    public void HideImage()
    {
      Point point = new Point(_bufferPos.X - _hotspot.X, _bufferPos.Y - _hotspot.Y);
      RestoreBackground(_hdcScreen, point);
      _isShown = false;
    }
    #endregion
  }
}
