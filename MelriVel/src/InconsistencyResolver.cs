/*
 * Brings a device's communication objects back in line with the logic elements of a layout, and
 * reports what it changed. Elements are matched to the device's visible communication objects by a
 * unique number that is read from a parameter of each external-in or external-out element. Resolve
 * runs five passes in a fixed order: it clears associations on objects that have no element,
 * invalidates duplicate or -1 numbers, reinitializes -1 numbers, makes referenced objects visible,
 * and then hides unreferenced ones. Each pass records its actions in one shared Protocol. The
 * static ClearAllDeviceCommunicationObjects works on its own and strips the associations and
 * visibility from the device's visible objects.
 */
using System;
using System.Xml;
using System.Collections;

using LSGLLogicInterfaces;
using InteropDalralioFwk;
using InteropDalralioDom;


using LogicTimeDefinitions;

namespace MelriVel
{
    public class InconsistencyResolver
    {
        /// <summary>
        /// The device supplies the visible communication objects, and the layout supplies the
        /// elements that are checked against them. Neither is checked for null here.
        /// </summary>
        private IDevice _device;
        private ILayout _layout;

        public InconsistencyResolver(IDevice device, ILayout layout)
        {
           _device = device;
            _layout = layout;
        }

        /// <summary>
        /// Resets the Device - all ComObjects/ComObjRefs are deleted
        /// </summary>
        public static void ClearAllDeviceCommunicationObjects(IDevice device)
        {
            // The objects are first copied into a queue, so deleting and hiding happen only after
            // enumeration of the visible collection has finished.
            Queue deleteQueue = new Queue();

            IDeviceCommunicationObjects deviceComObjs = device.VisibleDeviceCommunicationObjects;

            IDeviceCommunicationObject obj, nextObj;
            foreach (IDeviceCommunicationObject deviceComObj in deviceComObjs)
            {
                obj = deviceComObj;
                deleteQueue.Enqueue(obj);
            }

            while (deleteQueue.Count > 0)
            {
                nextObj = (IDeviceCommunicationObject)deleteQueue.Dequeue();
                CommunicationObjectController.DeleteAssociations(nextObj.Associations);
                CommunicationObjectController.MakeObjectInvisible(nextObj);
            }
        }

        /// <summary>
        /// Checks if Associations exist that connect two Communication Objects where no logical Element can be found. These Associations will be deleted.
        /// </summary>
        private void DeleteOrphanedAssociations(Protocol protocol)
        {
            SortedList elementsSortedByUniqueObjectNumber = GetElementsSortedForUniqueObjectNumber();
            SortedList visibleObjectsSeortedByUniqueObjectNumber = GetVisibleOjects();

            // Visible objects whose unique number has no element get their associations deleted.
            // The objects stay visible in this pass and are hidden later by
            // MakeUnreferencedObjectsInvisible.
            foreach (long comObj in visibleObjectsSeortedByUniqueObjectNumber.Keys)
            {
                if (!elementsSortedByUniqueObjectNumber.ContainsKey(comObj))
                {
                    // the element is not available in logic time, now check if there are more ComObjRefs
                    IDeviceCommunicationObject obj = (IDeviceCommunicationObject)visibleObjectsSeortedByUniqueObjectNumber.GetByIndex(visibleObjectsSeortedByUniqueObjectNumber.IndexOfKey(comObj));
                    IAssociations assoc = obj.Associations;
                    // Only objects that actually carry associations are logged, so an unmatched
                    // object without associations leaves no protocol entry here.
                    if (assoc.Count > 0)
                    {
                        // the associations should not be here, delete them
                        protocol.AddOrphanedAssociations(comObj);
                        CommunicationObjectController.DeleteAssociations(assoc);
                    }
                }
            }
        }

        /// <summary>
        /// Get all visible Communication Objects sorted by their unique Object Number
        /// </summary>
        /// <returns></returns>
        private SortedList GetVisibleOjects()
        {
            // Keys are the unique numbers of the objects. SortedList.Add throws if two visible
            // objects report the same number.
            SortedList visibleObjects = new SortedList();

            IDeviceCommunicationObjects visibleDevCommObjs = _device.VisibleDeviceCommunicationObjects;
            foreach (IDeviceCommunicationObject obj in visibleDevCommObjs)
            {
                long uniqueObjectNumber = obj.CommunicationObject.UniqueNumber;
                visibleObjects.Add(uniqueObjectNumber, obj);
            }
            return visibleObjects;
        }

