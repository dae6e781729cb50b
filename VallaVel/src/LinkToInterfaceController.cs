/*
 * Converts the points of a logic layout into display texts and back, so that a text-based picker
 * can list, inspect and create links between points. MakeName and MakeNameFor build each text, and
 * FindFromString turns a text back into a point by searching every element of the layout that
 * holds the constructor's element. The link listing and the link target listing collect points
 * into a SortedList ordered by the nested Comparer, then copy the texts out in that order. Link
 * resolves both texts and hands the pair, in-point first, to a graphic layout controller.
 */
using System;

namespace VallaVel
{
    /// <summary>
    /// Lists and links the connection points of a logic element.
    /// </summary>
    public class LinkToInterfaceController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LinkToInterfaceController"/> class.
        /// </summary>
        /// <param name="element">Current element.</param>
        public LinkToInterfaceController(LSGLLogicInterfaces.IElement element)
        {
            // The element is stored without checks, and every later lookup starts from its layout,
            // so it must already belong to a layout.
            _element = element;
        }

        /// <summary>
        /// Gets description text
        /// </summary>
        public static string LinkToDescription
        {
            // Reads a localized string from this class's resources; ResourceManager.GetString
            // gives null if the key is absent for every culture in the fallback chain.
            get { return _resource.GetString("txtLinkToDescription"); }
        }

        /// <summary>
        /// Gets description text (LinkedWith)
        /// </summary>
        public static string LinkedWithDescription
        {
            // Read from the same resource manager as LinkToDescription, only with a different key.
            get { return _resource.GetString("txtLinkedWithDescription"); }
        }

        /// <summary>
        /// Gets a collection of all source points for the current element.
        /// </summary>
        /// <returns>all source points for the current element.</returns>
        public System.Collections.ICollection SourcePoints
        {
            get
            {
                // Unlike the other listings, this one is neither sorted nor de-duplicated: in
                // points come first, then out points, each in the order the element returns them.
                System.Collections.Specialized.StringCollection col = new System.Collections.Specialized.StringCollection();
                MakeNameFor(_element);
                foreach (LSGLLogicInterfaces.IInPoint point in _element.GetInPoints())
                {
                    // Each text comes from MakeName, so points of in or out elements all receive
                    // the same text and appear here once per point.
                    col.Add(MakeName(point));
                }
                foreach (LSGLLogicInterfaces.IOutPoint point in _element.GetOutPoints())
                {
                    col.Add(MakeName(point));
                }
                return col;
            }
        }

        /// <summary>
        /// Gets all points that are linked to <paramref name="sourcePoint"/>.
        /// </summary>
        /// <param name="sourcePoint">The source point.</param>
        /// <returns>Points that are linked to <paramref name="sourcePoint"/>.</returns>
        public System.Collections.ICollection LinkedToPointsFor(string sourcePoint)
        {
            // The comparer orders keys by element kind, so the returned texts come out grouped by
            // kind rather than in layout order.
            System.Collections.SortedList ret = new System.Collections.SortedList(new Comparer());
            // Throws ArgumentException when no point in the layout has this text.
            LSGLLogicInterfaces.IElementPoint point = FindFromString(sourcePoint);
            // Links are read from the layout of the found point's element, which can differ from
            // the layout of the constructor's element.
            System.Collections.ICollection links = point.GetElement().GetLayout().GetLinks();
            foreach (LSGLLogicInterfaces.ILink link in links)
            {
                LSGLLogicInterfaces.IElementPoint otherPoint = null;

                // The comparisons use == on interface types, which is reference identity, so a
                // link matches only when it holds this very point object.
                if (link.GetInPoint() == point)
                { otherPoint = link.GetOutPoint(); }
                else if (link.GetOutPoint() == point)
                { otherPoint = link.GetInPoint(); }

                // Links that do not touch the point leave otherPoint null and are skipped;
                // ContainsKey stops a point linked twice from being added twice.
                if (otherPoint != null && !ret.ContainsKey(otherPoint))
                {
                    ret.Add(otherPoint, MakeName(otherPoint));
                }
            }
            // SortedList.Values enumerates in key order, so the texts keep the comparer's
            // ordering.
            System.Collections.Specialized.StringCollection col = new System.Collections.Specialized.StringCollection();
            foreach (string s in ret.Values)
            {
                col.Add(s);
            }
            return col;
        }

