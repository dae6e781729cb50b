using System;
using System.Collections;
using System.Drawing;
using System.Resources;

using LSGLLogicInterfaces;

namespace ApplicationController
{
	/// <summary>
	/// Serializacia v <see cref="GraphicalNetwork"/>
	/// </summary>
	public class GraphicalElement
	{
		/// <summary>
		/// Compares inPoints. It is possible to call CreateInPointsComparer rather than instance the class
		/// </summary>
		private class InPointComparer : IComparer
		{
			private Guid _templateId;
			public InPointComparer(Guid templateId)
			{
				_templateId = templateId;
			}
			
			public int Compare(object x, object y)
			{
				// Gate and bidirectional gate templates are checked by id first. Every other
				// template is dispatched by element type or id. Any unmatched template compares
				// all points as equal.
				if (_templateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdGate
					|| _templateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdBidirectionalGate)
				{
					// For gates the control in point sorts last, so it gets the lowest position on
					// the left edge.
					return CompareForGate(x, y);
				}
				else
				{
					if (LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId(_templateId) == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter)
						return CompareForGatter(x, y);
				
					if (_templateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdValueComparer)
						return CompareForValueComparer(x, y);
				
				}
				// Returning 0 for everything leaves the order to ArrayList.Sort, which is not
				// stable, so the logic order is not guaranteed to survive.
				return 0;
			}

			private int CompareForGate (object x, object y)
			{
				if (x is IInPoint && y is IInPoint)
				{
					// Returns 1 when only x is the control point and -1 when only y is, which
					// pushes the control point after all others.
					if (LogicTimeDefinitions.TemplateDefinitions.GateControlInPointName == ((IInPoint)x).GetName())
						if (LogicTimeDefinitions.TemplateDefinitions.GateControlInPointName == ((IInPoint) y).GetName())
							return 0;
						else
							return 1;
					else
						if (LogicTimeDefinitions.TemplateDefinitions.GateControlInPointName == ((IInPoint) y).GetName())
							return -1;
						else
							return 0; // both are not controlling points
				}
				
				return 0;
			}

			private int CompareForValueComparer(object x, object y)
			{
				if (x is IInPoint && y is IInPoint)
				{
					// Ordinal by name through string.CompareTo, which is culture sensitive. A null
					// name on x throws.
					return ((IInPoint)x).GetName().CompareTo(((IInPoint)y).GetName());
				}
				return 0;
			}
			
			private int CompareForGatter(object x, object y)
			{
				if (x is IInPoint && y is IInPoint)
				{
					return ((IInPoint)x).GetName().CompareTo(((IInPoint)y).GetName());
				}
				return 0;
			}
		}

		protected static int s_sizeBorder = 15;
		protected static int s_minOffsetBetweenPoints = 15;
		/// <summary>
		/// Sirka a vyska bodu, v ktorych k nemu da vstupovat/vystupovat
		/// </summary>
		protected static Size s_sizePoint = new Size(15, 4);
		/// <summary>
		/// Sirka a vyska necitlivej oblasti okolo bodu
		/// </summary>
		protected static Size s_sizePointInsensitive = new Size(22, 12);
		
		/// <summary>
		/// Urci, ci GraphicalElement.NeedsUpdate sa ma aktualizovat pri kazdej operacii, alebo sa sprava lenivo
		/// </summary>
		private bool _needsUpdate;
		private IElement _logicElement;
		private Bitmap  _negationSymbol;

		#region UI members
		private bool _selected;
		/// <summary>
		/// relativna pozicia v okne.
		/// </summary>
		private Point _position;
		private ArrayList _inPoints;
		private ArrayList _outPoints;
		private Size _size;
		private Font _font = new Font("Arial", 8f);
		private string _elementText;
		/// <summary>
		/// Pero pre ram elementu.
		/// </summary>
		private Pen _penForRectangle = Pens.Black;
		/// <summary>
		/// frame okolo elementu, ak je element selected == true.
		/// </summary>
		private Pen _penSel = new Pen(SystemBrushes.HotTrack, 1f);
		/// <summary>
		/// Text, ktory sa zobrazi v dalsom riadku v element texte
		/// </summary>
		private string _textToAppend = "";
		#endregion

		#region Properties
		public bool Selected { get { return _selected; } set { _selected = value; } }
		public Size Size { get { return _size; } }
		protected Size SizeInternal { get { return _size; } set {_size = value; } }
		public Point Position { get { return _position; } set { _position = value; } }
		/// <summary>
		/// (<see cref="Font"/>se pouziva pre vykreslenie textu v logickom elemente
		/// </summary>
		public Font Font { get { return _font; } set { _font = value; } }
		
