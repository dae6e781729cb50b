/*
 * Represents a logic link on the visual level as a route of points that a router computes between
 * an element's in point and out point. The link is drawn as a polyline, or, while a connector is
 * set, as two connector icons at the route's ends. The route is computed in the constructor and
 * replaced only by ReRoute. Hit testing and drawing both read it through Route. Selection affects
 * only drawing: polylines turn hot-track coloured with square dots on inner nodes, and the
 * selected flag is passed to the connector.
 */
using System;
using System.Collections;
using System.Drawing;

using LSGLLogicInterfaces;

namespace ApplicationController
{
	/// <summary>
	/// Represents a link on the visual level
	/// </summary>
	public class GraphicalLink
	{
		GraphicalElement.InPoint _inPoint;
		GraphicalElement.OutPoint _outPoint;
		bool _selected = false;
		LinkRouter _router = null;
		/// <summary>
		/// Points from the router: the first and last are the link's ends, and the ones between are
		/// nodes.
		/// </summary>
		ArrayList _rasterpoints = null;
		static int s_dotWidth = 4;
		/// <summary>
		/// Width of the hit band around each segment, half on each side of the line.
		/// </summary>
		static int s_lineNearWidth = 10;
		bool _showAsConnector = false;
		LinkConnector _connector = null;
		ILink _logicLink;

		public GraphicalLink(ILink link, GraphicalElement.InPoint inPoint, GraphicalElement.OutPoint outPoint, 
			LinkRouter router)
		{
			_logicLink = link;
			_inPoint = inPoint;
			_outPoint = outPoint;
			_router = router;
			ReRoute();
		}

		public void ReRoute()
		{
			_rasterpoints = _router.RouteLink(_inPoint, _outPoint);
		}

		#region appearance
		public bool IsShownAsConnector
		{
			get 
			{
				return _showAsConnector;
			}
		}

		public LinkConnector Connector
		{
			get
			{
				return _connector;
			}
			set
			{
				_connector = value;
				// Setting a connector switches to connector display, and null restores the
				// polyline, so the flag is true only while _connector is set.
				if (_connector != null)
					_showAsConnector = true;
				else
					_showAsConnector = false;
			}
		}

		/// <summary>
		/// returns if the point is on a node of the graphic link
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		protected bool  IsPointOnLinkNode(Point point)
		{
			// calculate the nodes and their bounding rects
			for (int i = 1; i < Route.Count - 1 ; i++)
			{
				// Only inner route points count. With a dot width of 4, a node at (10,10) is hit
				// for x and y from 8 to 11.
				Point p = (Point)Route[i];
				Rectangle rct = new Rectangle(new Point(p.X - s_dotWidth/2, p.Y - s_dotWidth/2),
					new Size(s_dotWidth, s_dotWidth));
				if (rct.Contains(point))
					return true;
			}
			return false;
		}

		public ICollection GetLinkRouteAsBoundingRects()
		{
			ArrayList rects = new ArrayList();

			for (int i = 1; i < Route.Count; i++)
			{
				Point p1 = (Point)Route[i-1];
				Point p2 = (Point)Route[i];
				bool vertical = true;

				// Segments with equal X are vertical. Any other segment, even a slanted one, gets
				// a horizontal band.
				if (p1.X != p2.X)
					vertical = false;
				if (vertical)
				{
					Point upper = p1;
					Point lower = p2;
					if (p1.Y > p2.Y)
					{
						upper = p2;
						lower = p1; 
					}

					// The band starts half a width above the upper point and is as tall as the
					// segment, so it ends half a width above the lower point: (20,0) to (20,50)
					// covers x 15 to 24 and y -5 to 44.
					rects.Add(
						new Rectangle(
						upper.X - s_lineNearWidth / 2,
						upper.Y - s_lineNearWidth / 2,
						s_lineNearWidth,
						lower.Y - upper.Y)
						);
				}
				else
				{
					Point left = p1;
					Point right = p2;
					if (p1.X > p2.X)
					{
						left = p2;
						right = p1; 
					}

					rects.Add(
						new Rectangle(
						left.X,
						left.Y - s_lineNearWidth / 2,
						right.X - left.X,
						s_lineNearWidth)
						);
				}
			}
			return rects;
		}