        /// <summary>
        /// Gets all points that can be linked to <paramref name="sourcePoint"/>.
        /// </summary>
        /// <param name="sourcePoint">The source point.</param>
        /// <returns>Points that can be linked to <paramref name="sourcePoint"/>.</returns>
        public System.Collections.ICollection TargetPointsFor(string sourcePoint)
        {
            System.Collections.SortedList ret = new System.Collections.SortedList(new Comparer());
            LSGLLogicInterfaces.IElementPoint point = FindFromString(sourcePoint);
            // Every element of the layout is tried, including the source point's own element; only
            // the validation below decides which candidates remain.
            foreach (LSGLLogicInterfaces.IElement tElement in _element.GetLayout().GetElements())
            {
                // An in point can only pair with out points and the other way round; any point
                // that is not an in point is cast to an out point in the else branch.
                if (point is LSGLLogicInterfaces.IInPoint)
                {
                    foreach (LSGLLogicInterfaces.IOutPoint tPoint in tElement.GetOutPoints())
                    {
                        // The command is created only so that it can be validated; it is never
                        // executed here, so the layout does not change.
                        LSGLLogicInterfaces.IComand comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateAddLinkComand(tPoint, (LSGLLogicInterfaces.IInPoint)point);
                        // Only an Ok result admits the candidate; any other result drops it
                        // silently.
                        if (comand.Validate().Result == LSGLLogicInterfaces.ComandResult.ResultEnum.Ok)
                        {
                            if (!ret.ContainsKey(tPoint))
                            {
                                ret.Add(tPoint, MakeName(tPoint));
                            }
                        }
                    }
                }
                else
                {
                    foreach (LSGLLogicInterfaces.IInPoint tPoint in tElement.GetInPoints())
                    {
                        // The factory always takes the out point first and the in point second, so
                        // the arguments are swapped relative to the branch above.
                        LSGLLogicInterfaces.IComand comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateAddLinkComand((LSGLLogicInterfaces.IOutPoint)point, tPoint);
                        if (comand.Validate().Result == LSGLLogicInterfaces.ComandResult.ResultEnum.Ok)
                        {
                            if (!ret.ContainsKey(tPoint))
                            {
                                ret.Add(tPoint, MakeName(tPoint));
                            }
                        }
                    }
                }
            }
            // Copies the texts in the comparer's order, as LinkedToPointsFor does.
            System.Collections.Specialized.StringCollection col = new System.Collections.Specialized.StringCollection();
            foreach (string s in ret.Values)
            {
                col.Add(s);
            }
            return col;
        }

        /// <summary>
        /// Links the specified graphic controller.
        /// </summary>
        /// <param name="sourcePoint">The source point.</param>
        /// <param name="targetPoint">The target point.</param>
        /// <param name="graphicController">The graphic controller.</param>
        public void Link(string sourcePoint, string targetPoint, ApplicationController.GraphicLayoutController graphicController)
        {
            // Both lookups throw ArgumentException for a text that matches no point, before the
            // graphic controller is touched.
            LSGLLogicInterfaces.IElementPoint source = FindFromString(sourcePoint);
            LSGLLogicInterfaces.IElementPoint target = FindFromString(targetPoint);

            // The two texts may name the points in either order; AddGraphicalLink always takes the
            // in point first and the out point second.
            if (source is LSGLLogicInterfaces.IInPoint && target is LSGLLogicInterfaces.IOutPoint)
            {
                graphicController.AddGraphicalLink((LSGLLogicInterfaces.IInPoint)source, (LSGLLogicInterfaces.IOutPoint)target);
            }
            else if (source is LSGLLogicInterfaces.IOutPoint && target is LSGLLogicInterfaces.IInPoint)
            {
                // If both points are in points, or both are out points, neither branch runs and
                // the call does nothing.
                graphicController.AddGraphicalLink((LSGLLogicInterfaces.IInPoint)target, (LSGLLogicInterfaces.IOutPoint)source);
            }
        }

        /// <summary>
        /// Finds the point whose description text equals <paramref name="source"/>.
        /// </summary>
        /// <param name="source">The description text.</param>
        /// <returns>The matching point.</returns>
        protected LSGLLogicInterfaces.IElementPoint FindFromString(string source)
        {
            // Elements are searched in layout order, in points before out points within each
            // element, and the first point whose text matches is returned; points that share a
            // text therefore always resolve to the earliest of them.
            foreach (LSGLLogicInterfaces.IElement tElement in _element.GetLayout().GetElements())
            {
                foreach (LSGLLogicInterfaces.IInPoint tPoint in tElement.GetInPoints())
                {
                    if (MakeName(tPoint) == source)
                    {
                        return tPoint;
                    }
                }
                foreach (LSGLLogicInterfaces.IOutPoint tPoint in tElement.GetOutPoints())
                {
                    if (MakeName(tPoint) == source)
                    {
                        return tPoint;
                    }
                }
            }
            // Reached only after every point of every element has been compared without a match.
            throw new ArgumentException("there is no point for: " + source, "source");
        }

