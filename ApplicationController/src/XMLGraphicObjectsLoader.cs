/*
 * Saves graphical elements into an XML file as an Id, XPos, YPos, Width and Height per element,
 * under a root node from the AllLoader base. Load reads the GraphicalElements section and matches
 * each saved id against the logic layout. For each match it creates a graphical element through
 * the controller, sets its position and hands it to Populate. The logic layout must therefore be
 * loaded first: entries whose id is not found are skipped silently. Save rebuilds the file content
 * from the controller's GraphicElements each time. Further helpers write link routes as Route and
 * RoutePoint nodes, and GetRoutePoints reads such a list back into points.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Drawing;

using static LoggingFramework.LogService;

using LSGLLogicInterfaces;
using LSGLLogic.LSGLLoader;
using LSGLLogic.LSGLUtilities;

namespace ApplicationController
{
    /// <summary>
    /// Stores the screen positions and sizes of diagram elements as XML, keyed by logic element id,
    /// and reloads the positions; each element computes its size itself.
    /// </summary>
    public class XMLGraphicObjectsLoader : AllLoader
    {
        /// <summary>
        /// Node names are shared by Save and Load, so renaming one makes existing files unreadable.
        /// </summary>
        public static readonly string s_rootNodeName = "GraphicalLayout";

        public static readonly string s_elementsNodeName = "GraphicalElements";
        public static readonly string s_linksNodeName = "GraphicalLinks";

        public static readonly string s_elementNodeName = "GraphicalElement";
        public static readonly string s_linkNodeName = "GraphicalLink";

        public static readonly string s_idNodeName = "Id";
        public static readonly string s_xPosNodeName = "XPos";
        public static readonly string s_yPosNodeName = "YPos";

        public static readonly string s_widthNodeName = "Width";
        public static readonly string s_heightNodeName = "Height";

        public static readonly string s_linkRoute = "Route";
        public static readonly string s_routePoint = "RoutePoint";

        private string _fileName;

        /// <summary>
        /// The name is handed to the base class; all file access goes through GetFileName.
        /// </summary>
        public XMLGraphicObjectsLoader(string xmlFileName) : base(xmlFileName)
        {
            _fileName = xmlFileName;
        }

        public void Load(ILayout layout, GraphicLayoutController controller)
        {
            // FileMode.Open needs an existing file and throws otherwise. FileShare.Read lets other
            // readers open it at the same time.
            FileStream fs = new FileStream(GetFileName(), FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while the file is
                // parsed.
                xmlDoc.XmlResolver = null;

                // An empty file loads nothing instead of failing, since XmlDocument would throw on
                // an empty stream.
                if (fs.Length > 0)
                {
                    xmlDoc.Load(fs);
                    XmlNode node = XMLHelper.FindChildByName(xmlDoc.DocumentElement, s_elementsNodeName);
                    if (node != null)
                    {
                        LoadElements(layout, controller, node);
                    }
                    node = XMLHelper.FindChildByName(xmlDoc.DocumentElement, s_linksNodeName);
                }
            }

            finally
            {
                // Closes the stream even when parsing or element creation throws; those exceptions
                // still propagate.
                fs.Close();
            }
        }

        /// <summary>
        /// Every child node is passed on, including comments or text. Those have no Id child and
        /// are ignored by LoadElement.
        /// </summary>
        private void LoadElements(ILayout layout, GraphicLayoutController controller, XmlNode parentNode)
        {
            foreach (XmlNode child in parentNode.ChildNodes)
            {
                LoadElement(layout, controller, child);
            }
        }

        /// <summary>
        /// Turns each child holding both XPos and YPos into a Point and skips children lacking
        /// either. Any exception, such as non-integer text, is logged and makes the method return
        /// null rather than a partial list.
        /// </summary>
        private ArrayList GetRoutePoints(XmlNode routePoints)
        {
            try
            {
                ArrayList returnValue = new ArrayList();

                foreach (XmlNode pointNode in routePoints)
                {
                    XmlNode xPos = pointNode[s_xPosNodeName];
                    XmlNode yPos = pointNode[s_yPosNodeName];

                    if (xPos != null && yPos != null)
                    {
                        Point point = new Point(XmlConvert.ToInt32(xPos.InnerText), XmlConvert.ToInt32(yPos.InnerText));

                        returnValue.Add(point);
                    }
                }

                return returnValue;
            }
            catch (Exception exception)
            {
                Log.LogException(exception);
            }
            return null;
        }

        /// <summary>
        /// Needs Id, XPos and YPos; otherwise the node is ignored. Malformed numbers make
        /// XmlConvert throw out of Load. Width and Height are not read here. The position is
        /// assigned before the element is handed to Populate.
        /// </summary>
        private void LoadElement(ILayout layout, GraphicLayoutController controller, XmlNode elementNode)
        {
            XmlNode idNode = elementNode[s_idNodeName];
            XmlNode xPosNode = elementNode[s_xPosNodeName];
            XmlNode yPosNode = elementNode[s_yPosNodeName];

            if (idNode != null && xPosNode != null && yPosNode != null)
            {
                ulong id = XmlConvert.ToUInt64(idNode.InnerText);
                IElement element = layout.GetElement(id);

                if (element != null)
                {
                    GraphicalElement ge = controller.CreateGraphicalElementForLogicElement(element);
                    int xPos = XmlConvert.ToInt32(xPosNode.InnerText);
                    int yPos = XmlConvert.ToInt32(yPosNode.InnerText);

                    ge.Position = new Point(xPos, yPos);
                    controller.Populate(ge);
                }
            }
        }

        protected override string GetRootNodeName()
        {
            return s_rootNodeName;
        }

        /// <summary>
        /// Starts from a new document and clears the root's children and attributes, so the file
        /// ends up holding only the current elements. Failures are logged and rethrown with their
        /// original stack trace.
        /// </summary>
        public void Save(GraphicLayoutController controller)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                XmlNode root = ProvideRootNode(xmlDoc);

                root.RemoveAll();

                SaveGraphicalElements(controller.GraphicElements, root);

                xmlDoc.Save(GetFileName());
            }
            catch (Exception exception)
            {
                LSGLLogicInterfaces.LogicRegistry.Logger.LogException(exception);
                throw;
            }
        }

        /// <summary>
        /// Writes one GraphicalElements wrapper and one child per element; an item that is not a
        /// GraphicalElement throws InvalidCastException.
        /// </summary>
        private void SaveGraphicalElements(ICollection graphicalElements, XmlNode rootNode)
        {
            XmlDocument xmlDoc = rootNode.OwnerDocument;

            XmlNode elementNode = xmlDoc.CreateNode(XmlNodeType.Element, s_elementsNodeName, null);
            rootNode.AppendChild(elementNode);

            foreach (GraphicalElement element in graphicalElements)
            {
                SaveGraphicalElement(element, elementNode);
            }
        }

        /// <summary>
        /// Children are written as Id, XPos, YPos, Width, Height. LoadElement looks them up by
        /// name, so their order does not matter when reading.
        /// </summary>
        private void SaveGraphicalElement(GraphicalElement graphicElement, XmlNode parentNode)
        {
            XmlDocument xmlDoc = parentNode.OwnerDocument;

            XmlNode graphicalElementNode = xmlDoc.CreateNode(XmlNodeType.Element, s_elementNodeName, null);

            parentNode.AppendChild(graphicalElementNode);

            AppendIdAndPosition(graphicalElementNode, graphicElement.LogicElement.GetId(), graphicElement.Position);
            AppendSize(graphicalElementNode, graphicElement.Size);
        }

        /// <summary>
        /// Produces GraphicalLinks, then one GraphicalLink per link, holding an Id and a Route of
        /// RoutePoint nodes. This is the shape GetRoutePoints reads from a Route node.
        /// </summary>
        private void SaveGraphicalLinks(ICollection graphicalLinks, XmlNode rootNode)
        {
            XmlDocument xmlDoc = rootNode.OwnerDocument;

            XmlNode linkNode = xmlDoc.CreateNode(XmlNodeType.Element, s_linksNodeName, null);
            rootNode.AppendChild(linkNode);

            foreach (GraphicalLink link in graphicalLinks)
            {
                SaveGraphicalLink(link, linkNode);
            }
        }

        private void SaveGraphicalLink(GraphicalLink graphicLink, XmlNode parentNode)
        {
            XmlDocument xmlDoc = parentNode.OwnerDocument;

            XmlNode graphicalLinkNode = xmlDoc.CreateNode(XmlNodeType.Element, s_linkNodeName, null);

            parentNode.AppendChild(graphicalLinkNode);

            AppendId(graphicalLinkNode, graphicLink.LogicLink.GetId());

            SaveLinkRoute(graphicLink, graphicalLinkNode);
        }

        private void SaveLinkRoute(GraphicalLink graphicLink, XmlNode parentNode)
        {
            XmlDocument xmlDoc = parentNode.OwnerDocument;

            XmlNode linkRouteNode = xmlDoc.CreateNode(XmlNodeType.Element, s_linkRoute, null);

            parentNode.AppendChild(linkRouteNode);

            // Points are written in route order, which GetRoutePoints keeps when it reads them
            // back.
            foreach (Point point in graphicLink.Route)
            {
                SaveRoutePoint(point, linkRouteNode);
            }
        }

        private void SaveRoutePoint(Point point, XmlNode parentNode)
        {
            XmlDocument xmlDoc = parentNode.OwnerDocument;

            XmlNode routePointNode = xmlDoc.CreateNode(XmlNodeType.Element, s_routePoint, null);

            parentNode.AppendChild(routePointNode);

            AppendPosition(routePointNode, point);
        }

        private void AppendId(XmlNode parentNode, ulong id)
        {
            XmlNode idNode = parentNode.AppendChild(parentNode.OwnerDocument.CreateNode(XmlNodeType.Element, s_idNodeName, null));
            idNode.InnerText = id.ToString();
        }

        /// <summary>
        /// X and Y are written as separate child elements, matching the XPos and YPos lookups used
        /// when loading.
        /// </summary>
        private void AppendPosition(XmlNode parentNode, Point point)
        {
            XmlNode xPosNode = parentNode.AppendChild(parentNode.OwnerDocument.CreateNode(XmlNodeType.Element, s_xPosNodeName, null));
            xPosNode.InnerText = point.X.ToString();

            XmlNode yPosNode = parentNode.AppendChild(parentNode.OwnerDocument.CreateNode(XmlNodeType.Element, s_yPosNodeName, null));
            yPosNode.InnerText = point.Y.ToString();
        }

        /// <summary>
        /// Protected so that subclasses can append sizes in the same format.
        /// </summary>
        protected void AppendSize(XmlNode parentNode, Size size)
        {
            XmlNode widthNode = parentNode.AppendChild(parentNode.OwnerDocument.CreateNode(XmlNodeType.Element, s_widthNodeName, null));
            widthNode.InnerText = size.Width.ToString();

            XmlNode heightNode = parentNode.AppendChild(parentNode.OwnerDocument.CreateNode(XmlNodeType.Element, s_heightNodeName, null));
            heightNode.InnerText = size.Height.ToString();
        }

        protected void AppendIdAndPosition(XmlNode parentNode, ulong id, Point point)
        {
            AppendId(parentNode, id);
            AppendPosition(parentNode, point);
        }
    }
}
