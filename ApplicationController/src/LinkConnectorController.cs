/*
 * Decides, for each graphical link, whether it is drawn as a numbered connector label instead of a
 * line. Links are grouped by their logical out point, and the links of one group share one
 * connector number. A new group takes the lowest number no connector uses. Decisions are made in
 * collection order, and a link's check depends on which earlier links were already turned into
 * connectors.
 */
using System.Collections;

namespace ApplicationController
{
	using System.Drawing;
	using System.Windows.Forms;
	using System;
	using System.Collections;

	public class LinkConnectorController
	{
		private LinkRouter _router;
		private ICollection _graphicalElements;
		private ICollection _graphicalLinks;

		public LinkConnectorController(ICollection graphicalElements, ICollection graphicalLinks)
		{
			_router=new LinkRouter(graphicalElements,graphicalLinks);
			_graphicalElements=graphicalElements;
			_graphicalLinks=graphicalLinks;
		}

		/// <summary>
		/// A link becomes a connector if an already checked link with the same out point is a
		/// connector, if its route overlaps any element, or if it overlaps a line-drawn link from
		/// another out point. Its whole out-point group is then switched to connectors. Otherwise
		/// its connector is cleared.
		/// </summary>
		public void UpdateLinksConnectionStates()
		{
			ArrayList linksChecked=new ArrayList();
			
			IList outPointLinks;
			foreach(GraphicalLink link in _graphicalLinks)
			{
				// The returned group contains the link itself, so the crossing check also skips
				// the link's own route.
				outPointLinks=GetAllLinksWithSameOutPointThanThis(link);
				if(OneLinkCheckedSoFarHasAlreadyAConnector(linksChecked,outPointLinks) ||
					LinkCrossesAnyElement(link) ||
					LinkCrossesAnyOtherLinkButExcludeAllLinksLinkedToSameOutPoint(link,outPointLinks))
				{
					SetConnectorForAllLinksLinkedToSameOutPoint(link);
				}
				else
				{
					link.Connector=null;
				}
				linksChecked.Add(link);
			}
		}

		private bool OneLinkCheckedSoFarHasAlreadyAConnector(ArrayList checkedSoFar, IList linksFromSameOutpoint)
		{
			foreach(GraphicalLink link in linksFromSameOutpoint)
			{
				if(checkedSoFar.Contains(link) && link.IsShownAsConnector)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Links that are already connectors keep their number. Each other link in the group copies
		/// a sibling's number if a sibling is a connector. Otherwise it takes a fresh number, which
		/// the following siblings then copy.
		/// </summary>
		private void SetConnectorForAllLinksLinkedToSameOutPoint(GraphicalLink linkToSet)
		{			
			ICollection links=GetAllLinksWithSameOutPointThanThis(linkToSet);
			ulong number;
			foreach(GraphicalLink link in links)
			{
				if(link.IsShownAsConnector==false)
				{
					if(this.HasAnyOtherLinkForOutPointAlreadyConnector(link))
					{
						number=GetNumberOfConnectorFromOutPointLink(link);
						link.Connector=new LinkConnector(number);
					}
					else
					{
						number=GetFirstUnusedConnectorNumber();
						link.Connector=new LinkConnector(number);
					}
				}
			}
		}

		private bool LinkCrossesAnyOtherLinkButExcludeAllLinksLinkedToSameOutPoint(GraphicalLink linkToCheck, IList linksToExclude)
		{
			ICollection linkRoute=linkToCheck.GetLinkRouteAsBoundingRects();
			foreach(Rectangle rect in linkRoute)
			{
				if(RectangleCollidesWithAnyLink(rect,linksToExclude))
					return true;
			}

			return false;	
		}

		/// <summary>
		/// Links shown as connectors are skipped, since they have no drawn route to collide with.
		/// </summary>
		private bool RectangleCollidesWithAnyLink(Rectangle rectToCheck, IList linksToExclude)
		{
			foreach(GraphicalLink link in this._graphicalLinks)
			{
				if(linksToExclude.Contains(link)==false && link.IsShownAsConnector==false)
				{
					ICollection linkRoute=link.GetLinkRouteAsBoundingRects();
					foreach(Rectangle rectLink in linkRoute)
					{
						if(rectLink.IntersectsWith(rectToCheck))
							return true;
					}
				}
			}

			return false;
		}

		private bool LinkCrossesAnyElement(GraphicalLink linkToCheck)
		{
			ICollection linkRoute=linkToCheck.GetLinkRouteAsBoundingRects();
			foreach(Rectangle rect in linkRoute)
			{
				if(RectangleCollidesWithAnyElement(rect))
					return true;
			}

			return false;			
		}

		private bool RectangleCollidesWithAnyElement(Rectangle rectToCheck)
		{
			Rectangle tmp;
			foreach(GraphicalElement element in this._graphicalElements)
			{
				tmp=element.BoundingRect;				
				if(tmp.IntersectsWith(rectToCheck))
					return true;
			}

			return false;		
		}

		/// <summary>
		/// Links are grouped by reference equality of their LogicOutPoint.
		/// </summary>
		private IList GetAllLinksWithSameOutPointThanThis(GraphicalLink linkToGetFor)
		{
			ArrayList retVal=new ArrayList();
			foreach(GraphicalLink link in _graphicalLinks)
			{
				if(link.OutPoint.LogicOutPoint==linkToGetFor.OutPoint.LogicOutPoint)
					retVal.Add(link);
			}

			return retVal;
		}

		/// <summary>
		/// Precondition: HasAnyOtherLinkForOutPointAlreadyConnector must be true for this link,
		/// otherwise ArgumentException is thrown.
		/// </summary>
		private ulong GetNumberOfConnectorFromOutPointLink(GraphicalLink linkToCheck)
		{
			foreach(GraphicalLink link in _graphicalLinks)
			{
				if(linkToCheck!=link &&
					link.OutPoint.LogicOutPoint==linkToCheck.OutPoint.LogicOutPoint &&
					link.IsShownAsConnector==true)
				{
					return link.Connector.Number;
				}
			}

			throw new ArgumentException("Forgotten to call HasAnyOtherLinkForOutPointAlreadyConnector()?","GraphicalLink");
		}

		private bool HasAnyOtherLinkForOutPointAlreadyConnector(GraphicalLink linkToCheck)
		{
			foreach(GraphicalLink link in _graphicalLinks)
			{
				if(linkToCheck!=link &&
					link.OutPoint.LogicOutPoint==linkToCheck.OutPoint.LogicOutPoint &&
					link.IsShownAsConnector==true)
				{
					return true;
				}
			}

			return false;
		}

		private bool HasAnyLinkThisNumber(ulong number)
		{
			foreach(GraphicalLink link in _graphicalLinks)
			{
				if(link.IsShownAsConnector == true &&
					number==link.Connector.Number)
				{
					return true;
				}
			}

			return false;		
		}

		/// <summary>
		/// Counts up from 0 until a number matches no connector. With 0, 1 and 3 in use, it returns
		/// 2. Each step scans every link.
		/// </summary>
		private ulong GetFirstUnusedConnectorNumber()
		{
			ulong number=0;
			for(number=0;HasAnyLinkThisNumber(number);number++)
			{
			}
			return number;
		}

	}
}
