/*
 * Lays out the elements of a logic layout on a grid of equal-sized cells. The constructor writes
 * the given layout to a temporary XML file and loads it back into a GraphicLayoutController, so
 * that there are graphical elements to move. PositionElements walks link chains starting from
 * input-type elements in ascending object-number order, then from any element not yet reached that
 * has no linked in-point, recording each visited element in an ElementPositioningCollection.
 * MoveElements then turns each element's grid axes into pixel coordinates, using the largest
 * element size plus padding as the cell size. The moved result is read back through GraphicLayout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ApplicationController;
using System.Xml;
using LSGLLogic.LSGLLoader;
using LSGLLogicInterfaces;
using System.Drawing;
using System.Collections;
using MelriVel;

namespace DownloadComponent.Reconstruction.Positioning
{
    public class ElementPositionManager
    {
        /// <summary>
        /// Built once in the constructor; it supplies the logic layout whose links are walked and
        /// the graphical elements that are moved.
        /// </summary>
        private readonly GraphicLayoutController _graphicLayout;

        public GraphicLayoutController GraphicLayout
        {
            get
            {
                return _graphicLayout;
            }
        }

        /// <summary>
        /// Horizontal gap in pixels, used both as the left margin and added to the column width;
        /// with a widest element of 100, columns start at 40, 180, 320.
        /// </summary>
        private static int PaddingX
        {
            get
            {
                return 40;
            }
        }
        /// <summary>
        /// Vertical gap in pixels, used both as the top margin and added to the row height.
        /// </summary>
        private static int PaddingY
        {
            get
            {
                return 10;
            }
        }

        public ElementPositionManager(ILayout layout)
        {
            // GetTempFileName creates an empty file on disk; the finally block deletes it even
            // when saving or loading throws.
            string fileName = System.IO.Path.GetTempFileName();
            try
            {
                XmlDocument doc = new XmlDocument();
                // Writes a document holding only an LSGLLayout root before the loader opens the
                // file, since the temporary file starts out empty.
                doc.AppendChild(doc.CreateElement("LSGLLayout"));
                doc.Save(fileName);

                XmlLayoutLoader loader = new XmlLayoutLoader(fileName);
                // Writes the logic layout into the file so the next step can read it back as a
                // graphical layout.
                loader.Save(layout);

                _graphicLayout = new GraphicLayoutController();
                _graphicLayout.LoadLayout(fileName);
            }
            finally
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
        }

        public void PositionElements()
        {
            ElementPositioningCollection elements = new ElementPositioningCollection();

            // Inputs are visited first and in number order, so the object numbers decide which
            // chains are claimed first and from which link each element is reached.
            SortedList sortedExtIns = GetExternalInsSortedByNumber();
            foreach (IElement ext in sortedExtIns.Values)
            {
                if (global::LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId(ext.TemplateId) ==
                    global::LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput)
                {
                    FollowLinks(ext, null, elements);
                }
            }

            //Not yet added (elements without a link or just linked to the right...
            foreach (IElement current in _graphicLayout.LogicLayout.GetElements())
            {
                // Second pass: elements that no input chain reached become start points only if
                // none of their in-points is linked.
                if (!elements.AlreadyAdded(current) && IsNotLinkedToLeftSide(current))
                {
                    FollowLinks(current, null, elements);
                }
            }

            // Coordinates are only applied after both passes, once every reached element has its
            // grid axes.
            MoveElements(elements);
        }

        private SortedList GetExternalInsSortedByNumber()
        {
            SortedList sortedExternalIns = new SortedList();
            foreach (IElement element in _graphicLayout.LogicLayout.GetElements())
            {
                if (global::LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId) ==
                    global::LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput)
                {
                    // SortedList.Add throws ArgumentException on a duplicate key, so two input
                    // elements with the same object number make positioning fail.
                    sortedExternalIns.Add(CommunicationObjectController.GetObjectNumber(element), element);
                }
            }

            return sortedExternalIns;
        }

        private bool IsNotLinkedToLeftSide(IElement element)
        {
            foreach (IInPoint point in element.GetInPoints())
            {
                // A single linked in-point is enough to return false; an element with no in-points
                // counts as not linked.
                if (point.IsLinked())
                {
                    return false;
                }
            }
            return true;
        }

        private void MoveElements(ElementPositioningCollection elements)
        {
            int maxElementWidth = 0;
            int maxElementHeight = 0;
            FindMaximumElementSize(out maxElementWidth, out maxElementHeight);

            // Adding the padding turns the largest element size into the cell stride used below.
            maxElementWidth += PaddingX;
            maxElementHeight += PaddingY;

            elements.Normalize();

            foreach (ElementWithPositioningAxis element in elements)
            {
                // Example: widest element 100 gives a stride of 140, so XAxis 2 lands at x = 40 +
                // 140 * 2 = 320.
                int x = PaddingX + maxElementWidth * element.XAxis;
                int y = PaddingY + maxElementHeight * element.YAxis;

                GraphicalElement graficalElement = _graphicLayout.GetGraphicalElementFromLogicElement(element.Element);
                _graphicLayout.MoveGraphicalElement(graficalElement, new Point(x, y));
            }
        }

        private void FindMaximumElementSize(out int maxElementWidth, out int maxElementHeight)
        {
            maxElementWidth = 0;
            maxElementHeight = 0;

            // Every cell is sized to the largest BoundingForbiddenToOverlap seen; with no
            // graphical elements both maxima stay 0 and the stride is just the padding.
            foreach (GraphicalElement gElement in _graphicLayout.GraphicElements)
            {
                if (gElement.BoundingForbiddenToOverlap.Width > maxElementWidth)
                {
                    maxElementWidth = gElement.BoundingForbiddenToOverlap.Width;
                }
                if (gElement.BoundingForbiddenToOverlap.Height > maxElementHeight)
                {
                    maxElementHeight = gElement.BoundingForbiddenToOverlap.Height;
                }
            }
        }

        /// <summary>
        /// Depth-first recursion over the whole connected chain, following both out-points and
        /// in-points; the AlreadyAdded check ends cycles and repeated visits, and each element is
        /// recorded with the link it was reached through (null for a start element) before any
        /// neighbour is visited.
        /// </summary>
        private void FollowLinks(IElement element, ILink linkICameFrom, ElementPositioningCollection alreadyFollowed)
        {
            if (alreadyFollowed.AlreadyAdded(element))
            {
                return;
            }

            alreadyFollowed.Add(element, linkICameFrom);

            foreach (IOutPoint out1 in element.GetOutPoints())
            {
                FollowLinksOfPoint(out1, linkICameFrom, alreadyFollowed);
            }

            foreach (IInPoint in1 in element.GetInPoints())
            {
                FollowLinksOfPoint(in1, linkICameFrom, alreadyFollowed);
            }
        }

        private void FollowLinksOfPoint(IElementPoint point, ILink linkICameFrom, ElementPositioningCollection alreadyFollowed)
        {
            if (point.IsLinked())
            {
                foreach (ILink chainLink in point.Links)
                {
                    // Skips the link just travelled so the walk does not step straight back; the
                    // cast to object makes this a reference comparison.
                    if (chainLink != (object)linkICameFrom)
                    {
                        // Through an in-point the far end is the link's out-element, through an
                        // out-point it is the in-element.
                        if (point is IInPoint)
                        {
                            FollowLinks(chainLink.GetOutElement(), chainLink, alreadyFollowed);
                        }
                        else
                        {
                            FollowLinks(chainLink.GetInElement(), chainLink, alreadyFollowed);
                        }
                    }
                }
            }
        }

    }
}