		/// <summary>
		/// <see cref="InPoint"/>
		/// </summary>
		public ArrayList GraphicalInPoints { get { return _inPoints; } }
		/// <summary>
		/// <see cref="OutPoint"/>
		/// </summary>
		public ArrayList GraphicalOutPoints { get { return _outPoints; } }
		
		public IElement LogicElement { get { return _logicElement; } }
		
		/// <summary>
		/// Velkost bodu, odtial sa da spustit, alebo kde sluzi na to, aby sa sem dal linkovat link.
		/// </summary>
		public static Size PointSize { get { return s_sizePoint; } }
		#endregion Properties
		#region *
		/// <summary>
		/// Najde graficky in bod, ktory reprezentuje dany logicky in bod.
		/// </summary>
		/// <param name="inPoint"></param>
		/// <returns></returns>
		public InPoint GetGraphicalInPoint(IInPoint inPoint)
		{
			foreach (InPoint iPoint in GraphicalInPoints)
			{
				if (iPoint.LogicInPoint == inPoint)
					return iPoint;
			}
			return null;
		}

		/// <summary>
		/// Najde graficky out bod, ktory reprezentuje dany logicky out bod.
		/// </summary>
		/// <param name="outPoint"></param>
		/// <returns></returns>
		public OutPoint GetGraphicalOutPoint(IOutPoint outPoint)
		{
			foreach (OutPoint oPoint in GraphicalOutPoints)
			{
				if (oPoint.LogicOutPoint == outPoint)
					return oPoint;
			}
			return null;
		}

		/// <summary>
		/// Vytvori comparer pre in body
		/// </summary>
		/// <returns>Comparer for in points of the given template.</returns>
		public IComparer CreateInPointsComparer(System.Guid templateId)
		{
			return new InPointComparer(templateId);
		}

