/*
 * Turns a layout's elements into fixed-size byte images for download to a device. The constructor
 * clears six sorted lists and sorts each layout element by template type into a parameter object,
 * keyed by its element index. It then numbers every logical-element input in one sequence and
 * stores a snapshot of the common parameter bytes. Each image property builds a new buffer on
 * every read: one slot per allowed element, filled with default parameter bytes, then overwritten
 * at each stored entry's slot. Static helpers classify in/out points as Marker or Object links and
 * resolve their numbers; CheckConsistency checks a layout's element counts against the device
 * limits.
 */
using MelriVel;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using DeviceCreateImage;

namespace DownloadComponent
{
    /*!
     * \ingroup DWC
     * \brief This class represents a download image.
     */
    public class DownloadImage
    {
        /// <summary>
        /// Each list is keyed by the parameter's ElementIndex, so SortedList.Add throws when two
        /// elements of the same group share an index. Enumeration runs in ascending key order.
        /// </summary>
        private readonly System.Collections.SortedList _externalInOut = new System.Collections.SortedList();
        private readonly System.Collections.SortedList _logicalElements = new System.Collections.SortedList();
        /// <summary>
        /// Keyed by a running uint counter filled in LoadLogicalElementInputs, not by an element
        /// index.
        /// </summary>
        private readonly System.Collections.SortedList _logicalElementInputs = new System.Collections.SortedList();
        private readonly System.Collections.SortedList _gates = new System.Collections.SortedList();
        private readonly System.Collections.SortedList _timers = new System.Collections.SortedList();
        private readonly System.Collections.SortedList _comparators = new System.Collections.SortedList();
        /// <summary>
        /// Common parameter bytes captured once at construction. CommonParameterImage returns this
        /// snapshot, while CommonParameter rebuilds from the current settings on each read.
        /// </summary>
        private byte[] _ecuTicks;

