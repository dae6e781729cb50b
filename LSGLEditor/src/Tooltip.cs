/*
 * Implements a delayed tooltip. Show records a small screen-space zone around the anchor and
 * starts a one-second timer. The window appears only if the cursor is still inside that zone when
 * the timer fires. Once shown, the window captures the mouse and hides as soon as the cursor
 * leaves an 8-pixel square around where it appeared. Repeated Show calls inside the current zone
 * are ignored, so mouse jitter does not restart the delay.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LSGLEditor
{
    public class Tooltip
    {
        /// <summary>
        /// Delay in milliseconds between Show and the tooltip appearing, shared by all instances.
        /// </summary>
        private static int s_timerTimeout = 1000;
        private string _text;
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Form _control = new System.Windows.Forms.Form();

        /// <summary>
        /// Screen-space 6x6 square around the last anchor; Show returns early while the anchor
        /// stays inside it, and OnTimer displays the window only if the cursor is inside it.
        /// </summary>
        private Rectangle _rectInsensitivity = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Screen-space 8x8 square around the cursor at display time; leaving it while the window
        /// holds capture hides the tooltip.
        /// </summary>
        private Rectangle _rectInsensitivityClose = new Rectangle(0, 0, 0, 0);

        private Font _font = new Font("Arial", 8);


        public Tooltip(string text)
        {
            _text = text;

            // calculate text bounding rect
            Size textsize = CalculateSize();
            _control.Size = textsize;

            _timer.Interval = s_timerTimeout;

            // setup control parameters
            _control.Visible  = false;
            _control.Paint   += new PaintEventHandler(OnPaint);
            _control.FormBorderStyle = FormBorderStyle.None;
            _control.ShowInTaskbar = false;
            _control.MouseMove += new MouseEventHandler(OnMouseMove);
            _timer.Tick     += new EventHandler(OnTimer);
        }


        public string Text
        {
            get { return _text; }
            set { _text = value; ResizeAndPositionControl(); }
        }


        public Font Font
        {
            get { return _font; }
            set { _font = value; ResizeAndPositionControl(); }
        }


        public void Dispose()
        {
            _timer.Dispose();
            // After this the instance must not be used, since Show, Hide and OnTimer dereference
            // _timer.
            _timer = null;
            _control.Dispose();
        }


        private void ResizeAndPositionControl()
        {
            // adjust size of tooltip control to text size
            _control.Size = CalculateSize();
        }


        public void Show(Control parent, System.Drawing.Point anchorPoint)
        {
            _control.Parent = null;

            // convert client coordinates into screen coordinates
            Point anchorScreenPoint = parent.PointToScreen(anchorPoint);

            if (_rectInsensitivity.Contains(anchorScreenPoint))
                return;

            // Stopping the timer and hiding first restarts the delay for the new anchor.
            _timer.Stop();
            _control.Hide();

            // E.g. client anchor (100,50) gives the square (97,47)-(103,53) before conversion to
            // screen coordinates.
            _rectInsensitivity = new Rectangle(new Point(anchorPoint.X - 3, anchorPoint.Y - 3), new Size(6, 6));
            _rectInsensitivity = parent.RectangleToScreen(_rectInsensitivity);

            // specify tooltip position on screen
            _control.Location = anchorPoint - _control.Size - new Size(6, 6);

            // convert client coordinates into screen coordinates
            _control.Location = parent.PointToScreen(_control.Location);

            // set timer
            _timer.Start();
        }


        public void Hide()
        {
            _timer.Stop();
            // Releasing capture stops the window from receiving mouse moves outside its bounds.
            _control.Capture = false;

            if (_control.Visible)
                _control.Hide();
        }


        private Size CalculateSize()
        {
            Graphics g    = Graphics.FromHwnd(_control.Handle);
            Size     size = g.MeasureString(_text, _font).ToSize();
            g.Dispose();

            size += new Size(8, 8);    // adding border size
            return (size);
        }


        protected void OnPaint(object sender, PaintEventArgs pe)
        {
            Rectangle rect = new Rectangle(new Point(0, 0), _control.Size - new Size(4, 4));

            Brush shadowBrush = new SolidBrush(Color.FromArgb(200, SystemColors.ControlDark));
            pe.Graphics.FillRectangle(shadowBrush, new Rectangle(new Point(4, 4), _control.Size - new Size(4, 4)));
            shadowBrush.Dispose();

            // draw border rectangle
            Pen border = new Pen(SystemBrushes.WindowText, 1);
            pe.Graphics.DrawRectangle(border, rect);
            border.Dispose();

            rect.Inflate(-1, -1);

            // draw info background
            pe.Graphics.FillRectangle(SystemBrushes.Info, rect);

            // draw text
            RectangleF drawRect = new RectangleF(rect.Left, rect.Top, rect.Width, rect.Height);
            pe.Graphics.DrawString(_text, _font, SystemBrushes.WindowText, drawRect);
        }


        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!_rectInsensitivityClose.Contains(Cursor.Position))
                Hide();
        }


        private void OnTimer(object sender, EventArgs e)
        {
            try
            {
                // The tooltip appears only if the cursor is still near the anchor when the delay
                // ends.
                if (_timer.Enabled && _rectInsensitivity.Contains(Cursor.Position))
                {
                    // get currently activated form and set focus on it after the tooltip will appears
                    // (must be checked, because after veiwer's inicialization to the window is set focus;
                    // but immediately after it is inicializated => editor's window is on the top ... and than viewer)
                    Form form = Form.ActiveForm;

                    _control.Show();
                    _control.TopMost = true;
                    if (form != null)
                        form.Activate();

                    _rectInsensitivityClose = new Rectangle(Cursor.Position.X - 4, Cursor.Position.Y - 4, 8, 8);
                    // Capturing the mouse lets OnMouseMove see movement outside the window so it
                    // can hide it.
                    _control.Capture = true;
                }
            }
            finally
            {
                // The finally makes the timer one-shot: each Show yields at most one tick, whether
                // or not the window is shown.
                _timer.Stop();
            }
        }
    }
}