		/// <summary>
		/// Nakresli fulsizovu template
		/// </summary>
		public static Bitmap CreateDragImageForElementTemplate(IElementTemplate template, Font font, Point offset)
		{
			// size neobsahuje sirku a dlzku nekomunikujucich bodov
			// najprv vypocitat velkost
			Size size = new Size(0,0);
			// Height and width follow the same rules as CalculateSize, so the preview matches the
			// placed element. Points are spaced 15 apart with one extra gap above and below, so 3
			// points give 2*15 + 2*15 = 60 before text and border are considered.
			int pointsCount = Math.Max(template.GetInPointTemplates().Count, template.GetOutPointTemplates().Count);

			// vyska je vyska komunikujucich bodov + medzer medzi nimi
			size.Height = 2 * s_minOffsetBetweenPoints 
				+ (pointsCount - 1) * s_minOffsetBetweenPoints;
			
			// A 1x1 bitmap exists only to get a Graphics for measuring text. It is disposed before
			// the real drag bitmap is made.
			Bitmap copyOfBitmap = new Bitmap(1,1);
			Graphics g = Graphics.FromImage(copyOfBitmap);
			string text = LogicTimeDefinitions.TemplateDefinitions.GetLocalizedTemplateName(template.GetId());
			SizeF textSize = g.MeasureString(text,font);
			string symbol = LogicalSymbolForTemplate.SymbolFor(template.GetId());
			SizeF symbolSize = g.MeasureString(symbol,font);

			
			g.Dispose();
			copyOfBitmap.Dispose();
			SizeF sizeFSize = textSize;
			
			sizeFSize.Width = Math.Max(textSize.Width, symbolSize.Width);
			size.Width = sizeFSize.ToSize().Width;
			
			// sirka + 2 x (1 logbod+ medzera + 1/2 vnutornej medzery)
			size.Width += 2 * s_sizePoint.Width; 
			
			// The template preview adds four border widths to the width where CalculateSize adds
			// two, so it can come out wider than the element it previews.
			size.Width += s_sizeBorder*4;

			sizeFSize.Height = textSize.Height + symbolSize.Height;
			// The box is as tall as the taller of the point column and the two text lines (name
			// over symbol).
			size.Height = (int) Math.Max(size.Height, sizeFSize.Height);
			
			// size.Height na zaciatku este nezahruje vyskovu kontra-medzerovitost ramu
			size.Height += 2* s_sizeBorder;
			
			
			// position v logickom zmysle je vzdy 0,0
			Bitmap dragImage;
			Point drawingOffset;
			// With the mouse offset at the centre, the preview is centred under the cursor.
			CreateDragImageBitmapAnGetDrawingOffset(new Point(size.Width / 2, size.Height / 2), size, out dragImage, out drawingOffset);

			Graphics graphics = Graphics.FromImage(dragImage);
			// Aqua serves as the key colour. MakeTransparent below clears every aqua pixel, so
			// nothing drawn on the preview may use aqua.
			graphics.FillRectangle(Brushes.Aqua, 0, 0, dragImage.Width, dragImage.Height);

			// vytvorit inbody a outbody pre element.
			ArrayList graphicalInPoints = new ArrayList();
			// In and out points start one gap below the first offset, so the first point sits at y
			// = 30, then 45, 60, and so on. CreateInPoints, UpdateInPoints and the out point
			// methods use the same series.
			int actPointPosition = s_minOffsetBetweenPoints;
			for (int i = 0; i < template.GetInPointTemplates().Count; i++)
			{
				actPointPosition += s_minOffsetBetweenPoints; 
				Point positionInsideElement = new Point(0,actPointPosition);
				// dat tomu inPoint
				graphicalInPoints.Add(new InPoint(null, null, positionInsideElement));
			}
			ArrayList graphicalOutPoints = new ArrayList();
			actPointPosition = s_minOffsetBetweenPoints;
			for (int i = 0; i < template.GetOutPointTemplates().Count; i++)
			{
				actPointPosition += s_minOffsetBetweenPoints; 
				// Out points sit flush with the right edge, one point width in from the box width.
				Point positionInsideElement = new Point(size.Width - s_sizePoint.Width,actPointPosition);
				// dat tomu outPoint
				graphicalOutPoints.Add(new OutPoint(null, null, positionInsideElement));
			}

			// zobrazit do grafu logiku elementu, aby to bolo co najpodobnejsie tomu, ako to bude vyzerat
			PointF relativePosition = new PointF(drawingOffset.X + s_sizePoint.Width, drawingOffset.Y + s_sizeBorder);
			
			// The framed rectangle excludes the point stubs on left and right and the border above
			// and below. Text is centred inside it.
			SizeF sizeWithoutBorder = new SizeF( size.Width - s_sizePoint.Width * 2, size.Height - 2 * s_sizeBorder);
			
			graphics.DrawString(text, font, Brushes.Black, relativePosition.X + (sizeWithoutBorder.Width - textSize.Width) / 2.0f,  relativePosition.Y);
			graphics.DrawString(symbol, font, Brushes.Black, relativePosition.X + (sizeWithoutBorder.Width - symbolSize.Width) / 2.0f,  relativePosition.Y + textSize.Height);

			graphics.DrawRectangle(Pens.Black, relativePosition.X, relativePosition.Y, sizeWithoutBorder.Width, sizeWithoutBorder.Height);
		
			// nakreslit in body
			foreach(InPoint iPoint in graphicalInPoints)
			{
				Point p = iPoint.Position;
				p.Offset(drawingOffset.X, drawingOffset.Y);

				graphics.FillRectangle(Brushes.Black, p.X, p.Y, s_sizePoint.Width, s_sizePoint.Height);
			}
			// nakreslit out body
			foreach(OutPoint oPoint in graphicalOutPoints)
			{
				Point p = oPoint.Position;
				p.Offset(drawingOffset.X, drawingOffset.Y);

				graphics.FillRectangle(Brushes.Black, p.X, p.Y, s_sizePoint.Width, s_sizePoint.Height);
			}

			graphics.Dispose();

			dragImage.MakeTransparent(Color.Aqua);

			return dragImage;
		}
		
		#region CreateGraphicalElements
		/// <summary>
		/// Vytvori GE, potrebuje logicky element a zaroven aj aktualny font. 
		/// </summary>
		public GraphicalElement(IElement logic, Font font)
		{
			_logicElement = logic;
			_font = font;
			InitializeFromLogicElement();
		}

		/// <summary>
		/// Vytvori GE, potrebuje logicky element. 
		/// </summary>
		public GraphicalElement(IElement logic)
		{
			_logicElement = logic;
			InitializeFromLogicElement();
		}

		private void InitializeFromLogicElement()
		{
			_elementText = DisplayTextForElement.GetTextForElement(_logicElement);
			// Size must be computed before the points are created, because out point X depends on
			// _size.Width.
			this.CalculateSize();
			CreateInPoints();
			CreateOutPoints();
		}
		/// <summary>
		/// Vytvori graficke in body pre logicke in body elementu
		/// </summary>
		private void CreateInPoints()
		{
			_inPoints = new ArrayList();
			ArrayList inPoints = new ArrayList(_logicElement.GetInPoints());
			// Graphical in points are stored in comparer order, not logic order. Positions follow
			// this sorted order, and UpdateInPoints relies on it by walking _inPoints.
			inPoints.Sort(CreateInPointsComparer(_logicElement.TemplateId));
			int actPointPosition = s_minOffsetBetweenPoints;

			foreach(IInPoint curInPoint in inPoints)
			{
				actPointPosition += s_minOffsetBetweenPoints; 
				Point positionInsideElement = new Point(0, actPointPosition);
				// dat tomu inPoint
				_inPoints.Add(new InPoint(curInPoint, this, positionInsideElement));
			}
		}
		
