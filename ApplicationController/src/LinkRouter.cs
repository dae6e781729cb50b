/*
 * Builds right-angled point lists for a link that starts at an element's in point and ends at an
 * element's out point. GetLinkType picks the shape from centered positions and element rectangles
 * padded by 10 px. The Create methods then build nodes from the link positions. A straight link
 * has two points, an out element lying fully left of the in element gives four points, and any
 * other layout gives a six-point detour. The detour steps 30 px out on both sides and runs
 * horizontally between the elements or below both.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ApplicationController
{
	public class LinkRouter
	{
		private enum Directions
		{
			None,
			Left,
			Right,
			Up,
			Down
		}

		private enum LinkTypes
		{
			ZeroNode,
			TwoNode,
			FourNode
		}

		/// <summary>
		/// Horizontal step-out in px used by six-point routes, also added below the lower element
		/// when the elements overlap vertically.
		/// </summary>
		private static int s_minDistanceToLinkOrElement=30;

		private ICollection _elements;
		private ICollection _links;

		public LinkRouter(ICollection elements, ICollection links)
		{
			_elements=elements;
			_links=links;
		}

		public ArrayList RouteLink(GraphicalElement.InPoint inPoint, GraphicalElement.OutPoint outPoint)
		{
			ArrayList nodes=null;
			LinkTypes linkType;

			linkType=GetLinkType(inPoint,outPoint);
			Point from=inPoint.GetCenteredPosition();
			Point to=outPoint.GetCenteredPosition();			

			// The ZeroNode, TwoNode and FourNode names count bend points, not list length; the
			// lists hold 2, 4 and 6 points.
			switch(linkType)
			{
				case LinkTypes.ZeroNode:
					nodes=CreateZeroNodeLink(inPoint,outPoint);
					break;
				case LinkTypes.TwoNode:
					nodes=CreateTwoNodeLink(inPoint,outPoint);
					break;
				case LinkTypes.FourNode:
					nodes=CreateFourNodeLink(inPoint,outPoint);
					break;
				default:
					nodes=CreateZeroNodeLink(inPoint,outPoint);
					break;
			}
			
			return nodes;
		}

		private ArrayList CreateZeroNodeLink(GraphicalElement.InPoint inPoint, GraphicalElement.OutPoint outPoint)
		{
			ArrayList nodes=new ArrayList();
			nodes.Add(inPoint.GetLinkPosition());
			nodes.Add(outPoint.GetLinkPosition());
			
			return nodes;
		}

		/// <summary>
		/// The vertical leg is at the midpoint X, using integer division. From (200,50) to
		/// (100,90): middleX = (100-200)/2+200 = 150, giving (200,50), (150,50), (150,90),
		/// (100,90).
		/// </summary>
		private ArrayList CreateTwoNodeLink(GraphicalElement.InPoint inPoint, GraphicalElement.OutPoint outPoint)
		{
			ArrayList nodes=new ArrayList();
			Point from=inPoint.GetLinkPosition();
			Point to=outPoint.GetLinkPosition();
			int middleX=((to.X-from.X)/2)+from.X;

			nodes.Add(from);
			nodes.Add(new Point(middleX,from.Y));
			nodes.Add(new Point(middleX,to.Y));
			nodes.Add(to);
			
			return nodes;
		}

		/// <summary>
		/// The route steps 30 px left of the in point, runs horizontally, and steps 30 px right of
		/// the out point before reaching it.
		/// </summary>
		private ArrayList CreateFourNodeLink(GraphicalElement.InPoint inPoint, GraphicalElement.OutPoint outPoint)
		{
			ArrayList nodes=new ArrayList();
			Point from=inPoint.GetLinkPosition();
			Point to=outPoint.GetLinkPosition();

			Point from2=new Point(from.X-s_minDistanceToLinkOrElement,from.Y);
			Point to2=new Point(to.X+s_minDistanceToLinkOrElement,to.Y);

			nodes.Add(from);
			nodes.Add(from2);

			GraphicalElement outPointElement=outPoint.GraphicalElement;
			GraphicalElement inPointElement=inPoint.GraphicalElement;
			Rectangle outPointRect=new Rectangle(outPointElement.Position,outPointElement.Size);
			Rectangle inPointRect=new Rectangle(inPointElement.Position,inPointElement.Size);
			outPointRect.Inflate(10,10);
			inPointRect.Inflate(10,10);

			// If the padded rectangles do not overlap vertically, the horizontal run goes through
			// the middle of the gap. In-rectangle Top 200 and out-rectangle Bottom 120 give
			// (200-120)/2+120 = 160.
			if((inPointRect.Bottom<outPointRect.Top)	//Element is above
				||
				(inPointRect.Top>outPointRect.Bottom))	//Element is below
			{
				int verticalRoutingPosition=0;
				if(inPointRect.Bottom<outPointRect.Top)
				{
					verticalRoutingPosition=((outPointRect.Top-inPointRect.Bottom)/2)+inPointRect.Bottom;
				}
				else
				{
					verticalRoutingPosition=((inPointRect.Top-outPointRect.Bottom)/2)+outPointRect.Bottom;
				}
				nodes.Add(new Point(from2.X,verticalRoutingPosition));
				nodes.Add(new Point(to2.X,verticalRoutingPosition));
			}
			else	//Element is crossing link
			{
				int verticalRoutingPosition=0;
				// When the rectangles overlap vertically, the run goes 30 px below the lower of
				// the two padded bottoms.
				if(inPointRect.Bottom > outPointRect.Bottom)
				{
					verticalRoutingPosition=inPointRect.Bottom+s_minDistanceToLinkOrElement;
				}
				else
				{
					verticalRoutingPosition=outPointRect.Bottom+s_minDistanceToLinkOrElement;
				}
				nodes.Add(new Point(from2.X,verticalRoutingPosition));
				nodes.Add(new Point(to2.X,verticalRoutingPosition));
			}

			nodes.Add(to2);
			nodes.Add(to);
			
			return nodes;
		}

		private LinkTypes GetLinkType(GraphicalElement.InPoint inPoint, GraphicalElement.OutPoint outPoint)
		{
			LinkTypes linkType=LinkTypes.FourNode;
			Point from=inPoint.GetCenteredPosition();
			Point to=outPoint.GetCenteredPosition();

			// Equal centered Y values always give a straight link, even when the elements overlap
			// horizontally.
			if(from.Y==to.Y)
			{
				linkType=LinkTypes.ZeroNode;
			}
			else 
			{
				GraphicalElement outPointElement=outPoint.GraphicalElement;
				GraphicalElement inPointElement=inPoint.GraphicalElement;
				Rectangle outPointRect=new Rectangle(outPointElement.Position,outPointElement.Size);
				Rectangle inPointRect=new Rectangle(inPointElement.Position,inPointElement.Size);
				outPointRect.Inflate(10,10);
				inPointRect.Inflate(10,10);

				// Each rectangle is grown by 10 px on every side, so a TwoNode route needs the out
				// element to end more than 20 px left of the in element.
				if(outPointRect.Right<inPointRect.Left)//Elements are parallel
				{
					linkType=LinkTypes.TwoNode;
				}
			}

			return linkType;
		}

		/// <summary>
		/// Returns the first element, in collection order, whose in point lies under either given
		/// point, or null.
		/// </summary>
		private GraphicalElement GetElementOfInPoint(Point from, Point to)
		{
			foreach(GraphicalElement element in _elements)
			{
				if(element.IsOverInPoint(from) || element.IsOverInPoint(to))
					return element;
			}

			return null;
		}

		private GraphicalElement GetElementOfOutPoint(Point from, Point to)
		{
			foreach(GraphicalElement element in _elements)
			{
				if(element.IsOverOutPoint(from) || element.IsOverOutPoint(to))
					return element;
			}

			return null;
		}
	}
}