        /// <summary>
        /// All Logic Elements which reference a communication object lacking visibility are made visible. the protocol is updated on all
        /// made visible communcation objects
        /// </summary>
        private void MakeAllReferencedObjectsVisible(Protocol protocol)
        {
            // This snapshot is taken once, before the loop, so objects made visible during the
            // loop are not added to it.
            SortedList visibleObjects = GetVisibleOjects();

            foreach (IElement element in _layout.GetElements())
            {
                if (element.TemplateId == TemplateDefinitions.s_templateIdExternalIn || element.TemplateId == TemplateDefinitions.s_templateIdExternalOut)
                {
                    // it's a communcation ojbect conneting element
                    long uniqueNumber = XmlConvert.ToInt32(element.GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value);

                    if (!visibleObjects.ContainsKey(uniqueNumber))
                    {
                        // make visible
                        protocol.AddInvisibleObject(uniqueNumber);
                        IDeviceCommunicationObject obj = CommunicationObjectController.GetObject(element);
                        CommunicationObjectController.MakeVisible(obj);
                    }
                }
            }
            }

        /// <summary>
        /// All com objects which are visible and not referenced by a Logical Element are made invisible. (without deleting them...)
        /// </summary>
        private void MakeUnreferencedObjectsInvisible(Protocol protocol)
        {
            // A fresh snapshot is taken here, so objects just made visible by
            // MakeAllReferencedObjectsVisible are included and, being referenced, are kept.
            SortedList visibleObjects = GetVisibleOjects();

            SortedList elementsSortedByUniqueObjectNumber = GetElementsSortedForUniqueObjectNumber();
            foreach (long comObj in visibleObjects.Keys)
            {
                if (!elementsSortedByUniqueObjectNumber.ContainsKey(comObj))
                {
                    IDeviceCommunicationObject currentObj = (IDeviceCommunicationObject)visibleObjects.GetByIndex(visibleObjects.IndexOfKey(comObj));
                    // make it invisilbe
                    CommunicationObjectController.MakeObjectInvisible(currentObj);
                    protocol.AddUnmatchedVisibleObject(comObj);
                }
            }
        }

        /// <summary>
        /// The order matters. Orphan cleanup uses the numbers before they are invalidated, and
        /// reinitialization re-reads the parameter after invalidation has marked elements. The
        /// visibility passes then work on the corrected numbers, and showing runs before hiding, so
        /// the hiding pass sees every referenced object as visible.
        /// </summary>
        public Protocol Resolve()
        {
            Protocol logTimeResolveStatisticProtocol = new Protocol();

            DeleteOrphanedAssociations(logTimeResolveStatisticProtocol);
            InvalidateMultipleOccurencesOfObjectNumber(logTimeResolveStatisticProtocol);
            ReinitializeInvalidObjectNumbers(logTimeResolveStatisticProtocol);
            MakeAllReferencedObjectsVisible(logTimeResolveStatisticProtocol);
            MakeUnreferencedObjectsInvisible(logTimeResolveStatisticProtocol);

            return logTimeResolveStatisticProtocol;
        }


