/*
 * Draws a worksheet element as a black frame with its display text at the top and an icon at the
 * bottom, and builds a matching drag image for a template before any element exists. CalculateSize
 * and CreateDragImageForElementTemplate use the same size formula. Both load the shared static
 * icon on first use. InternalDraw reads that icon, so a size or drag image must be computed before
 * the first draw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LSGLLogicInterfaces;
using LogicTimeDefinitions;

namespace ApplicationController
{
	public class GraphicalElementWorksheet : GraphicalElement
	{
		private Pen _penSel = new Pen(SystemBrushes.HotTrack, 1f);

		public GraphicalElementWorksheet(IElement logic, Font font) : base(logic, font)
		{}

		public GraphicalElementWorksheet(IElement logic) : base(logic)
		{}

		/// <summary>
		/// Loaded once from the template id of the first caller, then shared by every instance of
		/// this class.
		/// </summary>
		private static Bitmap _icon = null;
		private static int s_distTextToIcon = 4;

		public static Bitmap CreateDragImageForElementTemplate(IElementTemplate template, Font font, Point offset)
		{
			Graphics tmpGr = Graphics.FromHwnd((IntPtr)0);
			string text = TemplateDefinitions.GetLocalizedTemplateName(template.GetId());
			Size sizeText = tmpGr.MeasureString(text, font).ToSize();

			if (_icon == null)
				_icon = LogicalSymbolForTemplate.IconSymbolFor(template.GetId()).ToBitmap();
		
			int w =	Math.Max(sizeText.Width, _icon.Width);
			// inner border 
			w += 2 * s_sizeBorder;
			// outer border 
			w += 2 * GraphicalElement.s_sizePoint.Width;
			// Height stacks icon, text and gap, then adds four border widths: for an icon 16 high,
			// text 13 high and a border of 2 this is 16 + 13 + 4 + 8 = 41.
			int h =	_icon.Height + sizeText.Height + GraphicalElementWorksheet.s_distTextToIcon;
			// border and half of the selection rect
			h += 4 * s_sizeBorder; 
			Size size = new Size(w, h);

			tmpGr.Dispose();


			Bitmap dragImage;
			Point bitmapDrawingOffset;

			GraphicalElement.CreateDragImageBitmapAnGetDrawingOffset(
				new Point(size.Width / 2 , size.Height / 2 ),
				size, out dragImage, out bitmapDrawingOffset);

			Graphics gr = Graphics.FromImage(dragImage);
			// The aqua background is made transparent at the end, so only the frame, text and icon
			// show while dragging.
			gr.FillRectangle(Brushes.Aqua, 0, 0, size.Width, size.Height);
			Rectangle rctBounds = new Rectangle(bitmapDrawingOffset, size);
			rctBounds.Inflate(-GraphicalElement.s_sizePoint.Width, -s_sizeBorder);
			gr.DrawRectangle(Pens.Black, rctBounds);
			// draw text
			rctBounds.Inflate(0 , -s_sizeBorder);
			gr.DrawString(text, font, Brushes.Black, rctBounds.X, rctBounds.Y);
			// draw icon 
			gr.DrawImage(_icon, rctBounds.Left, rctBounds.Bottom - _icon.Height);

			gr.Dispose();

			dragImage.MakeTransparent(Color.Aqua);
			return dragImage;
		}

		protected override void InternalDraw(Graphics g, Font font, Point position, bool drawSelectionRect)
		{
			Rectangle rct = new Rectangle(position, this.Size);

			if (Selected)
			{
				if (drawSelectionRect)
					g.DrawRectangle(_penSel, rct);
			}
			// The frame is inset from the selection rectangle by the point width at the sides and
			// one border at top and bottom. The content area is inset by a second border
			// vertically.
			rct.Inflate(-GraphicalElement.s_sizePoint.Width, -s_sizeBorder);
			g.DrawRectangle(Pens.Black, rct);
			rct.Inflate(0 , -s_sizeBorder);

			string text = DisplayTextForElement.GetTextForElement(this.LogicElement);
 			g.DrawString(text, font, Brushes.Black, rct.X, rct.Y);
			// Uses the static icon, which CalculateSize or the drag image method must already have
			// loaded.
			g.DrawImage(_icon, rct.Left, rct.Bottom - _icon.Height);
		}

		protected override void CalculateSize()
		{
			Graphics tmpGr = Graphics.FromHwnd((IntPtr)0);
			string text = DisplayTextForElement.GetTextForElement(this.LogicElement);
			Size sizeText = tmpGr.MeasureString(text, this.Font).ToSize();
			tmpGr.Dispose();

			
			if (_icon == null)
				_icon = LogicalSymbolForTemplate.IconSymbolFor(this.LogicElement.TemplateId).ToBitmap();
		
			int w =	Math.Max(sizeText.Width, _icon.Width);
			// inner border 
			w += 2 * s_sizeBorder;
			// outer border 
			w += 2 * GraphicalElement.s_sizePoint.Width;
			int h =	_icon.Height + sizeText.Height + GraphicalElementWorksheet.s_distTextToIcon;
			// border and half of the selection rect
			h += 4 * s_sizeBorder; 
		
			this.SizeInternal = new Size(w, h);
		}
	}
}
