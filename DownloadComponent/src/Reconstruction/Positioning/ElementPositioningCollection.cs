/*
 * Assigns grid positions, an x column and a y row, to layout elements as they are added, keyed by
 * element id. An element reached through a link goes one column right of the element at the link's
 * other end when it is the link's in element, and one column left when it is the out element. Its
 * row is one past the highest row used in that column, but never less than the other element's
 * row. Elements added without a link start in the lowest column so far, and Normalize shifts all
 * columns so the lowest becomes 0.
 */
using System;
using System.Collections;
using ArgumentException=System.ArgumentException;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;

namespace DownloadComponent.Reconstruction.Positioning
{
    public class ElementPositioningCollection : IEnumerable
    {
        private SortedList _innerList = new SortedList();

        public ElementPositioningCollection()
        {
        }

        /// <summary>
        /// Example: columns -2, 0 and 1 become 0, 2 and 3, and rows are unchanged. FindLowestXAxis
        /// never returns a positive value, so nothing moves when no column is negative.
        /// </summary>
        public void Normalize()
        {
            int xOffset = 0;
            int lowestX = FindLowestXAxis();
            if (lowestX != 0)
            {
                xOffset = lowestX*-1;
            }

            if (xOffset != 0)
            {
                foreach (ElementWithPositioningAxis elementWithPositioningAxes in _innerList.Values)
                {
                    elementWithPositioningAxes.MoveToOffset(xOffset, 0);
                }
            }
        }

        /// <summary>
        /// Callers should check this first, because Add uses SortedList.Add, which throws
        /// ArgumentException for an id already present.
        /// </summary>
        public bool AlreadyAdded(IElement element)
        {
            return _innerList.ContainsKey(element.GetId());
        }

        /// <summary>
        /// With a link, the element at the link's other end must already be in the collection,
        /// because its position is the starting point.
        /// </summary>
        public void Add(IElement element, ILink followedByThisLink)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element", "No element specified");
            }
            if (followedByThisLink == null)
            {
                // Without a link the element goes into the lowest column so far, which is 0 for an
                // empty collection, at the next row from 0.
                int x = FindLowestXAxis();
                _innerList.Add(element.GetId(), new ElementWithPositioningAxis(element, x, FindYAxisForXAxis(x, 0)));
            }
            else
            {
                int x = 0;
                int y = 0;

                GetAxisFromFollowedLink(element, followedByThisLink, out x, out y);

                _innerList.Add(element.GetId(), new ElementWithPositioningAxis(element, x, y));
            }
        }

        /// <summary>
        /// Starts from 0, so the result is 0 or negative.
        /// </summary>
        private int FindLowestXAxis()
        {
            int x = 0;
            foreach (ElementWithPositioningAxis element in _innerList.Values)
            {
                if (element.XAxis < x)
                {
                    x = element.XAxis;
                }
            }
            return x;
        }

        private void GetAxisFromFollowedLink(IElement element, ILink link, out int xAxis, out int yAxis)
        {
            ElementWithPositioningAxis elementFollowedByLink = GetElementOnTheOtherSideOfTheLink(element, link);

            // The element at a link's in end sits one column right of the element at its out end.
            if (IsElementToRight(element, link))
            {
                xAxis = elementFollowedByLink.XAxis + 1;
            }
            else
            {
                xAxis = elementFollowedByLink.XAxis - 1;
            }

            yAxis = FindYAxisForXAxis(xAxis, elementFollowedByLink.YAxis);
        }

        /// <summary>
        /// Returns one past the highest row used in the column when that row is at least
        /// yAxisMinimum, otherwise yAxisMinimum; gaps are never reused. Example: rows 0 and 2 with
        /// minimum 1 give 3, and an empty column with minimum 1 gives 1.
        /// </summary>
        private int FindYAxisForXAxis(int xAxis, int yAxisMinimum)
        {
            int y = yAxisMinimum;
            foreach (ElementWithPositioningAxis elementForX in GetElementsInXAxis(xAxis))
            {
                if (elementForX.YAxis >= y)
                {
                    y = elementForX.YAxis + 1;
                }
            }
            return y;
        }

        private ICollection GetElementsInXAxis(int xAxis)
        {
            ArrayList elementsInX = new ArrayList();

            foreach (ElementWithPositioningAxis element in _innerList.Values)
            {
                if (element.XAxis == xAxis)
                {
                    elementsInX.Add(element);
                }
            }

            return elementsInX;
        }

        /// <summary>
        /// Throws ArgumentException naming all three elements when the element is on neither end of
        /// the link.
        /// </summary>
        private bool IsElementToRight(IElement element, ILink link)
        {
            if (link.GetInElement() == element)
            {
                return true;
            }
            else if (link.GetOutElement() == element)
            {
                return false;
            }
            throw new ArgumentException(
                String.Format("Element '{0}' is not part of link between '{1}' and '{2}'", MakeElementName(element),
                              MakeElementName(link.GetInElement()), MakeElementName(link.GetOutElement())), "element");
        }

        /// <summary>
        /// Builds "number, name" from the element's number parameter and its name, for the error
        /// messages.
        /// </summary>
        private string MakeElementName(IElement element)
        {
            return
                String.Format("{0}, {1}",
                              element.GetParameter(
                                  ParameterDefinitions.AllElementsNumberParameterName).Value,
                              element.GetName());
        }

        /// <summary>
        /// Looks up the opposite end by id. The SortedList indexer yields null when that element
        /// has not been added.
        /// </summary>
        private ElementWithPositioningAxis GetElementOnTheOtherSideOfTheLink(IElement element, ILink link)
        {
            if (link.GetInElement() == element)
            {
                return _innerList[link.GetOutElement().GetId()] as ElementWithPositioningAxis;
            }
            else if (link.GetOutElement() == element)
            {
                return _innerList[link.GetInElement().GetId()] as ElementWithPositioningAxis;
            }
            throw new ArgumentException(
                String.Format("Element '{0}' is not part of link between '{1}' and '{2}'", MakeElementName(element),
                              MakeElementName(link.GetInElement()), MakeElementName(link.GetOutElement())), "element");
        }

        public int Count
        {
            get { return _innerList.Count; }
        }

        /// <summary>
        /// Yields ElementWithPositioningAxis values in id order.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _innerList.Values.GetEnumerator();
        }
    }
}