        /// <summary>
        /// Makes a description text.
        /// </summary>
        /// <param name="point">The description point.</param>
        /// <returns>The description text.</returns>
        protected string MakeName(LSGLLogicInterfaces.IElementPoint point)
        {
            // Every point text starts with the text of its element, so points on different
            // elements are told apart by that prefix.
            string str = MakeNameFor(point.GetElement());

            // The kind is looked up again from the template id; MakeNameFor does the same lookup
            // on its own.
            LogicTimeDefinitions.TemplateDefinitions.ElementTypes elementType = LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId(point.GetElement().TemplateId);
            switch (elementType)
            {
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput:
                    // In and out points carry only the element name, so every point of one in or
                    // out element gets the same text.
                    break;
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter:
                    // The point's localized name is appended after a dash; for an element text "3,
                    // Name [Type]" and a point name "P" the result is "3, Name [Type] - P".
                    str = string.Format("{0} - {1}", str, LogicTimeDefinitions.ParameterDefinitions.GetLocalizedPointName(point));
                    break;
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGate:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeValueComparer:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeTimer:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeWorksheet:
                    // Same format as the logic element case, here on the shorter element text,
                    // e.g. "3, Name - P".
                    str = string.Format("{0} - {1}", str, LogicTimeDefinitions.ParameterDefinitions.GetLocalizedPointName(point));
                    break;
                default:
                    // A kind not listed here yields an empty text, and the element prefix is
                    // discarded.
                    return "";
            }
            return str;
        }

        /// <summary>
        /// Makes the name for the specified element.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>Name of <paramref name="element"/>.</returns>
        static public string MakeNameFor(LSGLLogicInterfaces.IElement element)
        {
            // The text depends only on the element kind; the parameters and helpers read in each
            // case differ by kind.
            LogicTimeDefinitions.TemplateDefinitions.ElementTypes type = LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);

