/*
 * A rectangular label, the short name followed by a number, that is drawn in place of a link line.
 * The text and its padded size are fixed in the constructor, so Size is ready for layout before
 * any Draw call. The short name is loaded once per type from resources.
 */
namespace ApplicationController
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;

	public class LinkConnector
	{
		public LinkConnector(ulong number)
		{
			_number=number;
			// The text must be set before CalculateSize, which measures it.
			_visibleText=GetVisibleText();
			CalculateSize();
		}

		public void Draw(Graphics graphics, Point position, bool drawAsSelected)
		{
			Pen pen=null;
			Brush brush=null;
			// A selected connector uses the system hot-track color; otherwise it is drawn in
			// black.
			if(drawAsSelected)
			{
				pen=new Pen(SystemColors.HotTrack);
				brush=SystemBrushes.HotTrack;
			}
			else
			{
				pen=new Pen(Color.Black);
				brush=Brushes.Black;
			}

			//Draw Background
			graphics.DrawRectangle(pen,position.X,position.Y,_size.Width,_size.Height);

			StringFormat format=new StringFormat(StringFormat.GenericDefault);
			format.Alignment=StringAlignment.Center;
			format.LineAlignment=StringAlignment.Center;
			// The text box is 5 px wider than the frame on each side, so centered text that is
			// slightly wider than the measured frame is not clipped.
			RectangleF layoutRect=new RectangleF(position.X-5,position.Y,_size.Width+10,_size.Height);

			graphics.DrawString(_visibleText,s_font,brush,layoutRect,format);

			// Only the pen is disposed, because the brushes come from the shared SystemBrushes or
			// Brushes sets.
			pen.Dispose();
		}

		#region Calculations

		/// <summary>
		/// The text is measured with a screen Graphics from a zero window handle. The padding adds
		/// s_bounds to the width once and to the height twice, so a measured 20x11 becomes 21x13.
		/// </summary>
		private void CalculateSize()
		{
			Graphics graphics=Graphics.FromHwnd(new IntPtr(0));

			SizeF tmpSize=graphics.MeasureString(_visibleText,s_font);
			graphics.Dispose();

			_size=tmpSize.ToSize();
			_size.Width+=s_bounds;
			_size.Height+=2*s_bounds;
		}

		private string GetVisibleText()
		{
			return String.Format("{0} {1}",s_shortName,_number.ToString());
		}

		#endregion	

		#region Properties

		public ulong Number
		{
			get{return _number;}
		}

		public Size Size
		{
			get{return _size;}
		}

		#endregion

		#region private members

		private string _visibleText;
		private ulong _number;
		private Size _size;
		private static string s_shortName;
		private static int s_bounds=1;
		private static Font s_font = new Font("Arial",7.0F);

		/// <summary>
		/// If the resource lookup throws, the short name falls back to "M".
		/// </summary>
		static LinkConnector()
		{
			try
			{
				ResourceManager resources = new ResourceManager(typeof(LinkConnector));
				s_shortName=resources.GetString("ShortName");
			}
			catch(Exception)
			{
				s_shortName="M";
			}

		}

		#endregion
	}
}
