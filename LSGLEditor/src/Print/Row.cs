/*
 * A table row of text cells that is printed across the page width and can continue on the
 * following pages. Cells keep their insertion order in a queue. Print scales every width so that
 * the cells plus spacing fill the margin width, lets each cell draw as much text as fits in the
 * height that remains, and returns the height of the tallest cell. Each cell drops the text it has
 * drawn, so calling Print again on the next page prints only what is left.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace LSGLEditor.Print
{
	/// <summary>
	/// Represents a row in a table.
	/// </summary>
	internal class Row 
	{
		private class Cell
		{
			private int _width;
			private string _text ;

			public Cell(string text,int width)
			{
				_text = text ;
				_width = width;
			}
			/// <summary>
			/// When no more than one line height remains, the cell draws nothing and asks for
			/// another page. Otherwise LineLimit keeps partly visible lines out of the measurement,
			/// and charsDrawn reports how much of the text fits.
			/// </summary>
			public float Print(PrintPageEventArgs e,Font font,  RectangleF maxArea, out bool needsAnotherPage)
			{
				// Wenn weniger Platz bleibt als 1 Zeile
				if (maxArea.Size.Height <= font.GetHeight(e.Graphics))
				{
					needsAnotherPage = true ;
					return 0 ;
				}
				needsAnotherPage = false ;
				int charsDrawn = 0 ;
				int linesDrawn = 0 ;
				StringFormat strFormat = new StringFormat(StringFormatFlags.LineLimit);
				SizeF size = e.Graphics.MeasureString(Text, font,maxArea.Size,strFormat,out charsDrawn, out linesDrawn) ;
				if (charsDrawn < Text.Length)
				{
					needsAnotherPage = true; 
				}
				e.Graphics.DrawString(Text.Substring(0,charsDrawn),
										font,
										Brushes.Black,
										maxArea);

				// Keeps only the undrawn remainder, so the next call continues where this one
				// stopped.
				Text = Text.Substring(charsDrawn) ;
				return size.Height ;
			}
			public int Width
			{
				get
				{
					return _width;
				}
			}

			protected string Text
			{
				get
				{
					return _text ;
				}
				set
				{
					_text = value ;
				}
			}

		}

		private System.Collections.Queue _cells = new System.Collections.Queue() ;

		Font _printFont ;

		public Row(Font printFont)
		{
			_printFont = printFont ;
		}

		public void AddCell(string text, int width)
		{
			_cells.Enqueue(new Cell(text,width)) ;
		}

		public System.Collections.ICollection Cells 
		{
			get
			{
				return _cells ;
			}
		}
		
		public float Print(PrintPageEventArgs e, PointF pos, int spacing, out bool needsAnotherPage)
		{

			needsAnotherPage = false ;
			// A row without cells prints nothing but still advances by one line height, so it acts
			// as a blank line.
			if (Cells.Count == 0)
				return _printFont.GetHeight(e.Graphics) ;	// return height of string
			float widthFactor = FactorForColumnWidthAdapation(e,spacing) ;
			float maxHeight = 0.0f ;

			float currentLeft = 0;

			foreach (Cell cell in Cells)
			{
				PointF posOfCell = pos ;
				posOfCell.X += currentLeft ;
				int width = (int)(cell.Width * widthFactor) ;
				RectangleF maxArea = new RectangleF(posOfCell,new SizeF(width, e.MarginBounds.Height - pos.Y));
				bool continueIt = false;
				float thisMax = cell.Print(e, _printFont, maxArea,out continueIt );
				if (continueIt)
				{
					needsAnotherPage = true ;
				}
				currentLeft += width ;
				// Die Spacing kann hier dazugerechnet werden, sonst muss die maximale breite
				// Um den Spacing gehen.
				currentLeft += spacing ;
				if (thisMax > maxHeight)
				{
					maxHeight = thisMax ;
				}
			}
			return maxHeight ;
		}

		/// <summary>
		/// Example: cells 100 and 200 wide with spacing 5 give a total of 310. A margin width of
		/// 620 gives a factor of 2, so the cells become 200 and 400 wide, while the spacing added
		/// between them in Print is not scaled.
		/// </summary>
		protected float FactorForColumnWidthAdapation(PrintPageEventArgs e, int spacing)
		{
			float totalWidth = 0 ;
			foreach(Cell cell in Cells)
			{
				totalWidth= totalWidth+cell.Width ;
				totalWidth+= spacing ;
			}
			
			float factor = e.MarginBounds.Width / totalWidth ;
			return factor ;

		}

	}
}