            switch (type)
            {
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput:
                    {
                        // In and out element names are the unabbreviated type, a space, the number found from
                        // the unique object number, a dash and the representational name of the
                        // communication type, e.g. "Type 12-Name".
                        string ret = MelriVel.CommunicationObjectController.GetTypeNotAbbreviated(element);
                        ret += " ";
                        long parentElementId = MelriVel.CommunicationObjectController.GetUniqueObjectNumber(element);
                        // The unique object number is cast from long to int before it is looked
                        // up, and the number found there is what appears in the text.
                        long number = MelriVel.CoreRepository.Instance.CommunicationObjects.GetNumberFromUniqueNumber((int)parentElementId);
                        ret += number.ToString();
                        ret += "-";
                        MelriVel.CommunicationObjectController.Type comType = MelriVel.CommunicationObjectController.GetType(element);
                        // The representational name of the communication type closes the text
                        // after the dash.
                        ret += MelriVel.CommunicationObjectController.MakeRepresentationalName(comType);
                        return ret;
                    }
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter:
                    {
                        // The number parameter's Value string is used as it is, without parsing.
                        string number = element.GetParameter(LogicTimeDefinitions.ParameterDefinitions.AllElementsNumberParameterName).Value;
                        string elementName = element.GetName();
                        string type2 = LogicTimeDefinitions.TemplateDefinitions.GetLocalizedNameOfGatterType(LogicTimeDefinitions.TemplateDefinitions.GetGatterTypeFromTemplateId(element.TemplateId));
                        // Builds "number, name [type]", e.g. "5, Name [Type]", with the localized
                        // type of the logic element in brackets.
                        return string.Format("{0}, {1} [{2}]", number, elementName, type2);
                    }
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGate:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeTimer:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeValueComparer:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeWorksheet:
                    {
                        string number = element.GetParameter(LogicTimeDefinitions.ParameterDefinitions.AllElementsNumberParameterName).Value;
                        string elementName = element.GetName();
                        // These kinds get "number, name" without a bracketed type, e.g. "5, Name".
                        return string.Format("{0}, {1}", number, elementName);
                    }
                default:
                    // Unlisted kinds get an empty text, which MakeName also returns for their
                    // points.
                    return "";
            }
        }

        /// <summary>
        /// The element whose points SourcePoints lists; its layout is the search space for
        /// FindFromString, TargetPointsFor and Link.
        /// </summary>
        private LSGLLogicInterfaces.IElement _element;
        /// <summary>
        /// ResourceManager(Type) uses the class's full name as the base name and looks in the
        /// class's assembly, so resources must be embedded under that name.
        /// </summary>
        private static System.Resources.ResourceManager _resource = new System.Resources.ResourceManager(typeof(LinkToInterfaceController));

        #region Comparer class
        /// <summary>
        /// Orders element points by the kind of their element.
        /// </summary>
        public class Comparer : System.Collections.IComparer
        {
            /// <summary>
            /// Compares the specified x.
            /// </summary>
            /// <param name="x">The x.</param>
            /// <param name="y">The y.</param>
            /// <returns></returns>
            public int Compare(object x, object y)
            {
                // Any argument that is not an element point skips every rule and ends at the final
                // return 0.
                if (x is LSGLLogicInterfaces.IElementPoint && y is LSGLLogicInterfaces.IElementPoint)
                {
                    // Only the same point counts as the same key, so two points whose hash codes
                    // happen to be equal stay separate keys.
                    if (x.Equals(y))
                    { return 0; }
                    else
                    {
                        // Both kinds come from the template id of the point's element, not from
                        // the point itself.
                        LogicTimeDefinitions.TemplateDefinitions.ElementTypes xType = LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId(((LSGLLogicInterfaces.IElementPoint)x).GetElement().TemplateId);
                        LogicTimeDefinitions.TemplateDefinitions.ElementTypes yType = LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId(((LSGLLogicInterfaces.IElementPoint)y).GetElement().TemplateId);

                        if (xType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter && yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter)
                        {
                            LogicTimeDefinitions.TemplateDefinitions.GatterTypes xGatter = LogicTimeDefinitions.TemplateDefinitions.GetGatterTypeFromTemplateId(((LSGLLogicInterfaces.IElementPoint)x).GetElement().TemplateId);
                            LogicTimeDefinitions.TemplateDefinitions.GatterTypes yGatter = LogicTimeDefinitions.TemplateDefinitions.GetGatterTypeFromTemplateId(((LSGLLogicInterfaces.IElementPoint)y).GetElement().TemplateId);
                            // Two points on logic elements of the same type are never equal here;
                            // x is put first.
                            if (xGatter == yGatter)
                            { return -1; }

                            // Among logic elements, AND comes first, OR follows AND, XOR goes after the
                            // others; gate types not named here fall through to the kind rules
                            // below.
                            if (xGatter == LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeAND)
                            { return -1; }
                            else if (xGatter == LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeOR)
                            {
                                // OR gives way only to AND; against every other logic element type
                                // it comes first.
                                if (yGatter == LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeAND)
                                { return 1; }
                                return -1;
                            }
                            else if (xGatter == LogicTimeDefinitions.TemplateDefinitions.GatterTypes.GatterTypeXOR)
                            { return 1; }
                        }
                        // Two different points of the same kind also never compare equal: x is put
                        // first.
                        if (xType == yType)
                        { return -1; }
                        // Across kinds the order is logic element, input, output, gate, worksheet,
                        // value comparer, then the remaining kinds.
                        if (xType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter)
                        { return -1; }
                        // Each block below gives way (returns 1) to the kinds listed in its
                        // condition and puts x first against anything else.
                        if (xType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput)
                        {
                            if (yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter)
                            { return 1; }
                            return -1;
                        }
                        if (xType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput)
                        {
                            if (yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput)
                            { return 1; }
                            return -1;
                        }
                        // A gate yields to logic elements, inputs and outputs.
                        if (xType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGate)
                        {
                            if (yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput
                                || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput)
                            { return 1; }
                            return -1;
                        }
                        // A worksheet also yields to gates.
                        if (xType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeWorksheet)
                        {
                            if (yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput
                                || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGate)
                            { return 1; }
                            return -1;
                        }
                        // A value comparer yields to all of the above, worksheets included.
                        if (xType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeValueComparer)
                        {
                            if (yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput
                                || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGate
                                || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeWorksheet)
                            { return 1; }
                            return -1;
                        }
                        // A bidirectional gate yields to everything named above and also to
                        // timers.
                        if (xType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate)
                        {
                            if (yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput
                                || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGate
                                || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeWorksheet || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeValueComparer
                                || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeTimer)
                            { return 1; }
                            return -1;
                        }
                        // A timer's list also contains bidirectional gates, so these two kinds
                        // each yield to the other.
                        if (xType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeTimer)
                        {
                            if (yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGatter || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput
                                || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGate
                                || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeValueComparer || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeWorksheet
                                || yType == LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate)
                            { return 1; }
                            return -1;
                        }
                    }
                }
                // Reached for non-points, and for kinds that match none of the blocks above, such
                // as the staircase light; 0 means the two keys count as the same.
                return 0;
            }
        }
        #endregion
    }
}