		/// <summary>
		/// Updatne pozicie inputov, ked element zmeni velkost
		/// </summary>
		private void UpdateInPoints()
		{
			int actPointPosition = s_minOffsetBetweenPoints;

			foreach(InPoint iPoint in GraphicalInPoints)
			{
				actPointPosition += s_minOffsetBetweenPoints; 
				Point positionInsideElement = new Point(0, actPointPosition);

				
				iPoint.Reposition(positionInsideElement);
			}
		}
		/// <summary>
		/// Updatne pozicie outputov, ked element zmeni velkost
		/// </summary>
		private void UpdateOutPoints()
		{
			int actPointPosition = s_minOffsetBetweenPoints;

			// Walks logic out points in their own order, which is the order CreateOutPoints used,
			// so each point keeps its slot. A logic out point added after construction has no
			// graphical match, and Reposition would then be called on null.
			foreach(IOutPoint outPoint in _logicElement.GetOutPoints())
			{
				OutPoint oPoint = GetGraphicalOutPoint(outPoint);
				actPointPosition += s_minOffsetBetweenPoints; 
				// sirka - velkost outpointu
				Point positionInsideElement = new Point( _size.Width -  s_sizePoint.Width,  actPointPosition);

				oPoint.Reposition(positionInsideElement);
			}
		}

		public Point GetCenteredPositionOfLogicInPoint(IInPoint inPoint)
		{
			foreach(InPoint fPoint in _inPoints)
			{
				if (fPoint.LogicInPoint == inPoint)
				{
					return GetCenteredPositionInsideInPoint(fPoint);
				}
			}

			// Thrown when the point belongs to another element. Callers must pass points of this
			// element's logic element.
			throw new ArgumentException("Graphical element does not represent such an in point");
		}

		public Point GetCenteredPositionOfLogicOutPoint(IOutPoint outPoint)
		{
			foreach(OutPoint fPoint in _outPoints)
			{
				if (fPoint.LogicOutPoint == outPoint)
				{
					return GetCenteredPositionInsideOutPoint(fPoint);
				}
			}

			throw new ArgumentException("Graphical element does not represent such an in point");
		}
		#endregion

#region out point (ItemsFactory)
		private void CreateOutPoints()
		{
			_outPoints = new ArrayList();
			int actPointPosition = s_minOffsetBetweenPoints;
			int i = 0;
			foreach(IOutPoint outPoint in _logicElement.GetOutPoints())
			{
				actPointPosition += s_minOffsetBetweenPoints; 
				// sirka - velkost outpointu
				Point positionInsideElement = new Point( _size.Width -  s_sizePoint.Width, actPointPosition);

				// dat tomu outPoint
				_outPoints.Add(new OutPoint(outPoint, this, positionInsideElement));
				i++;
			}
		}
		#endregion
		#region Size computation
		/// <summary>
		/// Vyska outputov ci inputov (ktore je viac), najmensia pozicia x - aby sa vsetky nachadzali v GE a nie mimo neho
		/// </summary>
		protected virtual void CalculateSize()
		{
			// vyska je vyska komunikujucich bodov + medzer medzi nimi

			int pointsCount = Math.Max(_logicElement.GetInPoints().Count, _logicElement.GetOutPoints().Count);

			// With pointsCount 0 this gives 15, which is then raised to the text height anyway.
			_size.Height = 2 * s_minOffsetBetweenPoints 
				+ (pointsCount - 1) * s_minOffsetBetweenPoints;

			// do screen dc: i kvoli NULL a znaceniu, ze sa to ma viazat ku screenu 
			Graphics gs = Graphics.FromHwnd(IntPtr.Zero);
			string text = _elementText;
			SizeF textSize = gs.MeasureString(text,_font);
			string symbol = LogicalSymbolForTemplate.SymbolFor(_logicElement.TemplateId);
			SizeF symbolSize = gs.MeasureString(symbol,_font);
			gs.Dispose();
			SizeF sizeFSize = textSize;
	
			sizeFSize.Width = Math.Max(textSize.Width, symbolSize.Width);
			_size.Width = sizeFSize.ToSize().Width;
		
			// sirka + 2 x (1 logbod+ medzera + 1/2 vnutornej medzery)
			_size.Width += 2 * s_sizePoint.Width; 
		
			// Left and right border gaps. Together with the two point widths, a 70 px text gives
			// 70 + 30 + 30 = 130.
			_size.Width += s_sizeBorder *2 ; // 2 x medzera
 
			sizeFSize.Height = textSize.Height + symbolSize.Height;
			_size.Height =(int) Math.Max(_size.Height, sizeFSize.Height);

			// Border gaps above and below. The drawn frame is inset by these, so 60 of content
			// gives a 90 high element.
			_size.Height += 2* s_sizeBorder; // kontra-medzerovitost a jeto
		}


