/*
 * Prints a graphical layout of elements and links, taken from a GraphicLayoutController, by tiling
 * it into page-sized windows across as many sheets as needed. The constructor hooks BeginPrint and
 * PrintPage on the given PrintDocument and names the document from device information, and Print
 * starts the job. BeginPrint clears the page state. The first PrintPage of each job measures the
 * header and builds PageInfo from that page's margin bounds and the layout size. Each PrintPage
 * draws the items that touch the current window, blanks the margins, draws the border and header,
 * then advances PageInfo and sets HasMorePages.
 */
using InteropDalralioDom;
using MelriVel;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using ApplicationController;

namespace LSGLEditor
{
    public class GraphicsPrinter
    {
        /// <summary>
        /// Holds the grid of page windows over the layout and which window is current; windows
        /// advance left to right, then down one row.
        /// </summary>
        private class PageInfo
        {
            /// <summary>
            /// Supplies the format string for the page-count text.
            /// </summary>
            static System.Resources.ResourceManager _resources = new System.Resources.ResourceManager( typeof( PageInfo ) );
            /// <summary>
            /// Static font shared by every instance; it is used both to measure the header height
            /// and to draw the header.
            /// </summary>
            private static Font	_fontForHeader		= new Font ( @"Arial" , 8 , FontStyle.Bold );
            private string      _headerText;
            private int         _headerTextHeight;
            private int         _pagesInLine;
            private int         _pagesInColumn;
            /// <summary>
            /// One-based number of the page about to be printed.
            /// </summary>
            private int         _pageCounter		= 1;

            private Size        _totalLayoutSize	= Size.Empty;
            private Size        _pageSize			= Size.Empty;
            /// <summary>
            /// Top-left corner of the current window, in layout coordinates.
            /// </summary>
            private Point       _startingPointOfPage	= Point.Empty;
            
            /// <summary>
            /// The header height is subtracted so each window matches the drawing area below the
            /// header. A zero layout width or height becomes 1 so an empty layout still yields one
            /// page: width 0 becomes 1, and with page width 500 that gives 0 full pages plus a
            /// remainder, so 1 page.
            /// </summary>
            public PageInfo( Size pageSize , Size totalLayoutSize , string headerText , int heightOfHeaderText)
            {
                _pageSize                = pageSize;
                _pageSize.Height        -= heightOfHeaderText;
                
                _totalLayoutSize         = totalLayoutSize;
                if(_totalLayoutSize.Width == 0)
                {
                    _totalLayoutSize.Width = 1;
                }

                if(_totalLayoutSize.Height == 0)
                {
                    _totalLayoutSize.Height = 1;
                }
                
                _pageCounter             = 1;
                _headerText              = headerText;
                _headerTextHeight        = heightOfHeaderText;
                
                CalculatePageLayout();
            }
            /// <summary>
            /// Wraps the device in MelriVel.Device and returns its DeviceInformation, which becomes
            /// the document name and the header text.
            /// </summary>
            public static string CreateHeaderText( IDevice device )
            {
                MelriVel.Device dev = new MelriVel.Device ( device );
                return dev.DeviceInformation;
            }
            /// <summary>
            /// Ceiling division in each direction: layout width 1200 and page width 500 give 2 full
            /// pages plus a remainder of 200, so 3 pages per row.
            /// </summary>
            private void CalculatePageLayout()
            {
                _pagesInLine		= _totalLayoutSize.Width / _pageSize.Width;
                _pagesInLine		+= _totalLayoutSize.Width % _pageSize.Width > 0 ? 1 : 0;

                _pagesInColumn		= _totalLayoutSize.Height / _pageSize.Height;
                _pagesInColumn		+= _totalLayoutSize.Height % _pageSize.Height > 0 ? 1 : 0; 
            }
            public void PrepareForNextPage()
            {
                SetToNextPage();
            }
            /// <summary>
            /// A counter that is a multiple of _pagesInLine means the page just printed ended its
            /// row. With 3 per row, after page 3 the start moves to (0, page height). The counter
            /// is incremented afterwards, so it names the next page.
            /// </summary>
            private void SetToNextPage()
            {
                if(_pageCounter % _pagesInLine == 0)
                {
                    //Go to next row of pages
                    _startingPointOfPage.X = 0;
                    _startingPointOfPage.Y += _pageSize.Height;
                }
                else
                {
                    _startingPointOfPage.X += _pageSize.Width;
                }
                _pageCounter++;
            }