        /// <summary>
        /// If unique objects are used by more than one Element, all further occurences of the unique object will be encoded as "invalid" (-1).
        /// </summary>
        protected void InvalidateMultipleOccurencesOfObjectNumber(Protocol protocol)
        {
            // This list records the numbers seen so far, so the first element with a given number
            // keeps it. For example, with numbers 5, 7, 5, only the third element is invalidated.
            SortedList elementsSortedByUniqueObjectNumber = new SortedList();

            foreach (IElement element in _layout.GetElements())
            {
                if (element.TemplateId == TemplateDefinitions.s_templateIdExternalIn || element.TemplateId == TemplateDefinitions.s_templateIdExternalOut)
                {
                    long uniqueNumber = XmlConvert.ToInt32(element.GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value);

                    // A -1 is never added to the list, so every element with -1 is invalidated and
                    // logged, not just the repeated ones.
                    if (elementsSortedByUniqueObjectNumber.ContainsKey(uniqueNumber) || uniqueNumber == -1)
                    {
                        // we have already an element with that unique number!!
                        protocol.AppendToEpilog("Invalidating Element with unique number already in use: " + uniqueNumber.ToString());
                        CommunicationObjectController.InvalidateUniqueObjectNumber(element);
                    }
                    else
                    {
                        elementsSortedByUniqueObjectNumber.Add(uniqueNumber, uniqueNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Element that still have a unique number of -1 are re-initialized.
        /// </summary>
        protected void ReinitializeInvalidObjectNumbers(Protocol protocol)
        {
            // The parameter is read again here, so numbers changed by the invalidation pass are
            // seen. Elements whose parameter now reads -1 get their initial properties set again.
            foreach (IElement element in _layout.GetElements())
            {
                if (element.TemplateId == TemplateDefinitions.s_templateIdExternalIn || element.TemplateId == TemplateDefinitions.s_templateIdExternalOut)
                {
                    long uniqueNumber = XmlConvert.ToInt32(element.GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value);

                    if (uniqueNumber == -1)
                    {
                        protocol.AppendToEpilog("Re-initializing Element with unique number -1");
                        CommunicationObjectController.SetInitialProperties(element);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a SortedList of all Element and their unique Object Numbers
        /// </summary>
        private SortedList GetElementsSortedForUniqueObjectNumber()
        {
            // Like the other passes, this considers only external-in and external-out elements.
            // When several elements share a number, the first one in layout order is kept as that
            // number's value.
            SortedList tagsToDevComObjs = new SortedList();

            foreach (IElement element in _layout.GetElements())
            {
                if (element.TemplateId == TemplateDefinitions.s_templateIdExternalIn || element.TemplateId == TemplateDefinitions.s_templateIdExternalOut)
                {
                    long uniqueNumber = XmlConvert.ToInt32(element.GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value);

                    if (!tagsToDevComObjs.ContainsKey(uniqueNumber))
                    {
                        tagsToDevComObjs.Add(uniqueNumber, element);
                    }
                }
            }

            return tagsToDevComObjs;
        }

        /// <summary>
        /// Collects the actions of one Resolve run as text. It keeps three lists of "Unique object
        /// number: n" entries and a free-text epilog.
        /// </summary>
        public class Protocol
        {
            /// <summary>
            /// Stacks hold the entries for orphaned associations, objects made visible and objects
            /// made invisible. Each entry is pushed by the matching Add method.
            /// </summary>
            private Stack _orphanedAssociations = new Stack();

            private Stack _invisibleObjects = new Stack();

            private Stack _unmatchedVisibleObjects = new Stack();

            /// <summary>
            /// Each AppendToEpilog call adds a space and then its text, so calls with "a" and "b"
            /// give " a b".
            /// </summary>
            private string _epilog = "";

            public Protocol()
            {
            }

            public string Resume
            {
                get
                {
                    // Each section has a heading followed by one CRLF-terminated line per entry.
                    // The epilog is appended last, directly after the final entry's line break.
                    string resume = "The following Associations were removed because there was no matching logical Element:\r\n";

                    // The property returns a copy built from the stack. Because the copy takes the
                    // entries newest first, it enumerates them oldest first, so entries are listed
                    // in the order they were added.
                    foreach (string oh in OrphanedAssociations)
                    {
                        resume += oh;
                        resume += "\r\n";
                    }

                    resume += "The following Communication Objects have been made visible because they are referended by a logical Element:\r\n";

                    foreach (string invis in InvisibleObjects)
                    {
                        resume += invis;
                        resume += "\r\n";
                    }

                    resume += "The following Communication Objects have been made invisible because they are not referended by a logical Element:\r\n";

                    foreach (string unM in UnmatchedVisibleObjects)
                    {
                        resume += unM;
                        resume += "\r\n";
                    }

                    resume += _epilog;

                    return resume;
                }
            }

            public void AppendToEpilog(string txt)
            {
                _epilog += " ";
                _epilog += txt;
            }

            public void AddOrphanedAssociations(long uniqueNumberOfCommunicationObject)
            {
                _orphanedAssociations.Push("Unique object number: " + uniqueNumberOfCommunicationObject.ToString());
            }

            public void AddInvisibleObject(long uniqueNumberOfCommunicationObject)
            {
                _invisibleObjects.Push("Unique object number: " + uniqueNumberOfCommunicationObject.ToString());
            }

            public void AddUnmatchedVisibleObject(long uniqueNumberOfCommunicationObject)
            {
                _unmatchedVisibleObjects.Push("Unique object number: " + uniqueNumberOfCommunicationObject.ToString());
            }

            /// <summary>
            /// Each property builds a new Stack from the stored one. Callers can change the
            /// returned copy without affecting the protocol, and the copy enumerates in insertion
            /// order.
            /// </summary>
            public Stack OrphanedAssociations { get { return new Stack(_orphanedAssociations); } }
            public Stack InvisibleObjects { get { return new Stack(_invisibleObjects); } }
            public Stack UnmatchedVisibleObjects { get { return new Stack(_unmatchedVisibleObjects); } }
        }
    }
}
