/*
 * Builds one shared LinkInfo for each link used by the pins of the downloaded gates, timers, logic
 * elements, logic element inputs, value comparators and external in/outs, and works out the data
 * type each link carries. The constructor first registers links with the types each pin kind
 * implies. Object links are typed from the CO table's communication length, timer, logic and gate
 * control pins get 1 bit, and comparator value pins get the comparator's type. It then spreads
 * types outward from every defined 8, 16 or 32 bit comparator, crossing gates from side to side,
 * and handles each element it reaches only once per pass. Other classes use GetLinkInfoFor and
 * GetElementsLinkedToThis to find which elements share a link, and ResolvedThisLink reruns the
 * spreading from one link.
 */
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using DownloadComponent.Parameter;
using GateParameter=DownloadComponent.Parameter.GateParameter;
using LogicalElementParameter=DownloadComponent.Parameter.LogicalElementParameter;
using ValueComparatorParameter=DownloadComponent.Parameter.ValueComparatorParameter;
using StandardIoParameter=DownloadComponent.Parameter.StandardIoParameter;
using StandardIoWithNegationParameter=DownloadComponent.Parameter.StandardIoWithNegationParameter;
using MelriVel;
using TimerParameter=DownloadComponent.Parameter.TimerParameter;
using Type=MelriVel.CommunicationObjectController.Type;
using Subtype=MelriVel.CommunicationObjectController.Subtype;

namespace DownloadComponent.Reconstruction
{
    public class LinkInfos : IEnumerable
    {
        /// <summary>
        /// The parameter lists are kept by reference, not copied, so later lookups see whatever the
        /// caller's lists hold at that time.
        /// </summary>
        private readonly ArrayList _externalInOuts;
        private readonly ArrayList _gates;
        private readonly ArrayList _logicElementInputs;
        private readonly ArrayList _logicElements;
        private readonly ArrayList _timers;
        private readonly ArrayList _valueComparators;

        /// <summary>
        /// Key and value are the same LinkInfo instance. The comparer decides when two LinkInfos
        /// name the same link, which lets a fresh LinkInfo(type, index) serve as a lookup key.
        /// </summary>
        private SortedList _linkInfos = new SortedList(new LinkInfo.LinkInfoComparer());

        public LinkInfos(CoTable coTable, ArrayList externalInOuts, ArrayList gates, ArrayList logicElementInputs, ArrayList logicElements, ArrayList timers, ArrayList valueComparators)
        {
            _externalInOuts = externalInOuts;
            _gates = gates;
            _logicElementInputs = logicElementInputs;
            _logicElements = logicElements;
            _timers = timers;
            _valueComparators = valueComparators;

            // External in/outs go first because AddFromExternalInOuts stores with SortedList.Add,
            // which throws ArgumentException on an existing key. Their object links then already
            // carry the CO-derived type when the other Add methods reach the same key, and those
            // methods only call SetType while TypeAlreadySet is false.
            AddFromExternalInOuts(coTable);
            AddFromGates();
            AddFromTimers();
            AddFromLogicElements();
            AddFromLogicElementInputs();
            AddFromValueComparators();

            // Spreading runs after all links are registered, because GetLinkInfoFor returns null
            // for an unregistered key and such a pin would simply be skipped.
            FollowUpLinks();

            CollectNotFullyTypedInAndOuts();
        }

        /// <summary>
        /// Object links are keyed by the in/out's element index. Returns null when no entry exists,
        /// because the non-generic SortedList indexer returns null for a missing key.
        /// </summary>
        public LinkInfo GetLinkInfoForExternalInOut(int index)
        {
            return _linkInfos[new LinkInfo(DownloadDefinitions.LinkTypes.Object, index)] as LinkInfo;
        }

        /// <summary>
        /// Returns, in the list's sorted order, the object links whose type is still incomplete.
        /// Links of any other link type are never included, and the list is empty when every object
        /// link is fully typed.
        /// </summary>
        public ArrayList CollectNotFullyTypedInAndOuts()
        {
            ArrayList notComplete = new ArrayList();
            foreach (LinkInfo linkInfo in _linkInfos.Values)
            {
                if (linkInfo.LinkType == DownloadDefinitions.LinkTypes.Object &&
                    linkInfo.IsFullyTyped == false)
                {
                    notComplete.Add(linkInfo);
                }
            }
            return notComplete;
        }