            /// <summary>
            /// Called after the counter has advanced: with 6 pages, printing page 6 leaves the
            /// counter at 7, so this returns false.
            /// </summary>
            public bool HasMorePages()
            {
                if(_pageCounter > TotalPages)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            #region Properties
            /// <summary>
            /// Read in PrintHeader before the counter advances, so it shows the page being printed.
            /// </summary>
            public string PageCountText
            {
                get
                {
                    return string.Format( _resources.GetString( @"PageNumberOfTotalPages" ) , _pageCounter.ToString() , TotalPages.ToString() );
                }
            }
            public string HeaderText
            {
                get
                {
                    return _headerText;
                }
            }
            public int HeightOfHeaderText
            {
                get
                {
                    return _headerTextHeight;
                }
            }
            public Size PageSize 
            { 
                get { return _pageSize; } 
            }
            public Point StartPointPage
            {
                get
                {
                    return _startingPointOfPage;
                }
            }
            public int TotalPages
            {
                get
                {
                    return _pagesInLine * _pagesInColumn;
                }
            }
            public int CurrentPage
            {
                get
                {
                    return _pageCounter;
                }
            }
            public static Font HeaderTextFont
            {
                get
                {
                    return _fontForHeader;
                }

            }
            #endregion
        }
        #region Fields
        /// <summary>
        /// _pageinfo is null at the start of each job and is rebuilt on its first page.
        /// </summary>
        GraphicLayoutController _controller;
        PrintDocument _doc;
        PageInfo _pageinfo;

        /// <summary>
        /// Used to paint over everything outside the print area.
        /// </summary>
        Brush _brushEmpty  = Brushes.White;
        Pen _penBorder = Pens.Black; 
        #endregion