		/// <summary>
		/// return if the point is on the line 
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public bool IsPointOnLink(Point point)
		{
			if (IsShownAsConnector)
			{
				// Matches the placement in InternalDraw: the left icon ends at the start point,
				// the right icon begins at the end point, and both are centred vertically on them.
				Point startPoint = (Point) this.Route[0];
				Point endPoint = (Point) this.Route[this.Route.Count-1];

				Rectangle iconLeft = new Rectangle(
					new Point(
					startPoint.X - _connector.Size.Width, 
					startPoint.Y - _connector.Size.Height / 2),
					_connector.Size);

				Rectangle iconRight = new Rectangle(
					new Point(
					endPoint.X, 
					endPoint.Y - _connector.Size.Height / 2),
					_connector.Size);

				return (iconLeft.Contains(point) || iconRight.Contains(point));
			}
			else
			{
				ICollection col = GetLinkRouteAsBoundingRects();
				// test all bounding rects
				foreach (Rectangle rct in col)
				{
					if (rct.Contains(point))
						return true;
				}
				return false;
			}
		}
		#endregion

		#region drawing
		/// <summary>
		/// draw the line with an offset, draws the selection state if drawSelectionState == true
		/// </summary>
		/// <param name="gr"></param>
		/// <param name="pen"></param>
		public void DrawToPosition(Graphics gr, Pen pen, Point position, bool drawSelectionState)
		{
			InternalDraw(gr, pen, position, drawSelectionState);
		}

		public void Draw(Graphics gr, Pen pen)
		{
			// Draws at the stored coordinates with selection shown.
			InternalDraw(gr, pen, Point.Empty, true);
		}
		
		private void InternalDraw(Graphics gr, Pen pen, Point offset, bool drawSelectionState)
		{
			if (IsShownAsConnector)
			{
				Point startPoint = (Point) this.Route[0];
				startPoint.Offset(offset.X, offset.Y);
				Point endPoint = (Point) this.Route[this.Route.Count-1];
				endPoint.Offset(offset.X, offset.Y);
				bool selected = drawSelectionState && _selected;

				Point pointLeft = new Point(
					startPoint.X - _connector.Size.Width, 
					startPoint.Y - _connector.Size.Height / 2);

				Point pointRight = new Point(
					endPoint.X, 
					endPoint.Y - _connector.Size.Height / 2);

				_connector.Draw(gr, pointLeft, selected);
				_connector.Draw(gr, pointRight, selected);

				// draw nodes only, if the link is selected and it is not a drag operation
				if (_selected && drawSelectionState == true)
				{
					Rectangle leftRect = new Rectangle(pointLeft, _connector.Size);
					Rectangle rightRect = new Rectangle(pointRight, _connector.Size);

					for (int i = 1; i < Route.Count - 1; i++)
					{
						Point p = (Point) Route[i];
						p.Offset(offset.X, offset.Y);
						Rectangle rct = new Rectangle(
							new Point(p.X - s_dotWidth/2, p.Y - s_dotWidth/2),
							new Size(s_dotWidth, s_dotWidth));
					
						// Node dots that overlap either connector icon are skipped.
						if (!rct.IntersectsWith(leftRect) &&
							!rct.IntersectsWith(rightRect))
							gr.FillRectangle(SystemBrushes.HotTrack, rct);
					}
				}
			}
			else
			{
				for (int i = 1; i < Route.Count; i++)
				{
					Point p1 = (Point) Route[i-1];
					p1.Offset(offset.X, offset.Y);
					Point p2 = (Point) Route[i];
					p2.Offset(offset.X, offset.Y);

					// draw the line
					if (_selected == true && drawSelectionState == true)
					{
						// A clone leaves the caller's pen colour unchanged. It is disposed after
						// each segment.
						Pen pen2 = (Pen)pen.Clone();
						pen2.Color = SystemColors.HotTrack;
						gr.DrawLine(pen2, p1, p2);
						pen2.Dispose();
					}
					else
						gr.DrawLine(pen, p1, p2);

					// draw nodes only, if the link is selected and it is not a drag operation
					if (i != Route.Count - 1)
					{
						Rectangle rct = new Rectangle(
							new Point(p2.X - s_dotWidth/2, p2.Y - s_dotWidth/2),
							new Size(s_dotWidth, s_dotWidth));
					
						if (_selected == true && drawSelectionState == true)
							gr.FillRectangle(SystemBrushes.HotTrack, rct);
					}
				}
			}
		}
		#endregion


		#region properties
		public GraphicalElement.InPoint InPoint
		{
			get
			{
				return _inPoint;
			}
		}

		public GraphicalElement.OutPoint OutPoint
		{
			get
			{
				return _outPoint;
			}
		}

		public bool Selected
		{
			get
			{
				return _selected;
			}
			set
			{
				_selected = value;
			}
		}

		public ArrayList Route
		{
			get
			{
				// Routes on first access if no route is stored.
				if (_rasterpoints == null)
					_rasterpoints = _router.RouteLink(_inPoint, _outPoint);
				return _rasterpoints;
			}
		}


		#endregion

		public ILink LogicLink
		{
			get 
			{
				return _logicLink;
			}
		}
		
	}
}
