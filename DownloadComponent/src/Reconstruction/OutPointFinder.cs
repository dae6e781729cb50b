/*
 * Finds the out point that drives a given link: the output connector of the layout element whose
 * parameter has an output pin on that link. It asks LinkInfos for every element sharing the link
 * and checks for each one whether the link is on one of its output pins. It then looks up that
 * parameter's IElement in the parameter-to-element table. The first match, in the order LinkInfos
 * lists elements, wins, and null means nothing found drives the link.
 */
using System.Collections;
using DownloadComponent.Parameter;
using LogicTimeDefinitions;
using LinkTypes=DownloadComponent.DownloadDefinitions.LinkTypes;
using ObjectTypes=DownloadComponent.DownloadDefinitions.ObjectTypes;
using LSGLLogicInterfaces;

namespace DownloadComponent.Reconstruction
{
    public class OutPointFinder
    {
        private readonly ILayout _layout;
        private readonly Hashtable _parameterToElementMapping;
        private readonly LinkInfos _linkInfos;

        public OutPointFinder(ILayout layout, Hashtable parameterToElementMapping, LinkInfos linkInfos)
        {
            _layout = layout;
            _parameterToElementMapping = parameterToElementMapping;
            _linkInfos = linkInfos;
        }

        /// <summary>
        /// An undefined pin gives a null link, then an empty element list, and so a null result.
        /// </summary>
        public IOutPoint FindFor(StandardIoParameter ioParameterInput)
        {
            return FindFor(_linkInfos.GetLinkInfoFor(ioParameterInput));
        }

        /// <summary>
        /// Looks up by a new LinkInfo built from the given type and index.
        /// </summary>
        public IOutPoint FindFor(LinkTypes linkType, int linkIndex)
        {
            return FindFor(new LinkInfo(linkType, linkIndex));
        }

        private IOutPoint FindFor(LinkInfo linkInfo)
        {
            ArrayList elementsLinkedToThis = _linkInfos.GetElementsLinkedToThis(linkInfo);

            // An element that shares the link only through an input pin yields null, and the loop
            // goes on. LogicalElementInputParameter entries match no branch.
            foreach (object value in elementsLinkedToThis)
            {
                IOutPoint outPoint = null;

                if (value is ValueComparatorParameter)
                {
                    outPoint = FindOutPointOfValueComparer(linkInfo, value as ValueComparatorParameter);
                }
                else if (value is TimerParameter)
                {
                    outPoint = FindOutPointOfTimer(linkInfo, value as TimerParameter);
                }
                else if (value is GateParameter)
                {
                    outPoint = FindOutPointOfGate(linkInfo, value as GateParameter);
                }
                else if (value is ExternalInOutParameter)
                {
                    outPoint = FindOutPointOfExternalIn(linkInfo, value as ExternalInOutParameter);
                }
                else if (value is LogicalElementParameter)
                {
                    outPoint = FindOutPointOfLogicalElement(linkInfo, value as LogicalElementParameter);
                }

                if (outPoint != null)
                {
                    return outPoint;
                }
            }

            return null;
        }

        /// <summary>
        /// A logic element drives the link only when the link is its output pin. The mapping must
        /// hold an element for this parameter.
        /// </summary>
        private IOutPoint FindOutPointOfLogicalElement(LinkInfo linkInfo, LogicalElementParameter logicalElementParameter)
        {
            IElement element = _parameterToElementMapping[logicalElementParameter] as IElement;
            if (IsLinkFor(linkInfo, _linkInfos.GetLinkInfoFor(logicalElementParameter.Output)))
            {
                return element.GetOutPoint(TemplateDefinitions.GatterOutPointName);
            }
            return null;
        }

        /// <summary>
        /// Only in/outs of type Input or InOut yield an out point, and only for the object link
        /// with the in/out's ElementIndex.
        /// </summary>
        private IOutPoint FindOutPointOfExternalIn(LinkInfo linkInfo, ExternalInOutParameter externalInOutParameter)
        {
            IElement element = _parameterToElementMapping[externalInOutParameter] as IElement;
            if (externalInOutParameter.ObjectType == ObjectTypes.Input ||
                externalInOutParameter.ObjectType == ObjectTypes.InOut)
            {
                if (linkInfo.LinkType == LinkTypes.Object && linkInfo.LinkIndex == externalInOutParameter.ElementIndex)
                {
                    return element.GetOutPoint(TemplateDefinitions.ExternalInputOutPointName);
                }
            }
            return null;
        }

        /// <summary>
        /// The gate's right side is used as its output, so a gate reached through its left side or
        /// control pin yields null.
        /// </summary>
        private IOutPoint FindOutPointOfGate(LinkInfo linkInfo, GateParameter gateParameter)
        {
            IElement element = _parameterToElementMapping[gateParameter] as IElement;
            if (IsLinkFor(linkInfo, _linkInfos.GetLinkInfoFor(gateParameter.RightSide)))
            {
                return element.GetOutPoint(TemplateDefinitions.GateOutPointName);
            }
            return null;
        }


        /// <summary>
        /// A staircase-light timer yields no out point, even when the link is on its output.
        /// </summary>
        private IOutPoint FindOutPointOfTimer(LinkInfo linkInfo, TimerParameter timerParameter)
        {
            IElement element = _parameterToElementMapping[timerParameter] as IElement;
            if (!timerParameter.IsStaircaseLight &&
                IsLinkFor(linkInfo, _linkInfos.GetLinkInfoFor(timerParameter.Output)))
            {
                return element.GetOutPoint(TemplateDefinitions.TimerOutPointName);
            }
            return null;
        }

        /// <summary>
        /// Output is checked before overflow, and each has its own out point name.
        /// </summary>
        private IOutPoint FindOutPointOfValueComparer(LinkInfo linkInfo, ValueComparatorParameter comparatorParameter)
        {
            IElement element = _parameterToElementMapping[comparatorParameter] as IElement;
            if (IsLinkFor(linkInfo, _linkInfos.GetLinkInfoFor(comparatorParameter.Output)))
            {
                return element.GetOutPoint(TemplateDefinitions.ValueComparerOutName);
            }
            if (IsLinkFor(linkInfo, _linkInfos.GetLinkInfoFor(comparatorParameter.Overflow)))
            {
                return element.GetOutPoint(TemplateDefinitions.ValueComparerOverflowOutName);
            }
            return null;
        }

        /// <summary>
        /// Matches by link type and index, not by instance. A null outputInfo, from an undefined
        /// pin, never matches. info is non-null here because a null link produces no elements to
        /// check.
        /// </summary>
        private bool IsLinkFor(LinkInfo info, LinkInfo outputInfo)
        {
            if (outputInfo != null && info.LinkType == outputInfo.LinkType && info.LinkIndex == outputInfo.LinkIndex)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as the StandardIoParameter overload, for pins with a negation flag.
        /// </summary>
        public IOutPoint FindFor(StandardIoWithNegationParameter ioParameterInput)
        {
            return FindFor(_linkInfos.GetLinkInfoFor(ioParameterInput));
        }
    }
}
