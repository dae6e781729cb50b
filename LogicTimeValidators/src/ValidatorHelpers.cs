/*
 * Static helpers that check whether a proposed link from an out point (outToBeLinked) to an in
 * point (inToBeLinked) may be added to a diagram of elements such as inputs, outputs, gates,
 * bidirectional gates, value comparers, timers and staircase lights. Elements are classified by
 * the element type that TemplateDefinitions maps from their template id. Most checks are
 * depth-first walks that move rightward along out-point links, leftward along in-point links, or
 * both, and record visited elements in an ElementCollection the caller supplies. ValidateChainFor
 * compares the nearest defined object types found on each side of the proposed link, and
 * ValidateChainHasNoRecursion rejects a link that would close a ring; both return a
 * ValidationResult that carries a resource message on error. The compliance walks treat the
 * proposed link as already present, and most data paths leave gate control inputs out.
 */
using System;
using System.Linq;
using System.Text;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using LSGLLogic;
using System.Collections;

using System.Resources;

using MelriVel;

namespace LogicTimeValidators
{
    /// <summary>
    /// Holds only static members, and the public parameterless constructor does nothing, so an
    /// instance carries no state and every helper is called through the type.
    /// </summary>
    public class ValidatorHelpers
    {

        public ValidatorHelpers()
        {
            
        }

        /// <summary>
        /// Returns the last decimal digit of the communication object's unique number. Example: 1234 gives
        /// 4. A value that is not an integer makes Convert.ToInt32 throw.
        /// </summary>
        public static int GetObjectType(IElement element)
        {
            string typeString = element.GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value;

            int uniqueNumber = Convert.ToInt32(typeString);

            return uniqueNumber % 10;
        }

