/*
 * Base for device printers. It holds the print document, device, layout and font, and provides
 * page parts that subclasses combine when they handle a page. PrintPageHeader and PrintPageFooter
 * draw the header at the top margin and the footer at the bottom margin, and return the heights
 * they take up. Texts come from a ResourceManager keyed on the Printer type, and a static counter
 * supplies the page number shown in the footer.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using static MelriVel.CommunicationObjectController;
using MelriVel;
using LSGLLogicInterfaces;
using LSGLLogic;
using LogicTimeDefinitions;
using InteropDalralioDom;





namespace LSGLEditor.Print
{
	/// <summary>
	/// Provides the basic methods for printing a device
	/// </summary>
	internal class AllPrinter 
	{
		/// <summary>
		/// Constructor taking the document, the device, its layout and the print font
		/// </summary>
		public AllPrinter(PrintDocument doc, InteropDalralioDom.IDevice device, ILayout layout, Font font)
		{
			_device = device ;
			_layout = layout ;
			_doc = doc ;
			_font = font ;
		}
		/// <summary>
		/// Starts the printing
		/// </summary>
		public virtual void Print(){}
		#region properties width of columns

		private int _spacing = 5 ;
		private System.Drawing.Font _font = new Font("Arial", 8.0f) ;
		private int _columnWidthVerySmall = 15 ;
		private int _columnWidthSmall = 30 ;
		private int _columnWidthMedium = 50 ;
		private int _columnWidthBig = 80 ;
		private int _columnWidthVeryBig = 120 ;

		/// <summary>
		/// Looks up a column width by resource name. A missing resource gives null, and the
		/// unboxing cast then throws.
		/// </summary>
		protected int ColumnWidth(string nameOfColumnWidth)
		{
			return (int)Resource.GetObject(nameOfColumnWidth) ;
		}
		#endregion

		/// <summary>
		/// The description falls back from Description to Name, then to the localized
		/// txtNoDescription text. The header text is drawn, a rule is drawn under it, and the
		/// returned height adds a twentieth of the margin height, using integer division (for
		/// example 1010 / 20 = 50).
		/// </summary>
		protected virtual float PrintPageHeader(PrintPageEventArgs e)
		{
			// Header
			string description = this.Device.Description ;
			if (description == null || description.Length == 0)
			{
				description = this.Device.Name ;
				if (description == null || description.Length == 0)
				{
					description = Resource.GetString("txtNoDescription") ;
				}
			}
			InteropDalralioDom.IApplicationProgram externalApp = (InteropDalralioDom.IApplicationProgram)this.Device.ApplicationProgram ;
			MelriVel.Device device = new MelriVel.Device(this.Device) ;
			string applName = externalApp.Name;
			string addr = device.IndividualAddress ;

			string header = string.Format(Resource.GetString("txtHeaderTemplate"), applName, addr, description) ;
			PointF pos = (PointF)e.MarginBounds.Location; 
			SizeF size = e.Graphics.MeasureString(header, 
											this.PrintFont, 
											e.MarginBounds.Width, 
											StringFormat.GenericDefault) ;	// formats
			// Überschrift zeichnen
			e.Graphics.DrawString( header, 
								this.PrintFont,
								Brushes.Black, 
								pos) ;
			pos.Y = pos.Y + size.Height ;
			// Strich zeichnen
			e.Graphics.DrawLine(	Pens.Black,
											pos,
											new PointF(pos.X + e.MarginBounds.Width, 
																	pos.Y )) ;
			size.Height += e.MarginBounds.Height / 20 ;	// 5% for the line
			return size.Height ;
		}
		/// <summary>
		/// Draws a rule above the footer text, with the text aligned to the bottom margin, and
		/// returns the text height so callers can reserve that space. CurrentPage must already be
		/// incremented for the footer to show the current page.
		/// </summary>
		protected virtual float PrintPageFooter(PrintPageEventArgs e)
		{
			string footer = string.Format(Resource.GetString("txtStdPageFooter"),
											CurrentPage.ToString(), 
											System.DateTime.Now.ToLongDateString()) ;
			SizeF size = e.Graphics.MeasureString(footer, 
											this.PrintFont, 
											e.MarginBounds.Width, 
											StringFormat.GenericDefault) ;
			PointF pos = new PointF(e.MarginBounds.Left, e.MarginBounds.Bottom) ;
			pos.Y = pos.Y - size.Height ;
			// Strich zeichnen
			e.Graphics.DrawLine(	Pens.Black,
									pos,
									new PointF(pos.X + e.MarginBounds.Width, 
												pos.Y )) ;
			e.Graphics.DrawString( footer, 
									this.PrintFont, 
									Brushes.Black, 
									pos) ;
			return size.Height ;
		}
		protected ILayout Layout
		{
			get
			{
				return _layout ;
			}
		}

		protected Font PrintFont
		{
			get
			{
				return _font ;
			}
		}

		protected ResourceManager Resource
		{
			get
			{
				return _resource ;
			}
		}

		/// <summary>
		/// Strings and column widths are looked up in the resources belonging to the Printer type.
		/// </summary>
		private ResourceManager _resource = new ResourceManager(typeof(Printer)) ;

		protected PrintDocument Document
		{
			get
			{
				return _doc ;
			}
		}

		protected InteropDalralioDom.IDevice Device
		{
			get
			{
				return _device ;
			}
		}

		/// <summary>
		/// Measures the text without wrapping, draws it into a rectangle of exactly that size, and
		/// returns its height so the caller can advance the vertical position.
		/// </summary>
		protected float PrintTextLine(PrintPageEventArgs e, string text, PointF pos)
		{
			SizeF size = e.Graphics.MeasureString(text, this.PrintFont) ;
			e.Graphics.DrawString(text, this.PrintFont, Brushes.Black, 
									new RectangleF(pos,size)) ;
			return size.Height ;
		}
		protected static string ToNumberString(bool booly)
		{
			if (booly)
				return "1" ;
			return "0" ;
		}
		protected string ToString(bool booly)
		{
			if (booly)
				return Resource.GetString("txtYes") ;
			return Resource.GetString("txtNo") ;
		}

		private InteropDalralioDom.IDevice _device ;
		private ILayout _layout ;
		private System.Drawing.Printing.PrintDocument _doc ;
		#region Widths
		protected int Spacing
		{
			get
			{
				return _spacing ;
			}
		}
		protected int ColumnWidthSmall
		{
			get
			{
				return _columnWidthSmall ;
			}
		}
		protected int ColumnWidthBig
		{
			get
			{
				return _columnWidthBig ;
			}
		}

		protected int ColumnWidthVeryBig
		{
			get
			{
				return _columnWidthVeryBig ;
			}
		}
		protected int ColumnWidthMedium
		{
			get
			{
				return _columnWidthMedium ;
			}
		}
		protected int ColumnWidthVerySmall
		{
			get
			{
				return _columnWidthVerySmall ;
			}
		}
		#endregion
		#region Page-Counter
		/// <summary>
		/// Static, so all printer instances share one page count. ClearPageCounter has to be called
		/// when a new print job starts, otherwise numbering continues from the previous job.
		/// </summary>
		private static int s_pageCounter ;

		protected static int CurrentPage
		{
			get
			{
				return s_pageCounter ;
			}
		}
		protected static void ClearPageCounter()
		{
			s_pageCounter = 0 ;
		}
		protected static void IncrementPageCounter()
		{
			++s_pageCounter ;
		}
		#endregion
	}
}