        /// <summary>
        /// Returns true as soon as any link ends at an element whose template is an external
        /// output; a point with no links returns false.
        /// </summary>
        private static bool IsOutPointLinkedToExternalOut(IOutPoint outPoint)
        {
            foreach (ILink link in outPoint.Links)
            {
                if (TemplateDefinitions.GetElementTypeFromTemplateId(link.GetInElement().TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeOutput)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Mirror of the check above for inputs: true if any link starts at an element whose
        /// template is an external input.
        /// </summary>
        private static bool IsInPointLinkedToExternalIn(IInPoint inPoint)
        {
            foreach (ILink link in inPoint.Links)
            {
                if (TemplateDefinitions.GetElementTypeFromTemplateId(link.GetOutElement().TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeInput)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the first link that reaches an external output and converts that element's unique
        /// communication number into an object number. Callers must ensure such a link exists, or
        /// the ArgumentException below is thrown.
        /// </summary>
        private static long GetExternalOutElementIndexForOutPoint(IOutPoint outPoint)
        {
            foreach (ILink link in outPoint.Links)
            {
                IElement externalOut = link.GetInElement();
                if (TemplateDefinitions.GetElementTypeFromTemplateId(externalOut.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeOutput)
                {
                    int parameterValue = System.Convert.ToInt32(externalOut.GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value);
                    long externalOutObjectNumber = DownloadDefinitions.GetObjectNumberFromUniqueObejctNumber(parameterValue);
                    return externalOutObjectNumber;
                }
            }
            throw new System.ArgumentException(string.Format("outpoint of element {0} is not linked to an external output", outPoint.GetElement().GetName()));
        }

        /// <summary>
        /// True when the signal feeding this input already goes out through an external output. The
        /// check follows each linked out point and asks whether that point also feeds an output
        /// element.
        /// </summary>
        private static bool IsInPointLinkedToExternalOut(IInPoint inPoint)
        {
            if (inPoint.IsLinked())
            {
                foreach (ILink link in inPoint.Links)
                {
                    if (IsOutPointLinkedToExternalOut(link.GetOutPoint()))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the first link is used, since an input is expected to have a single driver.
        /// IsLinked is assumed to guarantee that MoveNext finds one.
        /// </summary>
        private static IOutPoint GetOutPointInPointIsLinkedTo(IInPoint inPoint)
        {
            if (inPoint.IsLinked())
            {
                System.Collections.IEnumerator enumerator = inPoint.Links.GetEnumerator();
                enumerator.MoveNext();
                ILink link = (ILink)enumerator.Current;
                return link.GetOutPoint();
            }
            throw new System.ArgumentException(string.Format("inpoint of element {0} is not linked", inPoint.GetElement().GetName()));
        }

        /// <summary>
        /// Marker links get their number from the shared MarkerNumberManager. Object links use the
        /// element's own object number when the element is an external input; otherwise they use
        /// the number of the external output the point feeds. Undefined links yield -1.
        /// </summary>
        internal static long GetElementIndexForOutPoint(IOutPoint outPoint)
        {
            DownloadDefinitions.LinkTypes linkType = DownloadImage.GetLinkTypeForOutPoint(outPoint);

            switch (linkType)
            {
                case DownloadDefinitions.LinkTypes.Marker:
                    return MarkerNumberManager.Instance.GetMarkerFor(outPoint);
                case DownloadDefinitions.LinkTypes.Object:
                    if (TemplateDefinitions.GetElementTypeFromTemplateId(outPoint.GetElement().TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeInput)
                    {
                        int parameterValue = System.Convert.ToInt32(outPoint.GetElement().GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value);
                        return DownloadDefinitions.GetObjectNumberFromUniqueObejctNumber(parameterValue);
                    }
                    return DownloadImage.GetExternalOutElementIndexForOutPoint(outPoint);
            }
            return -1L;
        }

        /// <summary>
        /// Object is returned when the input is fed directly by an external input, or by a point
        /// that also feeds an external output, so both reuse a communication object. Any other
        /// linked input is Marker and an unlinked one is Undefined.
        /// </summary>
        internal static DownloadDefinitions.LinkTypes GetLinkTypeForInPoint(IInPoint inPoint)
        {
            if (inPoint.IsLinked())
            {
                if (IsInPointLinkedToExternalIn(inPoint) || IsInPointLinkedToExternalOut(inPoint))
                {
                    return DownloadDefinitions.LinkTypes.Object;
                }
                else
                {
                    return DownloadDefinitions.LinkTypes.Marker;
                }
            }
            return DownloadDefinitions.LinkTypes.Undefined;
        }

        /// <summary>
        /// The element-number parameter is 1-based and the images are 0-based, so element number 3
        /// gives index 2.
        /// </summary>
        internal static int GetElementIndex(IElement element)
        {
            int elementNumber = System.Convert.ToInt32(element.GetParameter(ParameterDefinitions.AllElementsNumberParameterName).Value);
            return elementNumber - 1;
        }

        /// <summary>
        /// Object takes precedence over Marker: an out point that feeds an external output is
        /// Object even if it also feeds other elements. An external input's point is always Object,
        /// even unlinked. Other unlinked points are Undefined.
        /// </summary>
        internal static DownloadDefinitions.LinkTypes GetLinkTypeForOutPoint(IOutPoint outPoint)
        {
            if (IsOutPointLinkedToExternalOut(outPoint) || TemplateDefinitions.GetElementTypeFromTemplateId(outPoint.GetElement().TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeInput)
            {
                return DownloadDefinitions.LinkTypes.Object;
            }
            if (outPoint.IsLinked())
            {
                return DownloadDefinitions.LinkTypes.Marker;
            }
            return DownloadDefinitions.LinkTypes.Undefined;
        }

        /// <summary>
        /// Inputs of an external-output element carry that element's own object number. Any other
        /// linked input takes the number of the out point driving it, through the first-link
        /// lookup; unlinked inputs give -1.
        /// </summary>
        internal static long GetElementIndexForInPoint(IInPoint inPoint)
        {
            if (inPoint.IsLinked())
            {
                if (TemplateDefinitions.GetElementTypeFromTemplateId(inPoint.GetElement().TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeOutput)
                {
                    int parameterValue = System.Convert.ToInt32(inPoint.GetElement().GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value);
                    return DownloadDefinitions.GetObjectNumberFromUniqueObejctNumber(parameterValue);
                }
                return DownloadImage.GetElementIndexForOutPoint(DownloadImage.GetOutPointInPointIsLinkedTo(inPoint));
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// SetOnFirst runs before any parameter object is built, so marker numbers requested during
        /// loading are handed out from the singleton's state after that call.
        /// </summary>
        public DownloadImage(ILayout layout)
        {
            MarkerNumberManager.SetOnFirst();
            CreateDownloadImageFromLayout(layout);
        }

        /// <summary>
        /// Snapshot taken when the object was constructed; later changes to ECUTicks do not appear
        /// here.
        /// </summary>
        public byte[] CommonParameterImage
        {
            get { return _ecuTicks; }
        }

        /// <summary>
        /// This property and the image properties below allocate and fill a new buffer on every
        /// get, so callers that read one several times may keep the result.
        /// </summary>
        public byte[] ExternalInOutImage
        {
            get { return CreateExternlInOutImage(); }
        }

        public byte[] LogicalElementImage
        {
            get { return CreateLogicalElementImage(); }
        }

        public byte[] LogicalElementInputImage
        {
            get { return CreateLogicalElementInputImage(); }
        }

        public byte[] TimerImage
        {
            get { return CreateTimerImage(); }
        }

        public byte[] GateImage
        {
            get { return CreateGateImage(); }
        }

        public byte[] ValueComparatorImage
        {
            get { return CreateValueComparatorImage(); }
        }

        /// <summary>
        /// Built on each read from the ECUTicks currently held in CoreRepository, unlike the
        /// snapshot returned by CommonParameterImage.
        /// </summary>
        public byte[] CommonParameter
        {
            get { return CreateCommonParameterImage(); }
        }

        /// <summary>
        /// Works only on the given layout and never touches the stored lists, so it can run before
        /// or after construction. Gates and bidirectional gates share one limit, as do timers and
        /// staircase lights. Logical-element inputs are counted as the in points of each logical
        /// element. Worksheets and other types are not counted.
        /// </summary>
        public void CheckConsistency(ILayout layout)
        {
            uint logicalElementCount = 0;
            uint logicalElementInputsCount = 0;
            uint timerCount = 0;
            uint gateCount = 0;
            uint valueComparatorCounter = 0;
            uint externalInCounter = 0;
            uint externalOutCounter = 0;

            foreach (IElement element in layout.GetElements())
            {
                switch (TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId))
                {
                    case TemplateDefinitions.ElementTypes.ElementTypeGate:
                    case TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
                        gateCount++;
                        break;

                    case TemplateDefinitions.ElementTypes.ElementTypeGatter:
                        logicalElementCount++;
                        logicalElementInputsCount += (uint)element.GetInPoints().Count;
                        break;

                    case TemplateDefinitions.ElementTypes.ElementTypeInput:
                        externalInCounter++;
                        break;

                    case TemplateDefinitions.ElementTypes.ElementTypeOutput:
                        externalOutCounter++;
                        break;

                    case TemplateDefinitions.ElementTypes.ElementTypeTimer:
                    case TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight:
                        timerCount++;
                        break;

                    case TemplateDefinitions.ElementTypes.ElementTypeValueComparer:
                        valueComparatorCounter++;
                        break;
                }
            }

            // Inputs and outputs each have their own maximum and must also fit together into the
            // shared communication-object slots. The first limit exceeded decides which exception
            // is thrown, in the order these checks appear.
            if ((externalInCounter > DownloadDefinitions.MaxExternalIn) || (externalOutCounter > DownloadDefinitions.MaxExternalOut) || ((externalInCounter + externalOutCounter) > DownloadDefinitions.MaxCommunicationObjects))
                throw new TooManyCommObjectsException();

            if (gateCount > DownloadDefinitions.MaxGates)
                throw new TooManyGatesException();

            if (logicalElementInputsCount > DownloadDefinitions.MaxLogicalElementInputs)
                throw new TooManyLogicalElementInputsException();

            if (logicalElementCount > DownloadDefinitions.MaxLogicalElements)
                throw new TooManyGatterException();

            if (timerCount > DownloadDefinitions.MaxTimers)
                throw new TooManyTimersException();

            if (valueComparatorCounter > DownloadDefinitions.MaxValueComparators)
                throw new TooManyValueComparatorsException();
        }

        private byte[] CreateLogicalElementInputImage()
        {
            // The buffer size depends only on the limits, not on the layout; for example, an
            // ImageSize of 4 and a maximum of 10 give 40 bytes. Unused slots keep the default
            // bytes.
            byte[] imageBuffer = new byte[DownloadComponent.Parameter.LogicalElementInputParameter.ImageSize * DownloadDefinitions.MaxLogicalElementInputs];
            Parameter.LogicalElementInputParameter defaultElement = new Parameter.LogicalElementInputParameter();

            int i;
			
			// fill image with defaults
            for (i = 0; i < DownloadDefinitions.MaxLogicalElementInputs; i++)
            {
                System.Array.Copy(defaultElement.AsImage, 0, imageBuffer, 
                    i * Parameter.LogicalElementInputParameter.ImageSize, Parameter.LogicalElementInputParameter.ImageSize);
            }

            // The key is the running input number, so key 2 with ImageSize 4 lands at bytes 8 to
            // 11. A key at or beyond the maximum makes Array.Copy throw, because the buffer has no
            // slot for it.
            System.Collections.IDictionaryEnumerator enumerator = _logicalElementInputs.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Parameter.LogicalElementInputParameter param = (Parameter.LogicalElementInputParameter)enumerator.Entry.Value;
                System.Array.Copy(param.AsImage, 0, imageBuffer, (uint)enumerator.Key * Parameter.LogicalElementInputParameter.ImageSize, Parameter.LogicalElementInputParameter.ImageSize);
            }

            return imageBuffer;
        }

        private byte[] CreateGateImage()
        {
            // One slot per allowed gate, filled with the default gate bytes before the real gates
            // are placed.
            byte[] imageBuffer = new byte[Parameter.GateParameter.ImageSize * DownloadDefinitions.MaxGates];
            Parameter.GateParameter defaultElement = new Parameter.GateParameter();

            int i;

			// fill image with defaults
            for (i = 0; i < DownloadDefinitions.MaxGates; i++)
            {
                System.Array.Copy(defaultElement.AsImage, 0,
                    imageBuffer, i * Parameter.GateParameter.ImageSize, Parameter.GateParameter.ImageSize);
            }

            System.Collections.IDictionaryEnumerator enumerator = _gates.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Parameter.GateParameter param = (Parameter.GateParameter)enumerator.Entry.Value;
                // Placement uses param.ElementIndex, which is also the list key. An index at or
                // above MaxGates makes Array.Copy throw, since CheckConsistency limits counts, not
                // index values.
                System.Array.Copy(param.AsImage, 0, imageBuffer, param.ElementIndex * Parameter.GateParameter.ImageSize, Parameter.GateParameter.ImageSize);
            }

            return imageBuffer;
        }

        private byte[] CreateLogicalElementImage()
        {
            // Same default-then-overwrite layout as the other images, with MaxLogicalElements
            // slots.
            byte[] imageBuffer = new byte[Parameter.LogicalElementParameter.ImageSize * DownloadDefinitions.MaxLogicalElements];
            Parameter.LogicalElementParameter defaultElement = new Parameter.LogicalElementParameter();

            int i;
			
			// fill image with defaults
            for (i = 0; i < DownloadDefinitions.MaxLogicalElements; i++)
            {
                System.Array.Copy(defaultElement.AsImage, 0, imageBuffer,
                     i * Parameter.LogicalElementParameter.ImageSize, Parameter.LogicalElementParameter.ImageSize);
            }

            System.Collections.IDictionaryEnumerator enumerator = _logicalElements.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Parameter.LogicalElementParameter param = (Parameter.LogicalElementParameter)enumerator.Entry.Value;
                // Each logical element lands at its own ElementIndex slot, independent of the
                // input numbering built from the same list.
                System.Array.Copy(param.AsImage, 0, imageBuffer, param.ElementIndex * Parameter.LogicalElementParameter.ImageSize, Parameter.LogicalElementParameter.ImageSize);
            }

            return imageBuffer;
        }

        private byte[] CreateTimerImage()
        {
            // Timers and staircase lights share this buffer, so their element indices must not
            // collide; SortedList.Add already rejects duplicates during loading.
            byte[] imageBuffer = new byte[Parameter.TimerParameter.ImageSize * DownloadDefinitions.MaxTimers];
            Parameter.TimerParameter defaultElement = new Parameter.TimerParameter();

            int i;

			// fill image with defaults
            for (i = 0; i < DownloadDefinitions.MaxTimers; i++)
            {
                System.Array.Copy(defaultElement.AsImage, 0, imageBuffer,
                    i * Parameter.TimerParameter.ImageSize, Parameter.TimerParameter.ImageSize);
            }

            System.Collections.IDictionaryEnumerator enumerator = _timers.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Parameter.TimerParameter param = (Parameter.TimerParameter)enumerator.Entry.Value;
                System.Array.Copy(param.AsImage, 0, imageBuffer, param.ElementIndex * Parameter.TimerParameter.ImageSize, Parameter.TimerParameter.ImageSize);
            }

            return imageBuffer;
        }

        private byte[] CreateCommonParameterImage()
        {
            CoreRepository coreInstance = CoreRepository.Instance;
            var layout = coreInstance.LayoutToDeviceBroker;
            // ECUTicks is read from the shared initialization parameters at call time, so the
            // result follows any change made there.
            uint ecuTicks = coreInstance.InitializationParameter.ECUTicks;

            Parameter.CommonParameters commonParameter = new Parameter.CommonParameters(ecuTicks);

            return commonParameter.AsImage;
        }

        private byte[] CreateValueComparatorImage()
        {
            // One slot per allowed value comparator, filled with default bytes.
            byte[] imageBuffer = new byte[Parameter.ValueComparatorParameter.ImageSize * DownloadDefinitions.MaxValueComparators];
            Parameter.ValueComparatorParameter defaultElement = new Parameter.ValueComparatorParameter();

            int i;

			// fill image with defaults
            for (i = 0; i < DownloadDefinitions.MaxValueComparators; i++)
            {
                System.Array.Copy(defaultElement.AsImage, 0, imageBuffer,
                    i * Parameter.ValueComparatorParameter.ImageSize, Parameter.ValueComparatorParameter.ImageSize);
            }

            System.Collections.IDictionaryEnumerator enumerator = _comparators.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Parameter.ValueComparatorParameter param = (Parameter.ValueComparatorParameter)enumerator.Entry.Value;
                System.Array.Copy(param.AsImage, 0, imageBuffer, param.ElementIndex * Parameter.ValueComparatorParameter.ImageSize, Parameter.ValueComparatorParameter.ImageSize);
            }

            return imageBuffer;
        }

        private byte[] CreateExternlInOutImage()
        {
            // Inputs and outputs share this single region, so an input and an output with the same
            // ElementIndex collide. Loading rejects that case on the shared list's Add.
            byte[] imageBuffer = new byte[Parameter.ExternalInOutParameter.ImageSize * DownloadDefinitions.MaxCommunicationObjects];
            Parameter.ExternalInOutParameter defaultElement = new Parameter.ExternalInOutParameter();

            int i;

			// fill image with defaults
            for (i = 0; i < DownloadDefinitions.MaxCommunicationObjects; i++)
            {
                System.Array.Copy(defaultElement.AsImage, 0, imageBuffer,
                     i * Parameter.ExternalInOutParameter.ImageSize, Parameter.ExternalInOutParameter.ImageSize);
            }

            System.Collections.IDictionaryEnumerator enumerator = _externalInOut.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Parameter.ExternalInOutParameter param = (Parameter.ExternalInOutParameter)enumerator.Entry.Value;
                // Each communication object is copied to the slot given by its own ElementIndex.
                System.Array.Copy(param.AsImage, 0, imageBuffer, param.ElementIndex * Parameter.ExternalInOutParameter.ImageSize, Parameter.ExternalInOutParameter.ImageSize);
            }

            return imageBuffer;
        }

        private void CreateDownloadImageFromLayout(ILayout layout)
        {
            // Clearing first ensures the lists reflect only this layout.
            _externalInOut.Clear();
            _logicalElementInputs.Clear();
            _logicalElements.Clear();
            _gates.Clear();
            _timers.Clear();
            _comparators.Clear();
            LoadElementsFromLayout(layout);
        }

        /// <summary>
        /// Worksheet elements are skipped. Any type not listed throws InvalidElementTypeException
        /// and stops loading partway, leaving the lists partly filled.
        /// </summary>
        private void LoadElementsFromLayout(ILayout layout)
        {
            foreach (IElement element in layout.GetElements())
            {
                TemplateDefinitions.ElementTypes elementType = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
                switch (elementType)
                {
                    case TemplateDefinitions.ElementTypes.ElementTypeGate:
                    case TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
                        Parameter.GateParameter g = new Parameter.GateParameter(element);
                        _gates.Add(g.ElementIndex, g);
                        break;

                    case TemplateDefinitions.ElementTypes.ElementTypeGatter:
                        Parameter.LogicalElementParameter l = new Parameter.LogicalElementParameter(element);
                        _logicalElements.Add(l.ElementIndex, l);
                        break;

                    case TemplateDefinitions.ElementTypes.ElementTypeInput:
                    case TemplateDefinitions.ElementTypes.ElementTypeOutput:
                        Parameter.ExternalInOutParameter ext = new Parameter.ExternalInOutParameter(element);
                        _externalInOut.Add(ext.ElementIndex, ext);
                        break;

                    case TemplateDefinitions.ElementTypes.ElementTypeValueComparer:
                        Parameter.ValueComparatorParameter vc = new Parameter.ValueComparatorParameter(element);
                        _comparators.Add(vc.ElementIndex, vc);
                        break;

                    case TemplateDefinitions.ElementTypes.ElementTypeTimer:
                    case TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight:
                        Parameter.TimerParameter t = new Parameter.TimerParameter(element);
                        _timers.Add(t.ElementIndex, t);
                        break;

                    case TemplateDefinitions.ElementTypes.ElementTypeWorksheet:
                        break;

                    default:
                        throw new InvalidElementTypeException();
                }
            }
            // Must run after the loop, because input numbering walks the complete set of logical
            // elements in index order.
            LoadLogicalElementInputs();
            // Stores the snapshot that CommonParameterImage returns.
            _ecuTicks = CreateCommonParameterImage();
        }

        /// <summary>
        /// Numbers inputs consecutively across logical elements in ascending ElementIndex order.
        /// For example, an element at index 0 with 2 inputs and one at index 1 with 3 inputs give
        /// keys 0 and 1, then 2, 3 and 4.
        /// </summary>
        private void LoadLogicalElementInputs()
        {
            uint index = 0;
            foreach (Parameter.LogicalElementParameter element in _logicalElements.Values)
            {
                foreach (Parameter.LogicalElementInputParameter inPoint in element.InPoints)
                {
                    _logicalElementInputs.Add(index, inPoint);
                    ++index;
                }
            }
        }
    }
}