        /// <summary>
        /// True only for an external input that has exactly one link in total, where that link ends
        /// at a staircase light or a bidirectional gate; an input with zero or several links gives
        /// false. The count covers all links of the element, not those of one point.
        /// </summary>
        private static bool IsInOut(IElement element)
        {
            if (ValidatorHelpers.IsExternalIn(element.TemplateId))
            {
                if (element.GetLinks().Count == 1)
                {
                    foreach (ILink link in element.GetLinks())
                    {
                        if (ValidatorHelpers.IsStaircaseLight(link.GetInElement().TemplateId)
                         || ValidatorHelpers.IsBidirectionalGate(link.GetInElement().TemplateId))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Each predicate below compares the element type TemplateDefinitions derives from the
        /// template id with one enum member, so at most one of them is true for a given id.
        /// </summary>
        public static bool IsValueComparer(Guid templateID)
        {
            return TemplateDefinitions.ElementTypes.ElementTypeValueComparer == TemplateDefinitions.GetElementTypeFromTemplateId(templateID);
        }

        public static bool IsGate(Guid templateID)
        {
            return TemplateDefinitions.ElementTypes.ElementTypeGate == TemplateDefinitions.GetElementTypeFromTemplateId(templateID);
        }

        public static bool IsBidirectionalGate(Guid templateID)
        {
            return TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate == TemplateDefinitions.GetElementTypeFromTemplateId(templateID);
        }

        public static bool IsStaircaseLight(Guid templateID)
        {
            return TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight == TemplateDefinitions.GetElementTypeFromTemplateId(templateID);
        }

        public static bool IsExternalIn(Guid templateID)
        {
            return TemplateDefinitions.ElementTypes.ElementTypeInput == TemplateDefinitions.GetElementTypeFromTemplateId(templateID);
        }

        public static bool IsExternalOut(Guid templateID)
        {
            return TemplateDefinitions.ElementTypes.ElementTypeOutput == TemplateDefinitions.GetElementTypeFromTemplateId(templateID);
        }

        public static bool IsTimer(Guid templateID)
        {
            return TemplateDefinitions.ElementTypes.ElementTypeTimer == TemplateDefinitions.GetElementTypeFromTemplateId(templateID);
        }



        /// <summary>
        /// Depth-first search to the right: each out point's links are followed to the element at
        /// their in end, and the first external output met is returned, or null when none is
        /// reachable. The start element is itself returned if it is an output. The caller's
        /// collection is filled in place, so each search needs a fresh empty one; an element
        /// already in it ends that branch with null, which also stops cycles.
        /// </summary>
        public static IElement FindExternalOutInChainOfLinks(IElement startingElement, ElementCollection collectAlreadyHandledToAvoidInfiniteRecursion)
        {
            if (collectAlreadyHandledToAvoidInfiniteRecursion.Contains(startingElement.GetId()))
            {
                return null;
            }
            // The element is recorded before the type test, so a ring that leads back here stops
            // at the Contains check.
            collectAlreadyHandledToAvoidInfiniteRecursion.Add(startingElement);

            if (TemplateDefinitions.GetElementTypeFromTemplateId(startingElement.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeOutput)
            {
                return startingElement;
            }
            foreach (IOutPoint x in startingElement.GetOutPoints())
            {
                ArrayList links = FindLinksForOutPoint(x);
                foreach (ILink link in links)
                {
                    IElement ret = FindExternalOutInChainOfLinks(link.GetInElement(), collectAlreadyHandledToAvoidInfiniteRecursion);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
            }

            return null;
        }

        public static IElement FindExternalInInChainOfLinks(IElement startingElement, ElementCollection collectAlreadyHandledToAvoidInfiniteRecursion)
        {
            return FindExternalInInChainOfLinksButIgnoreThis(startingElement, null, collectAlreadyHandledToAvoidInfiniteRecursion);
        }

        /// <summary>
        /// Mirror of the rightward search: it climbs linked in points to the element at each link's
        /// out end and returns the first external input, or null. Gate control in points are never
        /// climbed, and the single link given as linkToBeIgnored is passed over; null ignores
        /// nothing. Links are compared by reference.
        /// </summary>
        public static IElement FindExternalInInChainOfLinksButIgnoreThis(IElement startingElement, ILink linkToBeIgnored, ElementCollection collectAlreadyHandledToAvoidInfiniteRecursion)
        {
            if (collectAlreadyHandledToAvoidInfiniteRecursion.Contains(startingElement.GetId()))
            {
                return null;
            }
            collectAlreadyHandledToAvoidInfiniteRecursion.Add(startingElement);

            if (TemplateDefinitions.GetElementTypeFromTemplateId(startingElement.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeInput)
            {
                return startingElement;
            }
            foreach (IInPoint x in startingElement.GetInPoints())
            {
                // IsLinked is tested first because FindLinkForInPoint returns null when none of
                // the element's links ends at this point.
                if (x.GetName() != TemplateDefinitions.GateControlInPointName && x.IsLinked())
                {
                    ILink link = FindLinkForInPoint(x);
                    if (linkToBeIgnored == null || link != linkToBeIgnored)
                    {
                        IElement ret = FindExternalInInChainOfLinksButIgnoreThis(link.GetOutElement(), linkToBeIgnored, collectAlreadyHandledToAvoidInfiniteRecursion);

                        if (ret != null)
                        {
                            return ret;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Scans every link attached to the in point's element and returns the first one whose in
        /// point is this same object, compared by reference through the interface, or null when
        /// none matches.
        /// </summary>
        public static ILink FindLinkForInPoint(IInPoint inPoint)
        {
            foreach (ILink link in inPoint.GetElement().GetLinks())
            {
                if (link.GetInPoint() == inPoint)
                {
                    return link;
                }
            }
            return null;
        }


        /// <summary>
        /// Gathers, in the element's link order, every link of the owning element that starts at
        /// this out point. The list is new on each call and empty when nothing matches, so callers
        /// can loop over it without a null check.
        /// </summary>
        public static ArrayList FindLinksForOutPoint(IOutPoint outPoint)
        {
            ArrayList arr = new ArrayList();

            foreach (ILink link in outPoint.GetElement().GetLinks())
            {
                if (link.GetOutPoint() == outPoint)
                {
                    arr.Add(link);
                }
            }

            return arr;
        }

        /// <summary>
        /// Walks rightward from an in point and returns true as soon as something downstream cannot
        /// carry a value of the given type. The visited collection is shared across the whole walk,
        /// so each element is checked once, and a revisit gives false for that branch.
        /// </summary>
        public static bool RecursiveInElementsTypeNotCompliant(IInPoint startElementsInPoint, ObjectType type, IOutPoint outToBeLinked, IInPoint inToBeLinked, ElementCollection collectAlreadyHandledToAvoidInfiniteRecursion)
        {
            IElement currentElement = startElementsInPoint.GetElement();

            if (collectAlreadyHandledToAvoidInfiniteRecursion.Contains(currentElement.GetId()))
            {
                return false;
            }
            collectAlreadyHandledToAvoidInfiniteRecursion.Add(currentElement);

            // Inputs, outputs and value comparers carry their own object type. A value comparer
            // accepts only comparator-compliant types; any other typed element clashes only when
            // both types are set and differ, as AreNotCompliant decides.
            if (IsElementWithObjectType(currentElement))
            {
                if (IsValueComparer(currentElement.TemplateId))
                {
                    if (!IsTypeComplientToValueComparator(type))
                    {
                        return true;
                    }
                    // The source side of the proposed link is judged as GetObjectTypeOfOutPoint
                    // derives it, so it must also suit the comparator.
                    if (!IsTypeComplientToValueComparator(GetObjectTypeOfOutPoint(outToBeLinked)))
                    {
                        return true;
                    }
                }
                else if (AreNotCompliant(new ObjectType(currentElement), type))
                {
                    return true;
                }
            }

            // Any element type that IsOnly1BitCompliant does not list, such as a timer, rejects a
            // type that is neither 1-bit nor none; a 1-bit or none type passes it.
            if (IsOnly1BitCompliant(currentElement)
                && !type.Is1Bit && !type.IsNone)
            {
                return true;
            }

            // A gate control in point ends this branch: it accepts a 1-bit or none type, and the
            // gate's out points are not followed from here.
            if (IsControlInOfGate(startElementsInPoint))
            {
                if (!type.Is1Bit && !type.IsNone)
                {
                    return true;
                }
                return false;
            }

            // wir ausser comp.out, weil die overflows sind nur 1 bit
            foreach (IOutPoint outp in currentElement.GetOutPoints())
            {
                // Because these points are skipped, the checked type never reaches elements behind
                // a comparer on this walk, while the element's other out points are still
                // followed.
                if (!IsOutOrOverflowOfValueComparer(outp))
                {
                    if (outp.IsLinked())
                    {
                        foreach (ILink link in outp.Links)
                        {
                            // A link into a gate control input reports non-compliance at once,
                            // whatever the type. This differs from the start in point case above,
                            // where 1-bit and none are accepted.
                            if (IsControlInOfGate(link.GetInPoint()))
                            {
                                return true;
                            }
                            else if (RecursiveInElementsTypeNotCompliant(link.GetInPoint(), type, outToBeLinked, inToBeLinked, collectAlreadyHandledToAvoidInfiniteRecursion))
                            {
                                return true;
                            }
                        }
                    }
                    // The proposed link does not exist yet, so when the walk stands on
                    // outToBeLinked's element it also continues at inToBeLinked, as if the two
                    // points were joined.
                    if (outp == outToBeLinked)
                    {
                        if (RecursiveInElementsTypeNotCompliant(inToBeLinked, type, outToBeLinked, inToBeLinked, collectAlreadyHandledToAvoidInfiniteRecursion))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// True only when both types are set and differ; a none on either side matches anything.
        /// For example, none against any type gives false, while two different set types give true.
        /// </summary>
        private static bool AreNotCompliant(ObjectType one, ObjectType other)
        {
            if (!one.IsNone && !other.IsNone && one != other)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// True only for the in point named GateControlInPointName on a gate or bidirectional gate;
        /// the same name on another element type gives false.
        /// </summary>
        public static bool IsControlInOfGate(IInPoint inPoint)
        {
            if (IsGate(inPoint.GetElement().TemplateId) || IsBidirectionalGate(inPoint.GetElement().TemplateId))
            {
                if (inPoint.GetName() == TemplateDefinitions.GateControlInPointName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True for the main out point and the overflow out point of a value comparer; every point
        /// on any other element gives false.
        /// </summary>
        protected static bool IsOutOrOverflowOfValueComparer(IOutPoint outPoint)
        {
            if (ValidatorHelpers.IsValueComparer(outPoint.GetElement().TemplateId))
            {
                if (outPoint.GetName() == TemplateDefinitions.ValueComparerOutName || outPoint.GetName() == TemplateDefinitions.ValueComparerOverflowOutName)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// A type suits a value comparer when its subtype is EIS5, signed or unsigned, or when the
        /// type is none, so an unknown type never blocks a comparer.
        /// </summary>
        public static bool IsTypeComplientToValueComparator(ObjectType type)
        {
            if (type.Subtype == CommunicationObjectController.Subtype.EIS5
             || type.Subtype == CommunicationObjectController.Subtype.signed
             || type.Subtype == CommunicationObjectController.Subtype.unsigned
             || type.IsNone)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Adds to the caller's list each value comparer reached from this out point, either
        /// directly or through chains of gates and bidirectional gates. A gate is entered at a data
        /// input and left through its GateOutPointName point, and any other element ends that
        /// branch. No visited set is kept, so a comparer reached along two paths appears twice in
        /// the list.
        /// </summary>
        public static void FindValueComparersToRight(IOutPoint startOutPoint, ArrayList collectingList)
        {
            IElement outp;
            foreach (ILink link in startOutPoint.Links)
            {
                outp = link.GetInElement();
                if (IsValueComparer(outp.TemplateId))
                {
                    collectingList.Add(outp);
                }
                else if (IsGate(outp.TemplateId) && !IsControlInOfGate(link.GetInPoint()))
                {
                    // Only a value entering through a data input is followed on to the gate
                    // output, and a link into the control input is dropped. For a bidirectional
                    // gate, the same test compares the link's in point with the element's control
                    // in point by reference.
                    FindValueComparersToRight(outp.GetOutPoint(TemplateDefinitions.GateOutPointName), collectingList);
                }
                else if (IsBidirectionalGate(outp.TemplateId) && link.GetInPoint() != outp.GetInPoint(TemplateDefinitions.GateControlInPointName))
                {
                    FindValueComparersToRight(outp.GetOutPoint(TemplateDefinitions.GateOutPointName), collectingList);
                }

            }
        }

        /// <summary>
        /// Gives false for inputs, gates, bidirectional gates, outputs and value comparers, and
        /// true for every other element type, such as timers and staircase lights. The compliance
        /// walks then limit those other elements to 1-bit or none types.
        /// </summary>
        public static bool IsOnly1BitCompliant(IElement element)
        {
            switch (TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId))
            {
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeGate:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
                    return false;

                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput:
                case LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeValueComparer:
                    return false;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Only inputs, outputs and value comparers have a type that new ObjectType(element) is
        /// built from; gates have none and are walked through instead.
        /// </summary>
        public static bool IsElementWithObjectType(IElement element)
        {
            TemplateDefinitions.ElementTypes elemType = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
            if (elemType == TemplateDefinitions.ElementTypes.ElementTypeInput
             || elemType == TemplateDefinitions.ElementTypes.ElementTypeOutput
             || elemType == TemplateDefinitions.ElementTypes.ElementTypeValueComparer)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Leftward counterpart of the rightward compliance walk. It first checks the element
        /// itself. For a type that is neither 1-bit nor none, it then climbs every data in point to
        /// the elements feeding it and re-checks everything this element feeds.
        /// </summary>
        public static bool RecursiveOutElementsTypeNotCompliant(IOutPoint startingElementsOutpoint, ObjectType type, IOutPoint outToBeLinked, IInPoint inToBeLinked, ElementCollection collectAlreadyHandledToAvoidInfiniteRecursion)
        {
            IElement currentElement = startingElementsOutpoint.GetElement();

            if (collectAlreadyHandledToAvoidInfiniteRecursion.Contains(currentElement.GetId()))
            {
                return false;
            }
            collectAlreadyHandledToAvoidInfiniteRecursion.Add(currentElement);

            // Value comparers are exempt from the type match here; only inputs and outputs must
            // agree with the type.
            if (IsElementWithObjectType(currentElement)
            && !IsValueComparer(currentElement.TemplateId)
            && AreNotCompliant(new ObjectType(currentElement), type))
            {
                return true;
            }

            // A 1-bit or none type fits every element, so for such a type the walk ends after the
            // check above.
            if (!type.Is1Bit && !type.IsNone)
            {
                if (IsOnly1BitCompliant(currentElement))
                {
                    return true;
                }
                // A comparer's out and overflow points report one bit in GetObjectTypeOfOutPoint,
                // so starting at one of them rejects a wider type.
                if (IsOutOrOverflowOfValueComparer(startingElementsOutpoint))
                {
                    return true;
                }

                foreach (IInPoint inp in currentElement.GetInPoints())
                {
                    if (inp.GetName() != TemplateDefinitions.GateControlInPointName)
                    {
                        if (inp.IsLinked())
                        {
                            foreach (ILink link in inp.Links)
                            {
                                if (RecursiveOutElementsTypeNotCompliant(link.GetOutPoint(), type, outToBeLinked, inToBeLinked, collectAlreadyHandledToAvoidInfiniteRecursion))
                                {
                                    return true;
                                }
                            }
                        }

                        // This stands in for the proposed link on the leftward walk: on reaching
                        // inToBeLinked, the climb continues at outToBeLinked.
                        if (inp == inToBeLinked)
                        {
                            if (RecursiveOutElementsTypeNotCompliant(outToBeLinked, type, outToBeLinked, inToBeLinked, collectAlreadyHandledToAvoidInfiniteRecursion))
                            {
                                return true;
                            }
                        }
                    }
                }
                foreach (IOutPoint outp in currentElement.GetOutPoints())
                {
                    if (outp.IsLinked())
                    {
                        foreach (ILink link in outp.Links)
                        {
                            // Each rightward check gets its own empty collection, so elements seen
                            // on the leftward walk are checked again downstream, and the leftward
                            // visited set is left unchanged by those checks.
                            if (RecursiveInElementsTypeNotCompliant(link.GetInPoint(), type, outToBeLinked, inToBeLinked, new ElementCollection()))
                            {
                                return true;
                            }
                        }
                    }

                    if (outp == outToBeLinked)
                    {
                        if (RecursiveInElementsTypeNotCompliant(inToBeLinked, type, outToBeLinked, inToBeLinked, new ElementCollection()))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Rejects the link when inToBeLinked's element already reaches outToBeLinked through
        /// existing links, because the new link would then close a ring. Example: if A.out is
        /// linked to B.in and B.out to A.in is proposed, the walk starts at A, follows the link to
        /// B, finds that B's out point is outToBeLinked, and ERROR is returned.
        /// </summary>
        public static ValidationResult ValidateChainHasNoRecursion(IInPoint inToBeLinked, IOutPoint outToBeLinked)
        {

            if (HasRecursionToRight(outToBeLinked, inToBeLinked, new ElementCollection()))
            {
                return new ValidationResult(ValidationResult.ResultEnum.ERROR, s_resources.GetString("LinkingInRingsNotAllowed"));
            }

            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }


        /// <summary>
        /// Returns true when the walk reaches outToBeLinked. An element it has already seen is not
        /// walked again, so an element that is reached along two separate paths is not reported.
        /// </summary>
        private static bool HasRecursionToRight(IOutPoint outToBeLinked, IInPoint inPointICameFrom, ElementCollection collectToAvoidInfiniteRecursion)
        {
            IElement curr = inPointICameFrom.GetElement();
            if (collectToAvoidInfiniteRecursion.Contains(curr.GetId()))
            {
                return false;
            }
            collectToAvoidInfiniteRecursion.Add(curr);

            foreach (IOutPoint outPoint in curr.GetOutPoints())
            {
                // Testing before following links also catches a link back to the same element, for
                // example proposing A.out to A.in returns true at once.
                if (outPoint == outToBeLinked)
                {
                    return true;
                }
                foreach (ILink link in outPoint.Links)
                {
                    if (HasRecursionToRight(outToBeLinked, link.GetInPoint(), collectToAvoidInfiniteRecursion))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Like the rightward walk, but it also climbs through the in links of every element it
        /// reaches and skips the link it arrived by. A revisited element is not walked again here either.
        /// </summary>
        private static bool HasRecursionToLeft(IOutPoint outToBeLinked, ILink linkICameFrom, ElementCollection collectToAvoidInfiniteRecursion)
        {
            IElement curr = linkICameFrom.GetOutElement();
            if (collectToAvoidInfiniteRecursion.Contains(curr.GetId()))
            {
                return false;
            }
            collectToAvoidInfiniteRecursion.Add(curr);

            foreach (IOutPoint outPoint in curr.GetOutPoints())
            {
                if (outPoint == outToBeLinked)
                {
                    return true;
                }
                foreach (ILink link in outPoint.Links)
                {
                    // The link the walk arrived by is skipped on the way out, so it does not step
                    // straight back down it; the rightward walks started here share the same
                    // visited collection.
                    if (link != linkICameFrom)
                    {
                        if (HasRecursionToRight(outToBeLinked, link.GetInPoint(), collectToAvoidInfiniteRecursion))
                        {
                            return true;
                        }
                    }
                }
            }
            // Climbs every link of every in point, control inputs included, to the elements that
            // feed this one.
            foreach (IInPoint inPoint in curr.GetInPoints())
            {
                foreach (ILink link in inPoint.Links)
                {
                    if (HasRecursionToLeft(outToBeLinked, link, collectToAvoidInfiniteRecursion))
                    {
                        return true;
                    }
                }
            }

            return false;
        }



        /// <summary>
        /// Discovers the nearest defined type on the source side of outToBeLinked and on the target
        /// side of inToBeLinked, walking through untyped elements such as gates in both directions,
        /// then compares the two. Each walk gets the element at the other end of the proposed link
        /// as startElement, so coming back round to it raises a flag.
        /// </summary>
        public static ValidationResult ValidateChainFor(IInPoint inToBeLinked, IOutPoint outToBeLinked)
        {
            ObjectType proposedTypeIn = GetObjectTypeOfInPoint(inToBeLinked);
            ObjectType proposedTypeOut = GetObjectTypeOfOutPoint(outToBeLinked);


            bool valueComparerInFirstChain = false;
            bool recursionDetectedFirstChain = false;
            // Example: an input of type T feeds a gate, and the gate's out point is outToBeLinked.
            // The gate has no type, so its other existing outgoing links are searched first, and
            // then its data in point is climbed, which gives T from the input's out point.
            ObjectType testToLeftType = RecursiveDiscoverObjectTypeToLeft(inToBeLinked.GetElement(), outToBeLinked, inToBeLinked, null, new ElementCollection(), ref recursionDetectedFirstChain, ref valueComparerInFirstChain);

            // When the target is a value comparer, the source-side type must be
            // comparator-compliant before anything else is checked.
            if (IsValueComparer(inToBeLinked.GetElement().TemplateId) && !IsTypeComplientToValueComparator(testToLeftType))
            {
                string s = _resources.GetString("PointCanNotBeLinkedOnBitWidthMismatch");
                return new ValidationResult(ValidationResult.ResultEnum.ERROR, s);
            }

            bool valueComparerInSecondChain = false;
            bool recursionDetectedSecondChain = false;
            ObjectType testToRightType = RecursiveDiscoverObjectTypeToRight(outToBeLinked.GetElement(), inToBeLinked, null, new ElementCollection(), ref recursionDetectedSecondChain, ref valueComparerInSecondChain);



            // The recursionDetected...Chain variables sit in the position of the walks'
            // valueComparerInChain parameter, so their OR, handed on as containsComparers, is true
            // when either walk passed a value comparer.
            if (!ValidateObjectTypes(testToLeftType, testToRightType, recursionDetectedFirstChain || recursionDetectedSecondChain))
            {
                string s = _resources.GetString("PointCanNotBeLinkedOnBitWidthMismatch");
                return new ValidationResult(ValidationResult.ResultEnum.ERROR, s);
            }
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        /// <summary>
        /// With comparers present, only one type is tested against
        /// IsTypeComplientToValueComparator: one if it is set, otherwise other. Without comparers,
        /// the types must be equal unless either is none. Example: one none and other with subtype
        /// signed, with comparers present, gives true; two different set types without comparers
        /// give false.
        /// </summary>
        private static bool ValidateObjectTypes(ObjectType one, ObjectType other, bool containsComparers)
        {
            if (containsComparers)
            {
                if (!one.IsNone)
                {
                    return IsTypeComplientToValueComparator(one);
                }
                return IsTypeComplientToValueComparator(other);
            }
            if (one == other || one.IsNone || other.IsNone)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// On the receiving side, only-1-bit elements and gate control inputs take one bit, typed
        /// elements take their own type, and a gate's data input gives none, which keeps the
        /// discovery walk going.
        /// </summary>
        private static ObjectType GetObjectTypeOfInPoint(IInPoint inPoint)
        {
            IElement elem = inPoint.GetElement();
            if (IsOnly1BitCompliant(elem) || IsControlInOfGate(inPoint))
            {
                return ObjectType.oneBit;
            }
            else if (IsElementWithObjectType(elem))
            {
                return new ObjectType(elem);
            }
            return ObjectType.none;
        }

        /// <summary>
        /// On the sending side, every out point of a value comparer and every only-1-bit element
        /// gives one bit, inputs and outputs give their own type, and gates give none.
        /// </summary>
        private static ObjectType GetObjectTypeOfOutPoint(IOutPoint outPoint)
        {
            IElement elem = outPoint.GetElement();
            if (IsValueComparer(elem.TemplateId) || IsOnly1BitCompliant(elem))
            {
                return ObjectType.oneBit;
            }
            else if (IsElementWithObjectType(elem))
            {
                return new ObjectType(elem);
            }
            return ObjectType.none;
        }

        /// <summary>
        /// Returns the first defined type reachable from inPointStart. A typed or 1-bit in point
        /// answers at once. Otherwise the element is marked visited, and the search spreads
        /// leftward through its other data in points and then rightward through its out points,
        /// skipping linkToBeIgnored. The two discovery walks call each other and share the
        /// collection and both flags, and the first type other than none wins, so the answer
        /// depends on link order.
        /// </summary>
        private static ObjectType RecursiveDiscoverObjectTypeToRight(IElement startElement, IInPoint inPointStart, ILink linkToBeIgnored, ElementCollection collecToAvoidInfiniteRecursion, ref bool valueComparerInChain, ref bool recursionDetected)
        {
            IElement currentElement = inPointStart.GetElement();

            // This flag is set before the type test, so returning to startElement is noted even
            // when its in point answers at once.
            if (currentElement == startElement)
            {
                recursionDetected = true;
            }

            // The type is read before the visited test, so a typed element met a second time still
            // answers.
            ObjectType res = GetObjectTypeOfInPoint(inPointStart);
            if (res != ObjectType.none)
            {
                return res;
            }

            if (collecToAvoidInfiniteRecursion.Contains(currentElement.GetId()))
            {
                return ObjectType.none;
            }
            collecToAvoidInfiniteRecursion.Add(currentElement);

            // A comparer's in point already answers above unless its own type is none, so this
            // flag is set only for a comparer whose type reads as none.
            if (IsValueComparer(currentElement.TemplateId))
            {
                valueComparerInChain = true;
            }

            foreach (IInPoint inp in currentElement.GetInPoints())
            {
                // The in point the walk arrived on is skipped, and gate control inputs are never
                // climbed.
                if (inp != inPointStart)
                {
                    if (!IsControlInOfGate(inp))
                    {
                        foreach (ILink link in inp.Links)
                        {
                            if (link != linkToBeIgnored)
                            {
                                res = RecursiveDiscoverObjectTypeToLeft(startElement, link.GetOutPoint(), inp, linkToBeIgnored, collecToAvoidInfiniteRecursion, ref valueComparerInChain, ref recursionDetected);
                                if (res != ObjectType.none)
                                {
                                    return res;
                                }
                            }
                        }
                    }
                }
            }

            // A value comparer's out points are not followed, so the search does not go on to
            // elements behind it.
            if (!IsValueComparer(currentElement.TemplateId))
            {
                foreach (IOutPoint outp in currentElement.GetOutPoints())
                {
                    foreach (ILink link in outp.Links)
                    {
                        if (link != linkToBeIgnored)
                        {
                            res = RecursiveDiscoverObjectTypeToRight(startElement, link.GetInPoint(), linkToBeIgnored, collecToAvoidInfiniteRecursion, ref valueComparerInChain, ref recursionDetected);
                            if (res != ObjectType.none)
                            {
                                return res;
                            }
                        }
                    }
                }
            }
            return ObjectType.none;
        }


        /// <summary>
        /// Leftward counterpart: answers with the type of outPointStart when one is defined.
        /// Otherwise it explores the element's other outgoing links rightward and then climbs its
        /// data in points. A caller must pass a fresh collection and the two flags to be filled.
        /// </summary>
        public static ObjectType RecursiveDiscoverObjectTypeToLeft(IElement startElement, IOutPoint outPointStart, IInPoint inICameFrom, ILink linkToBeIgnored, ElementCollection collecToAvoidInfiniteRecursion, ref bool valueComparerInChain, ref bool recursionDetected)
        {
            IElement currentElement = outPointStart.GetElement();

            if (currentElement == startElement)
            {
                recursionDetected = true;
            }

            ObjectType res = GetObjectTypeOfOutPoint(outPointStart);
            if (res != ObjectType.none)
            {
                return res;
            }

            if (collecToAvoidInfiniteRecursion.Contains(currentElement.GetId()))
            {
                return ObjectType.none;
            }
            collecToAvoidInfiniteRecursion.Add(currentElement);

            foreach (IOutPoint outp in currentElement.GetOutPoints())
            {
                foreach (ILink link in outp.Links)
                {
                    // Skipping the link into inICameFrom keeps the walk from going straight back
                    // to the in point it came from.
                    if (link != linkToBeIgnored && link.GetInPoint() != inICameFrom)
                    {
                        IInPoint inp = link.GetInPoint();
                        res = RecursiveDiscoverObjectTypeToRight(startElement, inp, linkToBeIgnored, collecToAvoidInfiniteRecursion, ref valueComparerInChain, ref recursionDetected);
                        if (res != ObjectType.none)
                        {
                            return res;
                        }
                    }
                }
            }



            foreach (IInPoint inp in currentElement.GetInPoints())
            {
                if (!IsControlInOfGate(inp))
                {
                    foreach (ILink link in inp.Links)
                    {
                        if (link != linkToBeIgnored)
                        {
                            // Passing this link's in point as inICameFrom makes the next step skip
                            // exactly the link just climbed when it scans outgoing links.
                            res = RecursiveDiscoverObjectTypeToLeft(startElement, link.GetOutPoint(), link.GetInPoint(), linkToBeIgnored, collecToAvoidInfiniteRecursion, ref valueComparerInChain, ref recursionDetected);
                            if (res != ObjectType.none)
                            {
                                return res;
                            }
                        }
                    }
                }
            }
            return ObjectType.none;
        }

        /// <summary>
        /// ValidateChainFor reads its messages from the resources tied to GateLinkValidator, and
        /// ValidateChainHasNoRecursion reads from those tied to this class; both managers are
        /// static and shared by all calls.
        /// </summary>
        private static ResourceManager _resources = new ResourceManager(typeof(GateLinkValidator));
        private static ResourceManager s_resources = new ResourceManager(typeof(ValidatorHelpers));
    }
}