		#endregion

		/// <summary>
		/// Obdlznik v ktorom su citlive oblasti in a outposov
		/// </summary>
		public Rectangle SensitivityRect
		{
			get
			{
				Rectangle result = new Rectangle(_position, _size);
				// preskocit velkost bodu, nezacinat od okraja
				result.Offset(s_sizePoint.Width, 0);

				// Drops a point width from each side, so the sensitive area covers only the framed
				// body between the stubs.
				result.Size =  new Size(_size.Width - 2 * s_sizePoint.Width, _size.Height);

				return result;
			}
		}
		
		/// <summary>
		/// Bod patri do nasho obdlznika
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public bool IsOverSensitivityRect(Point point)
		{
			return this.SensitivityRect.Contains(point);
		}

		/// <summary>
		/// Ak element obsahuje bod, vrati true
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public bool IsOverElement(Point point)
		{
			// Point hit zones win over the body, so a click on a stub never counts as a click on
			// the element.
			Rectangle rect = new Rectangle(_position, _size);
			if (rect.Contains(point) &&
				!IsOverInPoint(point) &&
				!IsOverOutPoint(point))
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Makes a bitmap large enough to keep the element under the mouse at the same offset as
		/// when grabbed, then trims equal margins. Example: element 100x60, mouse at (20,10). The
		/// canvas is 180x110 and the centred offset is (70,45). Trimming 10 and 5 per side gives a
		/// 160x100 bitmap with drawing offset (60,40), so the grab point (80,50) is the bitmap
		/// centre.
		/// </summary>
		protected static void CreateDragImageBitmapAnGetDrawingOffset(Point mouseOffset, Size elementSize,  out Bitmap dragImage, out Point drawingOffset)
		{
			// vytvori sa dostatocne velke plotno
			int widthLeftSide = Math.Max(elementSize.Width - mouseOffset.X, mouseOffset.X); // dalsie miesto v lavo okolo mysi
			int heightDown = Math.Max(elementSize.Height - mouseOffset.Y, mouseOffset.Y); // dalsie miesto dole okolo mysi
			Size dragImageSize = new Size( elementSize.Width + widthLeftSide,  elementSize.Height + heightDown);
			int mouseCenteredOffsetX = dragImageSize.Width / 2 - mouseOffset.X; // o kolko treba stlacit na stred ikony, aby to bolo cez mys
			int mouseCenteredOffsetY = dragImageSize.Height / 2 - mouseOffset.Y;

			// Trimming the smaller of the two side margins from both sides keeps the grab point
			// centred and the element whole.
			int removeFromEachSide = Math.Min(dragImageSize.Width - (mouseCenteredOffsetX + elementSize.Width), mouseCenteredOffsetX); // o kolko ukrojit z kazdej strany bitmapy
			int topDownBorder = Math.Min(dragImageSize.Height - (mouseCenteredOffsetY + elementSize.Height), mouseCenteredOffsetY);
			dragImageSize.Width = dragImageSize.Width - 2 * removeFromEachSide;
			dragImageSize.Height = dragImageSize.Height - 2 * topDownBorder;
			// dalej pracovat s obrazkom
		
			dragImage = new Bitmap(dragImageSize.Width, dragImageSize.Height);

			mouseCenteredOffsetX -= removeFromEachSide; //  posunutie elementu na stred bitmapy
			mouseCenteredOffsetY -= topDownBorder;
			drawingOffset = new Point(mouseCenteredOffsetX, mouseCenteredOffsetY);

		}
		/// <summary>
		/// Nakresli samotny element, ale nie jeho okolie.
		/// </summary>
		public Bitmap CreateDragImage(Font font, Point offset)
		{
			// position v logickom zmysle je vzdy 0,0
			Bitmap dragImage;
			Point drawingOffset;
			CreateDragImageBitmapAnGetDrawingOffset(offset, _size, out dragImage, out drawingOffset);

			Graphics graphics = Graphics.FromImage(dragImage);
			graphics.FillRectangle(Brushes.Aqua, 0, 0, dragImage.Width, dragImage.Height);

			InternalDraw(graphics, font, drawingOffset, false);
			graphics.Dispose();

			dragImage.MakeTransparent(Color.Aqua);

			return dragImage;
		}

		#endregion

		#region Update after invalidate
		
		/// <summary>
		/// Zneplatni graficky element a aktualizuje text, velkost a pozicie komunikujucich bodov z logickeho elementu.
		/// </summary>
		public void Invalidate()
		{
			UpdateFromLogicalElement();
		}
		
		public void MarkAsDirty()
		{
			NeedsUpdate = true;
		}
		
		protected void UpdateFromLogicalElement()
		{
			try
			{
				_elementText = DisplayTextForElement.GetTextForElement(_logicElement);
				if (TextToAppend != null)
				{
					if (TextToAppend.Length > 0)
					{
						// A newline is added only when the text does not already end with CRLF, so
						// appended text never gives an empty line or runs onto the last line.
						if (_elementText.LastIndexOf("\r\n") != _elementText.Length - 2)
						{
							// nema na konci \r\n
							_elementText += "\r\n";
						}
						_elementText += TextToAppend;
					}
				}
			
				Size sizeActual = _size;
				CalculateSize();

				// Points are repositioned only when the size changed, because their positions
				// depend on nothing else.
				if (sizeActual != _size)
				{
					UpdateInPoints();
					UpdateOutPoints();
				}
			}
			finally
			{
				// Cleared in finally, so a failing update is not retried on every draw.
				NeedsUpdate = false;
			}
		}


		#endregion

		#region Properties of this class
		
		protected bool NeedsUpdate
		{
			get { return _needsUpdate;}
			set { _needsUpdate = value;}
		}

		public Rectangle BoundingRect
		{
			get { return new Rectangle(_position, _size); }
		}
		
		public Rectangle BoundingForbiddenToOverlap
		{
			get 
			{ 
				// The no-overlap zone widens the box by one point gap on each side and drops the
				// border bands above and below. A 130x90 element at (0,0) gives (-15,15) with size
				// 160x60.
				return new Rectangle( new Point(_position.X - s_minOffsetBetweenPoints , _position.Y + s_sizeBorder), new Size(_size.Width + 2 * s_minOffsetBetweenPoints ,  _size.Height - 2 * s_sizeBorder ) );
			}
		}

		/// <summary>
		/// (<see cref="_penForRectangle"/>
		/// </summary>
		public Pen PenForRectangle
		{
			get { return _penForRectangle;}
			set { _penForRectangle = value;}
		}

		public string TextToAppend
		{
			get { return _textToAppend; }
			set { _textToAppend = value; }

		}


		#endregion

		#region Drawing
		/// <summary>
		/// Nakresli element na danu poziciu
		/// </summary>
		protected virtual void InternalDraw(System.Drawing.Graphics g, Font font,Point position, bool drawSelectionRect)
		{
			// A lazily marked element refreshes text, size and points before measuring, so drawing
			// never uses stale geometry.
			if (NeedsUpdate)
			{
				UpdateFromLogicalElement();
			}
			#region Frame of element
			// treba centrovat text
			string text = _elementText;
			SizeF textSize = g.MeasureString(text, font);
			string symbol = LogicalSymbolForTemplate.SymbolFor(_logicElement.TemplateId);
			SizeF symbolSize = g.MeasureString(symbol, font);
			
			// Same layout as the template preview: the frame starts one point width in from the
			// left and one border down.
			PointF relativePosition = new PointF(position.X + s_sizePoint.Width, position.Y + s_sizeBorder);
			SizeF sizeWithoutBorder = new SizeF( _size.Width - s_sizePoint.Width * 2, _size.Height - 2 * s_sizeBorder);
			
			g.DrawString(text, font, Brushes.Black, relativePosition.X + (sizeWithoutBorder.Width - textSize.Width) / 2.0f,  relativePosition.Y);

			g.DrawString(symbol, font, Brushes.Black, relativePosition.X + (sizeWithoutBorder.Width - symbolSize.Width) / 2.0f,  relativePosition.Y + textSize.Height);

			g.DrawRectangle(_penForRectangle, relativePosition.X, relativePosition.Y, sizeWithoutBorder.Width, sizeWithoutBorder.Height);
			#endregion
			
			#region Selection rectangle
			if (_selected)
			{
				if (drawSelectionRect)
					g.DrawRectangle(_penSel, new Rectangle(position ,_size));
			}
			#endregion

			
			// The negation icon is loaded once per element and cached. GetType() picks resources
			// of the runtime type, so a derived class must supply "NegationSymbol" as an Icon.
			if (_negationSymbol == null)
			{
				// load resources
				ResourceManager rm = new ResourceManager(GetType());
				_negationSymbol = ((System.Drawing.Icon)rm.GetObject("NegationSymbol")).ToBitmap();
			}
		
			#region Points
			// in <see cref="InPoint"/>
			foreach(GraphicalElement.InPoint iPoint in _inPoints)
			{
				Point p = iPoint.Position;
				p.Offset(position.X, position.Y);

				g.FillRectangle(Brushes.Black, p.X, p.Y, s_sizePoint.Width, s_sizePoint.Height);
				
				// Each logic point is cast to IElementPoint to read Inverted. Template preview
				// points have a null logic point and are never drawn here.
				if (((IElementPoint) iPoint.LogicInPoint).Inverted == true)
				{
					Point iconUpLeft = p;
					// Centres the icon on the middle of the point stub.
					iconUpLeft.Offset(s_sizePoint.Width / 2, s_sizePoint.Height / 2);
					iconUpLeft.Offset( - _negationSymbol.Width / 2, - _negationSymbol.Height/ 2);

					g.DrawImage(_negationSymbol, iconUpLeft.X, iconUpLeft.Y, _negationSymbol.Width, _negationSymbol.Height);
				}
			}
			
			// out <see cref="OutPoint"/>
			foreach(GraphicalElement.OutPoint oPoint in _outPoints)
			{
				Point p = oPoint.Position;
				p.Offset(position.X, position.Y);

				g.FillRectangle(Brushes.Black, p.X, p.Y, s_sizePoint.Width, s_sizePoint.Height);

				if (((IElementPoint) oPoint.LogicOutPoint).Inverted == true)
				{
					Point iconUpLeft = p;
					iconUpLeft.Offset(s_sizePoint.Width / 2, s_sizePoint.Height / 2);
					iconUpLeft.Offset( - _negationSymbol.Width / 2, - _negationSymbol.Height/ 2);

					g.DrawImage(_negationSymbol, iconUpLeft.X, iconUpLeft.Y, _negationSymbol.Width, _negationSymbol.Height);
				}
			}

			#endregion
		}

		public void DrawToPosition(System.Drawing.Graphics graphics, Font font, Point position, bool drawSelection)
		{
			InternalDraw(graphics, font, position, drawSelection);
		}
		
		
		public void Draw(System.Drawing.Graphics graphics, Font font)
		{
			InternalDraw(graphics, font, _position, true);
		}


		#endregion
		
		#region In/Out points
		public bool IsOverInPoint(Point point)
		{
			foreach (InPoint inPoint in _inPoints)
			{
				// Hit tests use enlarged rectangles around each stub, so thin 4 px stubs are easy
				// to hit.
				Rectangle re = GetInsensitivityRectForInPoint(inPoint);
				if (re.Contains(point))
				{
					return true;
				}
			}
			return false;
		}
		
		
		public bool IsOverOutPoint(Point point)
		{
			foreach (OutPoint outPoint in _outPoints)
			{

				Rectangle re = GetInsensitivityRectForOutPoint(outPoint);
				if (re.Contains(point))
				{
					return true;
				}
			}
			return false;
		}

		
		/// <summary>
		/// Obdlznik nehybnosti, umoznenie editovat element, ale nie ho rozpoznat ako inPoint, pretoze v povodnych policiach to nebolo prijemne
		/// avsak pri linkovani je to kvoli usability naopak prijemne
		/// </summary>
		/// <param name="inPoint"></param>
		/// <returns></returns>
		private Rectangle GetInsensitivityRectForInPoint(InPoint inPoint)
		{
			Point p = _position;
			p.Offset(inPoint.Position.X, inPoint.Position.Y);
			Rectangle result = new Rectangle(p, s_sizePoint); // velkost inputu, okrem vertikalnej medzery
			// Inflation is half the size difference on each side: (22-15)/2 = 3 and (12-4)/2 = 4.
			// A 15x4 stub becomes 21x12, so integer division loses one pixel of the 22 width.
			result.Inflate((s_sizePointInsensitive.Width - s_sizePoint.Width) / 2,
				(s_sizePointInsensitive.Height - s_sizePoint.Height) / 2);
			return result;
		}
		
		public IInPoint GetInPointFromPoint(Point point)
		{
			foreach (InPoint inPoint in _inPoints)
			{
				Rectangle re = GetInsensitivityRectForInPoint(inPoint);
				if (re.Contains(point))
				{
					return inPoint.LogicInPoint;
				}
			}
			return null;
		}

		/// <summary>
		/// Obdlznik nehybnosti, umoznenie editovat element, ale nie ho rozpoznat ako outPoint, pretoze v povodnych policiach to nebolo prijemne
		/// avsak pri linkovani je to kvoli usability naopak prijemne
		/// </summary>
		/// <param name="outPoint"></param>
		/// <returns></returns>
		private Rectangle GetInsensitivityRectForOutPoint(OutPoint outPoint)
		{
			Point p = _position;
			p.Offset(outPoint.Position.X, outPoint.Position.Y);
			Rectangle result = new Rectangle(p, s_sizePoint);
			result.Inflate((s_sizePointInsensitive.Width - s_sizePoint.Width) / 2,
				(s_sizePointInsensitive.Height - s_sizePoint.Height) / 2);
			return result;
		}


		/// <summary>
		/// Vrati logicky out bod pod danym bodom, alebo null.
		/// </summary>
		public IOutPoint GetOutPointFromPoint(Point point)
		{
			foreach (OutPoint outPoint in _outPoints)
			{
				Rectangle r = GetInsensitivityRectForOutPoint(outPoint);
				if (r.Contains(point))
				{
					return outPoint.LogicOutPoint;
				}
				
			}
			return null;

		}
		
		/// <summary>
		/// Vrati bod pripojenia linku na pravom okraji out bodu
		/// </summary>
		public Point GetLinkPositionOfOutPoint(OutPoint outPoint)
		{
			Point result = _position;
			result.Offset(outPoint.Position.X, outPoint.Position.Y);
			// The link attaches at the right end of an out stub, halfway down: (15, 2) from the
			// point's corner.
			result.Offset(s_sizePoint.Width, s_sizePoint.Height / 2);
			return result;
		}
		
		
		/// <summary>
		/// Vrati bod pripojenia linku na lavom okraji in bodu
		/// </summary>
		public Point GetLinkPositionOfInPoint(InPoint inPoint)
		{
			Point result = _position;
			result.Offset(inPoint.Position.X, inPoint.Position.Y);
			// The link attaches at the left end of an in stub, halfway down.
			result.Offset(0, s_sizePoint.Height / 2);
			return result;
		}


		public Point GetCenteredPositionInsideOutPoint(OutPoint outPoint)
		{
			Point result = _position;
			result.Offset(outPoint.Position.X, outPoint.Position.Y);
			// The centre of a 15x4 stub is (7,2) from its corner, after integer division.
			result.Offset(s_sizePoint.Width / 2, s_sizePoint.Height / 2);

			return result;
		}

		public Point GetCenteredPositionInsideInPoint(InPoint inPoint)
		{
			Point result = _position;
			result.Offset(inPoint.Position.X, inPoint.Position.Y);
			result.Offset(s_sizePoint.Width / 2, s_sizePoint.Height / 2);

			return result;
		}
		#endregion
	
	    /// <summary>
		/// Graficka reprezentacia jedneho in bodu
		/// </summary>
		public class InPoint
		{
			private Point _position;
			private IInPoint _inPoint;
			private GraphicalElement _element;
			
			public InPoint(IInPoint inPoint, GraphicalElement element, Point relativeposition)
			{
				_position = relativeposition;
				_inPoint = inPoint;
				_element = element;
			}
			#region Properties
			/// <summary>
			/// Relativna pozicia komunikacneho bodu v elemente
			/// </summary>

			public Point Position
			{
				get { return _position; }
			}
			
			public Point GetCenteredPosition()
			{
				// Delegates to the owner. Points made for template previews have no owner and
				// throw here.
				return _element.GetCenteredPositionInsideInPoint(this);
			}

			public Point GetLinkPosition()
			{
				return _element.GetLinkPositionOfInPoint(this);
			}
			
			public IInPoint LogicInPoint { get { return _inPoint; } }
			
			/// <summary>
			/// Only the owning element moves points, after a resize.
			/// </summary>
			internal void Reposition(Point newPosition)
			{
				this._position = newPosition;
			}

			public GraphicalElement GraphicalElement { get { return _element; }}

			#endregion
			

		}
		
		/// <summary>
		/// Graficka reprezentacia jedneho out bodu
		/// </summary>
		public class OutPoint
		{
			#region variables
			private Point _position;
			private IOutPoint _outPoint;
			private GraphicalElement _element;
			#endregion
			#region functions

			public OutPoint(IOutPoint outPoint, GraphicalElement element, Point relativeposition)
			{
				_position = relativeposition;
				_outPoint = outPoint;
				_element = element;
			}
			#region Properties
			public Point GetCenteredPosition()
			{
				return _element.GetCenteredPositionInsideOutPoint(this);
			}
			
			public Point GetLinkPosition()
			{
				return _element.GetLinkPositionOfOutPoint(this);
			}

			public IOutPoint LogicOutPoint { get { return _outPoint; }}
			/// <summary>
			/// Relativna pozicia komunikacneho bodu v elemente
			/// </summary>
			/// <value></value>
			public Point Position { get { return _position; } }
			

			internal void Reposition(Point newPosition)
			{
				this._position = newPosition;
			}
			public GraphicalElement GraphicalElement { get { return _element;} }

			#endregion
			
			#endregion



		}
	
	}
}