        /// <summary>
        /// Propagation starts only from defined comparators of the 8, 16 or 32 bit
        /// object types. One visited set is shared across all of them, so an element reached from
        /// one comparator is not walked again from another.
        /// </summary>
        private void FollowUpLinks()
        {
            AlreadyFollowedElementCollection alreadyFollowedElementCollection =
                new AlreadyFollowedElementCollection();
            foreach (ValueComparatorParameter valueComparatorParameter in _valueComparators)
            {
                if (valueComparatorParameter.IsDefined)
                {
                    if (valueComparatorParameter.ObjectType == Type._8Bit ||
                        valueComparatorParameter.ObjectType == Type._16Bit ||
                        valueComparatorParameter.ObjectType == Type._32Bit)
                    {
                        // GetLinkInfoFor gives null for an undefined pin. FollowLinks then finds
                        // no elements and does nothing.
                        LinkInfo input1LinkInfo = GetLinkInfoFor(valueComparatorParameter.Input1);
                        FollowLinks(alreadyFollowedElementCollection, input1LinkInfo);

                        LinkInfo input2LinkInfo = GetLinkInfoFor(valueComparatorParameter.Input2);
                        FollowLinks(alreadyFollowedElementCollection, input2LinkInfo);

                        LinkInfo outputLinkInfo = GetLinkInfoFor(valueComparatorParameter.Output);
                        FollowLinks(alreadyFollowedElementCollection, outputLinkInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Reruns spreading from a single link with a fresh visited set, so elements already
        /// visited in the constructor's pass are walked again.
        /// </summary>
        public void ResolvedThisLink(LinkInfo linkInfo)
        {
            AlreadyFollowedElementCollection alreadyFollowedElementCollection =
                new AlreadyFollowedElementCollection();
            FollowLinks(alreadyFollowedElementCollection, linkInfo);
        }

        /// <summary>
        /// Hands every element sharing this link to the per-element overload. The gate and
        /// comparator handlers call back here with their other pins' links, which is how a type
        /// travels across several elements.
        /// </summary>
        private void FollowLinks(AlreadyFollowedElementCollection alreadyFollowed, LinkInfo linkInfo)
        {
            ArrayList elementsLinkedToThis = GetElementsLinkedToThis(linkInfo);

            foreach (object element in elementsLinkedToThis)
            {
                FollowLinks(linkInfo, element, alreadyFollowed);
            }
        }

        /// <summary>
        /// The visited set holds elements, not links. An element is handled only through the first
        /// link by which it is reached in a pass, and this also ends walks that would loop through
        /// gates and comparators.
        /// </summary>
        private void FollowLinks(LinkInfo linkInfo, object element, AlreadyFollowedElementCollection alreadyFollowed)
        {
            if (alreadyFollowed.FollowedThis(element) == false)
            {
                alreadyFollowed.Add(element);

                // Only gates and comparators pass a type on. Timers and logic element inputs just
                // default the link to 1 bit, while external in/outs and LogicalElementParameter
                // entries match no action and are only marked visited.
                if (element is GateParameter)
                {
                    FollowGateLinks(alreadyFollowed, element as GateParameter, linkInfo);
                }
                else if (element is ExternalInOutParameter)
                {
                }
                else if (element is TimerParameter)
                {
                    if (linkInfo.IsFullyTyped == false)
                    {
                        // A timer pin carries a boolean, so an incompletely typed link reaching a
                        // timer defaults to 1 bit.
                        linkInfo.SetType(Type._1Bit);
                    }
                }
                else if (element is LogicalElementInputParameter)
                {
                    if (linkInfo.IsFullyTyped == false)
                    {
                        linkInfo.SetType(Type._1Bit);
                    }
                }
                else if (element is ValueComparatorParameter)
                {
                    FollowValueComparerLinks(alreadyFollowed, element as ValueComparatorParameter, linkInfo);
                }
            }
        }

        /// <summary>
        /// Called with the link through which the comparator was reached. Any pin other than
        /// overflow takes the comparator's ObjectType, and its ObjectSubType where the type has
        /// subtypes, but only where nothing is set yet.
        /// </summary>
        private void FollowValueComparerLinks(AlreadyFollowedElementCollection alreadyFollowed,
                                              ValueComparatorParameter valueComparer, LinkInfo linkInfo)
        {
            // Any of these is null when its pin is undefined. Null never equals linkInfo, and
            // FollowLinks ignores null.
            LinkInfo input1LinkInfo = GetLinkInfoFor(valueComparer.Input1);
            LinkInfo input2LinkInfo = GetLinkInfoFor(valueComparer.Input2);
            LinkInfo outputLinkInfo = GetLinkInfoFor(valueComparer.Output);
            LinkInfo overflowLinkInfo = GetLinkInfoFor(valueComparer.Overflow);

            // The overflow pin is always boolean and does not share the comparator's value type.
            // It gets 1 bit and does not propagate further.
            if (linkInfo == overflowLinkInfo)
            {
                if (linkInfo.IsFullyTyped == false)
                {
                    linkInfo.SetType(Type._1Bit);
                }
            }
            else
            {
                if (linkInfo.TypeAlreadySet == false)
                {
                    linkInfo.SetType(valueComparer.ObjectType);
                }

                // AddFromValueComparators registers the output link with a type but no subtype, so
                // this is where an output link can first receive the comparator's subtype.
                if (linkInfo.IsTypeWithSubtype)
                {
                    if (linkInfo.SubTypeAlreadySet == false)
                    {
                        linkInfo.SetSubType(valueComparer.ObjectSubType);
                    }
                }

                // The comparator is already in the visited set, so these walks reach only the
                // other elements on its three value pins. The overflow link is never walked from
                // here.
                FollowLinks(alreadyFollowed, input1LinkInfo);
                FollowLinks(alreadyFollowed, input2LinkInfo);
                FollowLinks(alreadyFollowed, outputLinkInfo);
            }
        }

        /// <summary>
        /// GetGatesLinkedToThis only returns gates whose control, left or right link is linkInfo,
        /// so linkInfo is one of those three. A control link defaults to 1 bit; through a side, the
        /// type is shared between both sides and the walk continues on both.
        /// </summary>
        private void FollowGateLinks(AlreadyFollowedElementCollection alreadyFollowed, GateParameter gate,
                                     LinkInfo linkInfo)
        {
            LinkInfo controlInLinkInfo = GetLinkInfoFor(gate.ControlIn);
            LinkInfo leftSideLinkInfo = GetLinkInfoFor(gate.LeftSide);
            LinkInfo rightSideLinkInfo = GetLinkInfoFor(gate.RightSide);

            if (linkInfo == controlInLinkInfo)
            {
                if (linkInfo.IsFullyTyped == false)
                {
                    linkInfo.SetType(Type._1Bit);
                }
            }
            else
            {
                // First the incoming link takes any missing type from either side, then both sides
                // take it from the incoming link; since linkInfo is one of the sides, one call in
                // each pair copies a link onto itself. Example: reached via an untyped left link L
                // while the right link R is 16 bit: the first call makes L 16 bit, and the copy
                // back to R adds nothing R lacks.
                AdaptTypeFromOtherLinkType(rightSideLinkInfo, linkInfo);
                AdaptTypeFromOtherLinkType(leftSideLinkInfo, linkInfo);

                AdaptTypeFromOtherLinkType(linkInfo, rightSideLinkInfo);
                AdaptTypeFromOtherLinkType(linkInfo, leftSideLinkInfo);

                FollowLinks(alreadyFollowed, leftSideLinkInfo);
                FollowLinks(alreadyFollowed, rightSideLinkInfo);
            }
        }

        /// <summary>
        /// Lists every element with a pin on this link, in this order: gates, timers, logic
        /// elements (outputs, then inputs), value comparators, external in/outs. OutPointFinder
        /// takes the first match in this order. Pins are compared with == against the LinkInfo
        /// returned by GetLinkInfoFor, and a null link gives an empty list.
        /// </summary>
        public ArrayList GetElementsLinkedToThis(LinkInfo linkInfo)
        {
            ArrayList result = new ArrayList();

            if (linkInfo != null)
            {
                result.AddRange(GetGatesLinkedToThis(linkInfo));
                result.AddRange(GetTimersLinkedToThis(linkInfo));
                result.AddRange(GetLogicElementsLinkedToThis(linkInfo));
                result.AddRange(GetValueComparatorsLinkedToThis(linkInfo));
                result.AddRange(GetExternalInOutsLinkedToThis(linkInfo));
            }

            return result;
        }

        /// <summary>
        /// Only object links can belong to an external in/out. A defined in/out matches when its
        /// ElementIndex equals the link index, so no GetLinkInfoFor lookup is needed.
        /// </summary>
        private ArrayList GetExternalInOutsLinkedToThis(LinkInfo linkedTo)
        {
            ArrayList result = new ArrayList();

            if (linkedTo != null)
            {
                if (linkedTo.LinkType == DownloadDefinitions.LinkTypes.Object)
                {
                    foreach (ExternalInOutParameter externalInOutParameter in _externalInOuts)
                    {
                        if (externalInOutParameter.IsDefined &&
                            externalInOutParameter.ElementIndex == linkedTo.LinkIndex)
                        {
                            result.Add(externalInOutParameter);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A defined comparator matches through any of its four pins, overflow included.
        /// </summary>
        private ArrayList GetValueComparatorsLinkedToThis(LinkInfo linkedTo)
        {
            ArrayList result = new ArrayList();

            foreach (ValueComparatorParameter valueComparatorParameter in _valueComparators)
            {
                if (valueComparatorParameter.IsDefined)
                {
                    LinkInfo linkInfo1 = GetLinkInfoFor(valueComparatorParameter.Input1);
                    LinkInfo linkInfo2 = GetLinkInfoFor(valueComparatorParameter.Input2);
                    LinkInfo output = GetLinkInfoFor(valueComparatorParameter.Output);
                    LinkInfo overflow = GetLinkInfoFor(valueComparatorParameter.Overflow);

                    if (linkInfo1 == linkedTo || output == linkedTo || linkInfo2 == linkedTo ||
                        overflow == linkedTo)
                    {
                        result.Add(valueComparatorParameter);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Logic elements match only through their output. Their inputs are separate
        /// LogicalElementInputParameter entries, matched through their pin alone; an undefined pin
        /// yields null and never matches.
        /// </summary>
        private ArrayList GetLogicElementsLinkedToThis(LinkInfo linkedTo)
        {
            ArrayList result = new ArrayList();

            foreach (LogicalElementParameter logicalElementParameter in _logicElements)
            {
                if (logicalElementParameter.IsDefined)
                {
                    LinkInfo linkInfo = GetLinkInfoFor(logicalElementParameter.Output);
                    if (linkInfo == linkedTo)
                    {
                        result.Add(logicalElementParameter);
                    }
                }
            }

            foreach (LogicalElementInputParameter logicalElementInputParameter in _logicElementInputs)
            {
                LinkInfo linkInfo = GetLinkInfoFor(logicalElementInputParameter.Input);
                if (linkInfo == linkedTo)
                {
                    result.Add(logicalElementInputParameter);
                }
            }

            return result;
        }

        /// <summary>
        /// A defined timer matches through its input or its output pin.
        /// </summary>
        private ArrayList GetTimersLinkedToThis(LinkInfo linkedTo)
        {
            ArrayList result = new ArrayList();

            foreach (TimerParameter timerParameter in _timers)
            {
                if (timerParameter.IsDefined)
                {
                    LinkInfo inputLink = GetLinkInfoFor(timerParameter.Input);
                    LinkInfo outputLink = GetLinkInfoFor(timerParameter.Output);

                    if (inputLink == linkedTo || outputLink == linkedTo)
                    {
                        result.Add(timerParameter);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A defined gate matches through its control, left or right pin.
        /// </summary>
        private ArrayList GetGatesLinkedToThis(LinkInfo linkedTo)
        {
            ArrayList result = new ArrayList();

            foreach (GateParameter gateParameter in _gates)
            {
                if (gateParameter.IsDefined)
                {
                    LinkInfo controlIn = GetLinkInfoFor(gateParameter.ControlIn);
                    LinkInfo left = GetLinkInfoFor(gateParameter.LeftSide);
                    LinkInfo right = GetLinkInfoFor(gateParameter.RightSide);

                    if (controlIn == linkedTo || left == linkedTo || right == linkedTo)
                    {
                        result.Add(gateParameter);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the one LinkInfo shared by every pin on the same link. Returns null when the pin
        /// is undefined or when no link was registered under its type and index.
        /// </summary>
        public LinkInfo GetLinkInfoFor(StandardIoParameter ioPramater)
        {
            if (ioPramater.IsDefined)
            {
                return GetLinkInfoFor(ioPramater.LinkType, ioPramater.LinkIndex);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same lookup for pins with a negation flag. The flag plays no part in the key.
        /// </summary>
        public LinkInfo GetLinkInfoFor(StandardIoWithNegationParameter ioPramater)
        {
            if (ioPramater.IsDefined)
            {
                return GetLinkInfoFor(ioPramater.LinkType, ioPramater.LinkIndex);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The new LinkInfo is only a search key. The stored instance is returned, so callers get
        /// the object shared by all pins on that link.
        /// </summary>
        private LinkInfo GetLinkInfoFor(DownloadDefinitions.LinkTypes type, int index)
        {
            return _linkInfos[new LinkInfo(type, index)] as LinkInfo;
        }

        /// <summary>
        /// Object link for an in/out's ElementIndex, or null when that in/out was not registered.
        /// </summary>
        private LinkInfo GetLinkInfoForExternalInOut(ExternalInOutParameter inOut)
        {
            LinkInfo searchedLinkInfo = new LinkInfo(DownloadDefinitions.LinkTypes.Object, (int)inOut.ElementIndex);
            return _linkInfos[searchedLinkInfo] as LinkInfo;
        }

        /// <summary>
        /// Either argument may be null, for an undefined pin, and then nothing happens.
        /// </summary>
        private void AdaptTypeFromOtherLinkType(LinkInfo sourceLink, LinkInfo targetLink)
        {
            if (sourceLink != null && targetLink != null)
            {
                // Nothing is copied from a _none source, and a fully typed target is left
                // alone. Type and subtype are filled separately, so a target that has its type but
                // no subtype can still receive the subtype.
                if (targetLink.IsFullyTyped == false && sourceLink.Type != Type._none)
                {
                    if (targetLink.TypeAlreadySet == false)
                    {
                        targetLink.SetType(sourceLink.Type);
                    }

                    if (sourceLink.IsTypeWithSubtype && (sourceLink.Subtype != Subtype.none) &&
                        targetLink.SubTypeAlreadySet == false)
                    {
                        targetLink.SetSubType(sourceLink.Subtype);
                    }
                }
            }
        }

        /// <summary>
        /// The two inputs take the comparator's ObjectType and ObjectSubType, and the output takes
        /// only the type. Overflow always gets 1 bit. The helpers set a value only while
        /// TypeAlreadySet or SubTypeAlreadySet is false.
        /// </summary>
        private void AddFromValueComparators()
        {
            foreach (
                ValueComparatorParameter valueComparatorParameter in
                    _valueComparators)
            {
                if (valueComparatorParameter.IsDefined)
                {
                    Type objType = valueComparatorParameter.ObjectType;
                    Subtype subType = valueComparatorParameter.ObjectSubType;

                    StandardIoParameter input1LinkInfo = valueComparatorParameter.Input1;
                    if (input1LinkInfo.IsDefined)
                    {
                        OnDemandAddLinkInfoAndSetType(input1LinkInfo, objType, subType);
                    }

                    StandardIoParameter input2LinkInfo = valueComparatorParameter.Input2;
                    if (input2LinkInfo.IsDefined)
                    {
                        OnDemandAddLinkInfoAndSetType(input2LinkInfo, objType, subType);
                    }

                    StandardIoParameter outputLinkInfo = valueComparatorParameter.Output;
                    if (outputLinkInfo.IsDefined)
                    {
                        OnDemandAddLinkInfoAndSetType(outputLinkInfo, objType);
                    }


                    StandardIoParameter overflowLinkInfo = valueComparatorParameter.Overflow;
                    if (overflowLinkInfo.IsDefined)
                    {
                        OnDemandAddLinkInfoAndSetType(overflowLinkInfo, Type._1Bit);
                    }
                }
            }
        }

        /// <summary>
        /// Registers an input's link as 1 bit only when its owning element, found at
        /// LogicElementIndex in _logicElements, is defined. Indexes outside 0 to MaxLogicalElements
        /// - 1 are skipped, and _logicElements must be long enough for every index in that range.
        /// </summary>
        private void AddFromLogicElementInputs()
        {
            foreach (LogicalElementInputParameter logicElementInput in _logicElementInputs)
            {
                if (logicElementInput.LogicElementIndex >= 0 &&
                    logicElementInput.LogicElementIndex < DownloadDefinitions.MaxLogicalElements)
                {
                    LogicalElementParameter parameter =
                        _logicElements[logicElementInput.LogicElementIndex] as LogicalElementParameter;

                    if (parameter.IsDefined)
                    {
                        StandardIoParameter input = logicElementInput.Input;
                        OnDemandAddLinkInfoAndSetType(input, Type._1Bit);
                    }
                }
            }
        }

        /// <summary>
        /// Each defined output of a defined logic element is registered as a 1 bit link.
        /// </summary>
        private void AddFromLogicElements()
        {
            foreach (LogicalElementParameter logicElementParameter in _logicElements)
            {
                if (logicElementParameter.IsDefined)
                {
                    StandardIoWithNegationParameter output = logicElementParameter.Output;
                    if (output.IsDefined)
                    {
                        OnDemandAddLinkInfoAndSetType(output, Type._1Bit);
                    }
                }
            }
        }

        /// <summary>
        /// Both pins of a defined timer are registered as 1 bit links.
        /// </summary>
        private void AddFromTimers()
        {
            foreach (TimerParameter timer in _timers)
            {
                if (timer.IsDefined)
                {
                    StandardIoParameter inputIO = timer.Input;
                    if (inputIO.IsDefined)
                    {
                        OnDemandAddLinkInfoAndSetType(inputIO, Type._1Bit);
                    }

                    StandardIoWithNegationParameter outputIO = timer.Output;
                    if (outputIO.IsDefined)
                    {
                        OnDemandAddLinkInfoAndSetType(outputIO, Type._1Bit);
                    }
                }
            }
        }

        /// <summary>
        /// The control pin gets 1 bit. The two sides are registered without a type and then
        /// exchange the type either already has, in both directions. Example: left on object link
        /// 5, typed 8 bit from the CO table, and a new untyped right link: the right link becomes 8
        /// bit. Types known only from comparators reach gates later, through FollowUpLinks.
        /// </summary>
        private void AddFromGates()
        {
            foreach (GateParameter gate in _gates)
            {
                if (gate.IsDefined)
                {
                    StandardIoWithNegationParameter controlIO = gate.ControlIn;
                    if (controlIO.IsDefined)
                    {
                        OnDemandAddLinkInfoAndSetType(controlIO, Type._1Bit);
                    }

                    StandardIoParameter leftIO = gate.LeftSide;
                    LinkInfo leftLinkInfo = null;
                    if (leftIO.IsDefined)
                    {
                        leftLinkInfo = OnDemandAddLinkInfoAndSetType(leftIO);
                    }

                    StandardIoWithNegationParameter rightIO = gate.RightSide;
                    LinkInfo rightLinkInfo = null;
                    if (rightIO.IsDefined)
                    {
                        rightLinkInfo = OnDemandAddLinkInfoAndSetType(rightIO);
                    }

                    AdaptTypeFromOtherLinkType(leftLinkInfo, rightLinkInfo);
                    AdaptTypeFromOtherLinkType(rightLinkInfo, leftLinkInfo);
                }
            }
        }

        /// <summary>
        /// These pin overloads only unpack the pin's link type and index. Pins with or without a
        /// negation flag produce the same key.
        /// </summary>
        private LinkInfo OnDemandAddLinkInfoAndSetType(
            StandardIoWithNegationParameter standardIoWithNegationParameter, Type wellKnownType)
        {
            return OnDemandAddLinkInfoAndSetType(standardIoWithNegationParameter.LinkType,
                                                 standardIoWithNegationParameter.LinkIndex, wellKnownType);
        }

        private LinkInfo OnDemandAddLinkInfoAndSetType(
            StandardIoWithNegationParameter standardIoWithNegationParameter)
        {
            return OnDemandAddLinkInfoAndSetType(standardIoWithNegationParameter.LinkType,
                                                 standardIoWithNegationParameter.LinkIndex);
        }

        private LinkInfo OnDemandAddLinkInfoAndSetType(StandardIoParameter standardIoParameter, Type wellKnownType)
        {
            return OnDemandAddLinkInfoAndSetType(standardIoParameter.LinkType, standardIoParameter.LinkIndex,
                                                 wellKnownType);
        }

        private LinkInfo OnDemandAddLinkInfoAndSetType(StandardIoParameter standardIoParameter, Type wellKnownType,
                                                       Subtype wellKnownSubtype)
        {
            return OnDemandAddLinkInfoAndSetType(standardIoParameter.LinkType, standardIoParameter.LinkIndex,
                                                 wellKnownType, wellKnownSubtype);
        }

        private LinkInfo OnDemandAddLinkInfoAndSetType(StandardIoParameter standardIoParameter)
        {
            return OnDemandAddLinkInfoAndSetType(standardIoParameter.LinkType, standardIoParameter.LinkIndex);
        }

        /// <summary>
        /// Sets the type only while the link has none. Passing Type._none just registers or fetches
        /// the link.
        /// </summary>
        private LinkInfo OnDemandAddLinkInfoAndSetType(DownloadDefinitions.LinkTypes linkType, int linkIndex,
                                                       Type wellKnownType)
        {
            LinkInfo result = OnDemandAddLinkInfoAndSetType(linkType, linkIndex);
            if (result.TypeAlreadySet == false)
            {
                if (wellKnownType != Type._none)
                {
                    result.SetType(wellKnownType);
                }
            }
            return result;
        }

        /// <summary>
        /// Type first, then subtype under the same rule, where Subtype.none means that no subtype
        /// is supplied.
        /// </summary>
        private LinkInfo OnDemandAddLinkInfoAndSetType(DownloadDefinitions.LinkTypes linkType, int linkIndex,
                                                       Type wellKnownType, Subtype wellKnownSubType)
        {
            LinkInfo result = OnDemandAddLinkInfoAndSetType(linkType, linkIndex, wellKnownType);
            if (result.SubTypeAlreadySet == false)
            {
                if (wellKnownSubType != Subtype.none)
                {
                    result.SetSubType(wellKnownSubType);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the stored LinkInfo for this key, creating and storing it on first use. Every
        /// pin on the same link therefore shares one instance, and a type set through one pin is
        /// seen through all of them.
        /// </summary>
        private LinkInfo OnDemandAddLinkInfoAndSetType(DownloadDefinitions.LinkTypes linkType, int linkIndex)
        {
            LinkInfo linkInfo = new LinkInfo(linkType, linkIndex);
            if (_linkInfos.ContainsKey(linkInfo) == false)
            {
                _linkInfos.Add(linkInfo, linkInfo);
            }
            else
            {
                linkInfo = _linkInfos[linkInfo] as LinkInfo;
            }
            return linkInfo;
        }

        /// <summary>
        /// Registers one object link for each in/out whose ObjectType is not Undefined. It is typed
        /// from the communication length of the coTable entry at the in/out's ElementIndex, so
        /// coTable needs an entry for each such index.
        /// </summary>
        private void AddFromExternalInOuts(CoTable coTable)
        {
            foreach (ExternalInOutParameter externalInOutParameter in _externalInOuts)
            {
                if (externalInOutParameter.ObjectType != DownloadDefinitions.ObjectTypes.Undefined)
                {
                    LinkInfo linkInfo = new LinkInfo(DownloadDefinitions.LinkTypes.Object,
                                                     (int)externalInOutParameter.ElementIndex);

                    Type type= CommunicationObjectController.GetTypeFromCommunicationLength(
                        coTable[(int)externalInOutParameter.ElementIndex].CommunicationLength);

                    linkInfo.SetType(type);

                    // SortedList.Add throws ArgumentException if the key already exists, for
                    // example when two in/outs share an ElementIndex.
                    _linkInfos.Add(linkInfo, linkInfo);
                }
            }
        }

        /// <summary>
        /// Enumerates the SortedList, so each item is a DictionaryEntry whose Key and Value are the
        /// same LinkInfo, in comparer order.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _linkInfos.GetEnumerator();
        }


        /// <summary>
        /// Visited set for one spreading pass. Lookups use ArrayList.Contains, which means Equals
        /// and a linear scan.
        /// </summary>
        private class AlreadyFollowedElementCollection
        {
            private readonly ArrayList _alreadyFollowed = new ArrayList();

            /// <summary>
            /// Adding an element that is already present leaves a single entry.
            /// </summary>
            public void Add(object element)
            {
                if (_alreadyFollowed.Contains(element) == false)
                {
                    _alreadyFollowed.Add(element);
                }
            }

            public bool FollowedThis(object element)
            {
                return _alreadyFollowed.Contains(element);
            }
        }
    }
}
