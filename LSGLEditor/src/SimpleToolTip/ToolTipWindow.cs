/*
 * Shows a borderless, topmost window that paints a text string inside a framed box with a drop
 * shadow. The constructor stores the text and hooks painting. Show sizes the window from the
 * measured text and places it above and to the left of the anchor point. Close closes it.
 */
using System.Windows.Forms;
using System.Drawing;

namespace SimpleToolTip
{
    public class ToolTipWindow
    {
        private string _text = "";
        private Font _font = new Font("Arial", 8);
        private Form _form = new Form();

        
        public ToolTipWindow(string text)
        {
            _text = text;

            _form.FormBorderStyle = FormBorderStyle.None;
            _form.ShowInTaskbar = false;
            _form.Paint += new PaintEventHandler(OnPaint);
        }


        public void Show(Control parent, Point anchorPoint)
        {
            _form.Parent = null;
            _form.TopMost = true;

            _form.Size = CalculateSize();
            // The window's bottom-right corner lands 5 pixels left of and above the anchor; e.g.
            // anchor (200,100) with size (60,20) gives location (135,75).
            _form.Location = new Point(anchorPoint.X - CalculateSize().Width - 5, anchorPoint.Y - 5 - CalculateSize().Height);
            _form.Show();
        }


        public void Close()
        {
            _form.Close();
        }

        protected void OnPaint(object sender, PaintEventArgs pe)
        {
            // The box is 4 pixels smaller than the window, leaving a 4-pixel band at right and
            // bottom where the offset shadow shows.
            Rectangle rect = new Rectangle(new Point(0, 0), _form.Size - new Size(4, 4));

            Brush shadowBrush = new SolidBrush(Color.FromArgb(200, SystemColors.ControlDark));
            pe.Graphics.FillRectangle(shadowBrush, new Rectangle(new Point(4, 4), _form.Size - new Size(4, 4)));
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


        /// <summary>
        /// Measures the text on the window's own handle and adds 8 pixels for border and shadow.
        /// </summary>
        private Size CalculateSize()
        {
            Graphics g = Graphics.FromHwnd(_form.Handle);
            Size size = g.MeasureString(_text, _font).ToSize();
            g.Dispose();
            
            size += new Size(8, 8);    // adding border size
            return size;
        }
    }
}