        #region C'tor
        /// <summary>
        /// The document name set here is also the header text printed on each page.
        /// </summary>
        public GraphicsPrinter( PrintDocument doc, GraphicLayoutController controller ,  InteropDalralioDom.IDevice device)
        {
            _controller = controller;
            _doc = doc;
            _doc.PrintPage += new PrintPageEventHandler ( OnPrintPage );
            _doc.BeginPrint += new PrintEventHandler ( OnBeginPrint );

            _doc.DocumentName = PageInfo.CreateHeaderText( device );
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// PrintDocument.Print raises BeginPrint, then PrintPage repeatedly until HasMorePages is
        /// false.
        /// </summary>
        public void Print()
        {
            _doc.Print();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Draws one window of the layout. Content is drawn first and then clipped visually by
        /// blanking the margins, so the order of the steps below matters.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle marginBounds;
            #region Get margin and page bounds
            //Check this if bounds are set (Mono's printer graphics reports empty bounds: then the margin bounds are used)
            if ( e.Graphics.VisibleClipBounds.Location == System.Drawing.Point.Empty && !e.Graphics.VisibleClipBounds.IsEmpty )
            {
                // The clip bounds start at the origin, so the margins are applied by hand: shift
                // by the left and top margins and shrink by both margins on each axis.
                marginBounds = System.Drawing.Rectangle.Round ( e.Graphics.VisibleClipBounds );
                marginBounds.Offset ( e.PageSettings.Margins.Left , e.PageSettings.Margins.Top );
                marginBounds.Width -= ( e.PageSettings.Margins.Right + e.PageSettings.Margins.Left );
                marginBounds.Height -= ( e.PageSettings.Margins.Top + e.PageSettings.Margins.Bottom );
            }
            else
                marginBounds = e.MarginBounds;
            #endregion

            #region setup margin bounds
            // Insets the margin rectangle by the black pen's width, rounded up, on every side.
            // With a width of 1, the rectangle shrinks by 2 in each dimension.
            int offset	= (int)Math.Ceiling(Pens.Black.Width);//Padding for printer

            marginBounds.Location = Point.Add ( marginBounds.Location , new Size ( offset , offset ) );
            marginBounds.Width -= offset * 2;
            marginBounds.Height -= offset * 2;
            #endregion

            // Only on the first page of a job: the header height is the measured document name
            // plus a third, so 12 becomes 16. PageInfo keeps this first page's margin size for
            // every later page.
            if(_pageinfo == null)
            {
                SizeF sizeOfHeaderHeight	= System.Drawing.SizeF.Empty;

                sizeOfHeaderHeight = e.Graphics.MeasureString ( _doc.DocumentName , PageInfo.HeaderTextFont );
                float dummy	= sizeOfHeaderHeight.Height/3 ; 
                sizeOfHeaderHeight.Height += dummy;
            
                _pageinfo = new PageInfo ( marginBounds.Size , _controller.GetLayoutSize() , _doc.DocumentName , sizeOfHeaderHeight.ToSize().Height );
            }

            #region Set up rectangles for page
            #region Area setup
            // fullArea is the window in layout coordinates. printArea is the matching region on
            // paper below the header, and both have the same size.
            Rectangle fullArea = new Rectangle(_pageinfo.StartPointPage.X, 
                                                    _pageinfo.StartPointPage.Y, 
                                                    _pageinfo.PageSize.Width, 
                                                    _pageinfo.PageSize.Height);

            Rectangle printArea = new Rectangle(marginBounds.Location.X, 
                                                marginBounds.Location.Y + _pageinfo.HeightOfHeaderText,
                                                marginBounds.Width, 
                                                marginBounds.Height - _pageinfo.HeightOfHeaderText );
            #endregion
            // Elements are drawn first, then links. Both are shifted so the window origin lands on
            // printArea's corner. They may spill past printArea, which the blanking below hides.
            PrintAllElementsInRect(e.Graphics, fullArea, printArea);
            PrintAllLinksInRect(e.Graphics, fullArea, printArea);

            // These four strips cover the sheet outside the margin bounds plus the header band.
            // Filling them after drawing removes any overflow from neighbouring windows.
            Rectangle top	 = new Rectangle(0, 0, e.PageBounds.Width, marginBounds.Top + _pageinfo.HeightOfHeaderText);
            Rectangle left	 = new Rectangle(0, 0, marginBounds.Left, e.PageBounds.Height);
            Rectangle right = new Rectangle(marginBounds.Right, 0, e.PageBounds.Right - marginBounds.Right, e.PageBounds.Height);
            Rectangle bottom = new Rectangle(0, marginBounds.Bottom, e.PageBounds.Width, e.PageBounds.Bottom - marginBounds.Bottom);

            //Fill page border with blankness
            e.Graphics.FillRectangle(_brushEmpty, top);
            e.Graphics.FillRectangle(_brushEmpty, left);
            e.Graphics.FillRectangle(_brushEmpty, right);
            e.Graphics.FillRectangle(_brushEmpty, bottom);

            // Shrinks the border by the pen offset so its right and bottom edges, drawn at x+width
            // and y+height, stay inside printArea.
            Rectangle borderRect	= printArea;
            borderRect.Width -= offset;
            borderRect.Height -= offset;
            e.Graphics.DrawRectangle(Pens.Black, borderRect);

            //Print in header
            Rectangle headerRect = new Rectangle(marginBounds.Location.X, 
                                                    marginBounds.Location.Y , 
                                                    marginBounds.Width, 
                                                    _pageinfo.HeightOfHeaderText);
            // The header is drawn after the top strip is blanked; drawing it earlier would have it
            // painted over.
            PrintHeader(e.Graphics, headerRect);
            #endregion

            // Advancing after drawing lets HasMorePages compare the next page number with the
            // total.
            _pageinfo.PrepareForNextPage();
            e.HasMorePages = _pageinfo.HasMorePages();
        }

        /// <summary>
        /// Draws the page count right-aligned across the full header rectangle, then the header
        /// text from the rectangle's top-left corner.
        /// </summary>
        private void PrintHeader(Graphics gr, Rectangle rectToPrintHeaderIn)
        {
            SizeF sizeOfPageNumber = gr.MeasureString ( _pageinfo.PageCountText , PageInfo.HeaderTextFont );

            RectangleF pageNumberRect = new RectangleF(rectToPrintHeaderIn.Left, 
                                                    rectToPrintHeaderIn.Top, 
                                                    rectToPrintHeaderIn.Width, 
                                                    rectToPrintHeaderIn.Height);
            
            StringFormat format  = new StringFormat(StringFormat.GenericDefault);
			format.Alignment = StringAlignment.Far;
			format.FormatFlags |= StringFormatFlags.FitBlackBox | StringFormatFlags.NoFontFallback | StringFormatFlags.NoClip;
            gr.DrawString(_pageinfo.PageCountText, PageInfo.HeaderTextFont, Brushes.Black, pageNumberRect , format);
            
            StringFormat formatHeader = new StringFormat();
            formatHeader.Trimming = StringTrimming.EllipsisCharacter;
            gr.DrawString(_pageinfo.HeaderText, PageInfo.HeaderTextFont, Brushes.Black, rectToPrintHeaderIn.Left, rectToPrintHeaderIn.Top, formatHeader );
        }

        /// <summary>
        /// A link is drawn with an offset equal to printArea's origin minus the window origin. For
        /// a window at (500,0) and printArea at (60,80), the offset is (-440,80).
        /// </summary>
        private void PrintAllLinksInRect(Graphics gr , Rectangle rectInLayout , Rectangle rectToPrintIn )
        {
            foreach ( GraphicalLink link in _controller.GraphicLinks )
            {
                if ( MustPrintThisLink ( link , rectInLayout ) )
                {
                    Point location = rectInLayout.Location;
                    Point loc = new Point(-location.X, -rectInLayout.Location.Y);
                    loc.X += rectToPrintIn.X;
                    loc.Y += rectToPrintIn.Y;
                    link.DrawToPosition ( gr , _controller.Pen , loc , false );
                }
            }
        }

        /// <summary>
        /// Each element is placed at its position minus the window origin plus printArea's corner.
        /// An element at (620,40), with the window at (500,0) and printArea at (60,80), lands at
        /// (180,120).
        /// </summary>
        private void PrintAllElementsInRect(Graphics gr , Rectangle rectInLayout , Rectangle rectToPrintIn)
        {
            foreach ( GraphicalElement element in _controller.GraphicElements )
            {
                if ( MustPrintThisElement ( element , rectInLayout ) )
                {
                    Point location = element.Position;
                    Point loc = new Point(location.X - rectInLayout.Location.X, element.Position.Y - rectInLayout.Location.Y);
                    loc.X += rectToPrintIn.Left;
                    loc.Y += rectToPrintIn.Top;
                    element.DrawToPosition ( gr , _controller.Font , loc , false );
                }
            }
        }

        /// <summary>
        /// A link is printed when the bounding box of its route intersects the window.
        /// </summary>
        private bool MustPrintThisLink(GraphicalLink link , Rectangle rectMustBeIn)
        {
            Rectangle linkRect = CreateBoundingRectForLink ( link );
            if (rectMustBeIn.IntersectsWith ( linkRect ) )
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Builds the smallest box containing every route point, with -1 marking an unset bound. An
        /// empty route gives (-1,-1,0,0), and a straight horizontal or vertical route gives zero
        /// height or width.
        /// </summary>
        private Rectangle CreateBoundingRectForLink ( GraphicalLink link )
        {
            int minX = -1;
            int maxX = -1;
            int minY = -1;
            int maxY = -1;

            foreach ( Point pos in link.Route )
            {
                if ( minX == -1 || pos.X < minX )
                {
                    minX = pos.X;
                }
                if ( maxX == -1 || pos.X > maxX )
                {
                    maxX = pos.X;
                }
                if ( minY == -1 || pos.Y < minY )
                {
                    minY = pos.Y;
                }
                if ( maxY == -1 || pos.Y > maxY )
                {
                    maxY = pos.Y;
                }
            }

            return new Rectangle ( minX , minY , maxX - minX , maxY - minY  );
        }

        /// <summary>
        /// An element is printed when its BoundingRect intersects the window.
        /// </summary>
        private bool MustPrintThisElement(GraphicalElement element, Rectangle rectMustBeIn)
        {
            if(rectMustBeIn.IntersectsWith(element.BoundingRect))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clearing the page state makes the next job measure the header again and restart page
        /// counting at 1.
        /// </summary>
        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            _pageinfo = null;
        }
        #endregion

    }
}
