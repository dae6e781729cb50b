/*
 * Rebuilds a logic layout and its drawing positions from a device whose configuration is stored as
 * fixed-width hex records inside its parameters, then writes both into one XML file. The
 * constructor caches the device parameters in display order. For each kind of block, the values in
 * one display-order range are joined into a string. That string is cut into fixed-size slots, and
 * each slot goes to a nested creator that adds an element to the shared layout only when the slot
 * is not marked empty. The creators also turn the numeric addresses in their records into a link
 * type and a slot or marker index. After every element exists, CreateLinks resolves those indices
 * across all creator maps and adds each link once. Import needs this order: communication objects
 * first, links after all blocks, worksheets last, then saving the logic layout before the
 * graphical data.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Collections;
using InteropDalralioDom;
using LSGLLogic.LSGLLoader;
using LSGLLogic.LSGLUtilities;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using MelriVel;

namespace Ets2Import
{
    /// <summary>
    /// The class is used by constructing it for one device and one file path, calling Import, then
    /// reading Layout. The static address helpers are internal and are also called from inside the
    /// nested creator classes.
    /// </summary>
    public class Ets2LayoutImport
    {
        IDevice _device = null;
        string _xmlFilename = "";

        /// <summary>
        /// The one layout for this instance; every element and link added by the creators goes into
        /// it, and the Layout property returns this same object.
        /// </summary>
        ILayout _layout = LSGLLogicInterfaces.LogicRegistry.LogicFactory.CreateLayout();
        /// <summary>
        /// Keyed by the slot position of the communication object record (0–199), with gaps for
        /// empty slots. This keying is needed because input and output addresses decode to these
        /// same slot numbers, and GetCommunicationObjectByIndex looks them up by key.
        /// </summary>
        SortedList _mapCOsIndexToObject = new SortedList();
        /// <summary>
        /// The gatter map, like the gate, timer and worksheet maps, is keyed by a running count of
        /// kept creators, so keys stay dense when empty slots are skipped. These keys only decide
        /// iteration order; no lookup is done by key.
        /// </summary>
        SortedList _mapGattersIndexToObject = new SortedList();
        SortedList _mapGatesIndexToObject = new SortedList();
        SortedList _mapTimersIndexToObject = new SortedList();
        SortedList _mapWorksheetsIndexToObject = new SortedList();
        /// <summary>
        /// Maps UniqueNumber to the device's communication object; iterating it yields ascending
        /// UniqueNumber, which decides which object GetCorrespondingDalralioDomCO picks when two
        /// share a slot.
        /// </summary>
        SortedList _allCommunicationObjects = new SortedList();
        /// <summary>
        /// Maps DisplayOrder to device parameter, so each Get…AsString helper joins values in
        /// ascending display order. Two parameters with the same DisplayOrder make SortedList.Add
        /// throw during construction.
        /// </summary>
        SortedList _sortedParameterList = new SortedList();

        /// <summary>
        /// Each link slot spans three address units, so only addresses at a multiple of 3 from a
        /// range's start count. With the bounds below, the input and output ranges each give
        /// indices 0–199 (200 slots, matching s_maxCountOfCommunicationObjects) and the marker
        /// range gives 0–129.
        /// </summary>
        internal static uint s_bytesRequieredPerObjectLink = 3;
        /// <summary>
        /// The three ranges are disjoint: the output range ends at 2391 and the marker range starts
        /// at 2392, so any address matches at most one range.
        /// </summary>
        internal static uint s_addressRangeLowInput = 49408;
        internal static uint s_addressRangeHighInput = 50007;
        internal static uint s_addressRangeLowOutput = 1792;
        internal static uint s_addressRangeHighOutput = 2391;
        internal static uint s_addressRangeLowMarker = 2392;
        internal static uint s_addressRangeHighMarker = 2781;

        #region private constants
        /// <summary>
        /// These are inclusive display-order ranges whose parameter values, joined in order, form
        /// each functional record string: 1000–1012 for communication objects, 1100–1111 for
        /// gatters, 1200–1204 for gates and 1300–1302 for timers. Parameters outside every range
        /// are ignored.
        /// </summary>
        const int s_paranameDisplayOrderStartCo = 1000;
        const int s_paranameDisplayOrderEndCo = 1012;
        const int s_paranameDisplayOrderStartGatter = 1100;
        const int s_paranameDisplayOrderEndGatter = 1111;
        const int s_paranameDisplayOrderStartGate = 1200;
        const int s_paranameDisplayOrderEndGate = 1204;
        /// <summary>
        /// The three timer parameters must together supply at least 30 × 22 = 660 characters, or
        /// cutting the timer records throws.
        /// </summary>
        const int s_paranameDisplayOrderStartTimer = 1300;
        const int s_paranameDisplayOrderEndTimer = 1302;
        /// <summary>
        /// The 2000-series ranges feed the UI record strings of the same block kinds. Worksheets
        /// have only a UI range and no functional range.
        /// </summary>
        const int s_paranameDisplayOrderStartCoUi = 2000;
        const int s_paranameDisplayOrderEndCoUi = 2012;
        const int s_paranameDisplayOrderStartGatterUi = 2100;
        const int s_paranameDisplayOrderEndGatterUi = 2111;
        const int s_paranameDisplayOrderStartGateUi = 2200;
        const int s_paranameDisplayOrderEndGateUi = 2211;
        /// <summary>
        /// The timer UI range 2300–2306 must supply 30 records of 56 characters, 1680 characters in
        /// all.
        /// </summary>
        const int s_paranameDisplayOrderStartTimerUi = 2300;
        const int s_paranameDisplayOrderEndTimerUi = 2306;
        const int s_paranameDisplayOrderStartWorksheetUi = 2400;
        const int s_paranameDisplayOrderEndWorksheetUi = 2406;

        /// <summary>
        /// These are slot counts and record widths in characters. Each joined string must be at
        /// least count × width long, for example 200 × 16 = 3200 characters for communication
        /// object functional data and 50 × 56 = 2800 for gatter UI data. A shorter string makes
        /// Substring throw ArgumentOutOfRangeException while the records are cut.
        /// </summary>
        const int s_maxCountOfCommunicationObjects = 200;
        const int s_sizeOfCommunicationObjectFunctionalInfo = 16;
        const int s_sizeOfCommunicationObjectUiInfo = 16;
        const int s_maxCountOfGatters = 50;
        const int s_sizeOfGatterFunctionalInfo = 56;
        const int s_sizeOfGatterUiInfo = 56;
        const int s_maxCountOfGates = 50;
        const int s_sizeOfGateFunctionalInfo = 22;
        /// <summary>
        /// Gate and timer functional records are 22 characters wide, but their UI records are 56,
        /// like gatter and worksheet UI records. A 56-character UI record is a 36-character name
        /// followed by number, X, Y, width and height as four hex digits each.
        /// </summary>
        const int s_sizeOfGateUiInfo = 56;
        const int s_maxCountTimers = 30;
        const int s_sizeOfTimerFunctionalInfo = 22;
        const int s_sizeOfTimerUiInfo = 56;
        const int s_maxCountOfWorksheets = 30;
        const int s_sizeOfWorksheetUiInfo = 56;
        #endregion

        /// <summary>
        /// Both caches are filled here, once. Import works from these snapshots and does not reread
        /// _device, so parameter changes made after construction are not imported.
        /// </summary>
        public Ets2LayoutImport(IDevice device, string xmlFilename)
        {
            _device = device;
            _xmlFilename = xmlFilename;
            CacheAllCommunicationObjects();
            CacheAllDeviceParameters();
        }

        /// <summary>
        /// Returns the object that Import fills. Before Import it is the layout exactly as the
        /// factory created it at construction.
        /// </summary>
        public ILayout Layout
        {
            get { return _layout; }
        }

        /// <summary>
        /// Throws ArgumentException before changing anything when the device check fails. Otherwise
        /// it clears the creator maps so that linking sees only this run's creators. It then builds
        /// elements and links, writes the logic layout, and after that adds the graphical positions
        /// to the same file.
        /// </summary>
        public void Import()
        {
            if (IsETS2Configuration() == false)
            {
                throw new ArgumentException("This device does not contain a valid ETS2 configuration");
            }

            _mapCOsIndexToObject.Clear();
            _mapGatesIndexToObject.Clear();
            _mapTimersIndexToObject.Clear();
            _mapGattersIndexToObject.Clear();
            _mapWorksheetsIndexToObject.Clear();

            // The old device's configuration is taken over as it is: its points are negated before
            // they are linked, which the validators refuse step by step, so they are suspended
            // while the layout is built.
            LSGLLogicInterfaces.LSGLValidatorInterfaces.ValidatorRegistry.Validator?.SuspendValidation();
            // The finally block resumes validation even when building throws. An exception from a
            // creator also skips both saves, so the file is written only after the build has
            // finished.
            try
            {
                InitializeFromDevice();
            }
            finally
            {
                LSGLLogicInterfaces.LSGLValidatorInterfaces.ValidatorRegistry.Validator?.ResumeValidation();
            }
            // SaveGraphicalRepresentation loads _xmlFilename and needs a root element there, so it
            // runs after the logic layout has been saved to that path.
            SaveLogicLayout();
            SaveGraphicalRepresentation();
        }

        /// <summary>
        /// Wraps the interop device in a new MelriVel.Device on every call and returns its
        /// IsEts2DRAVEVIOOrBelveRixLogicTime flag; nothing is cached.
        /// </summary>
        public bool IsETS2Configuration()
        {
            MelriVel.Device dev = new MelriVel.Device(_device);
            return dev.IsEts2DRAVEVIOOrBelveRixLogicTime;
        }

        #region import link info types
        /// <summary>
        /// NotLinked is the first member, so it is also the value of any LinkedToTypes field that
        /// is never assigned, as with a normal timer's output.
        /// </summary>
        internal enum LinkedToTypes { NotLinked, LinkedToMarker, LinkedToOutput, LinkedToInput };

        /// <summary>
        /// Tests input, then marker, then output; because the ranges are disjoint, this order does
        /// not change the result. For example, 49411 is an input (offset 3), 2395 is a marker, 1795
        /// is an output, while 1793 and 0 give NotLinked (off the 3-unit grid, or outside every
        /// range).
        /// </summary>
        internal static LinkedToTypes GetLinkType(uint address)
        {
            LinkedToTypes rtype = LinkedToTypes.NotLinked;
            if (IsLinkedToInput(address))
            {
                rtype = LinkedToTypes.LinkedToInput;
            }
            else if (IsLinkedToMarker(address))
            {
                rtype = LinkedToTypes.LinkedToMarker;
            }
            else if (IsLinkedToOutput(address))
            {
                rtype = LinkedToTypes.LinkedToOutput;
            }

            return rtype;
        }

        /// <summary>
        /// True when the address starts an input, marker or output slot.
        /// GatterCreator.GetInputCount uses this to find the highest input entry in use.
        /// </summary>
        internal static bool IsValidLinkAddress(uint address)
        {
            if (IsLinkedToInput(address) ||
                IsLinkedToMarker(address) ||
                IsLinkedToOutput(address))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The bounds are checked first, and &amp;&amp; stops there on failure, so the unsigned
        /// subtraction address − low never wraps below zero. The marker and output tests rely on
        /// the same order.
        /// </summary>
        internal static bool IsLinkedToInput(uint address)
        {
            if (address >= s_addressRangeLowInput &&
                address <= s_addressRangeHighInput &&
                ((address - s_addressRangeLowInput) % s_bytesRequieredPerObjectLink) == 0)
            {
                return true;
            }
            return false;
        }

        internal static bool IsLinkedToOutput(uint address)
        {
            if (address >= s_addressRangeLowOutput &&
                address <= s_addressRangeHighOutput &&
                ((address - s_addressRangeLowOutput) % s_bytesRequieredPerObjectLink) == 0)
            {
                return true;
            }
            return false;
        }

        internal static bool IsLinkedToMarker(uint address)
        {
            if (address >= s_addressRangeLowMarker &&
                address <= s_addressRangeHighMarker &&
                ((address - s_addressRangeLowMarker) % s_bytesRequieredPerObjectLink) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a marker address to its zero-based slot, for example 2398 → offset 6 → index 2. An
        /// address outside the range or off the 3-unit grid throws, which is why every caller first
        /// classifies the address with GetLinkType.
        /// </summary>
        internal static int GetIndexOfMarkerFromAddress(uint address)
        {
            if (address < s_addressRangeLowMarker ||
                address > s_addressRangeHighMarker ||
                ((address - s_addressRangeLowMarker) % s_bytesRequieredPerObjectLink) != 0)
            {
                throw new ArgumentException(String.Format("{0} is not a valid marker address", address.ToString("x8")));
            }

            uint offset = address - s_addressRangeLowMarker;
            return (int)(offset / s_bytesRequieredPerObjectLink);
        }

        /// <summary>
        /// Does the same for inputs: 49408 → 0 and 50005 → 199, the last slot. 50007 lies inside
        /// the bounds but off the grid (offset 599), so it throws.
        /// </summary>
        internal static int GetIndexOfInputFromAddress(uint address)
        {
            if (address < s_addressRangeLowInput ||
                address > s_addressRangeHighInput ||
                ((address - s_addressRangeLowInput) % s_bytesRequieredPerObjectLink) != 0)
            {
                throw new ArgumentException(String.Format("{0} is not a valid input address", address.ToString("x8")));
            }

            uint offset = address - s_addressRangeLowInput;
            return (int)(offset / s_bytesRequieredPerObjectLink);
        }

        /// <summary>
        /// Does the same for outputs: 1792 → 0 and 2389 → 199. An output index is also a
        /// communication object slot, which is how FindInPoint and FindOutPoint reach a
        /// communication object from an address.
        /// </summary>
        internal static int GetIndexOfOutputFromAddress(uint address)
        {
            if (address < s_addressRangeLowOutput ||
                address > s_addressRangeHighOutput ||
                ((address - s_addressRangeLowOutput) % s_bytesRequieredPerObjectLink) != 0)
            {
                throw new ArgumentException(String.Format("{0} is not a valid output address", address.ToString("x8")));
            }

            uint offset = address - s_addressRangeLowOutput;
            return (int)(offset / s_bytesRequieredPerObjectLink);
        }
        #endregion

        #region CacheAllCommunicationObjects
        /// <summary>
        /// Called once from the constructor. CommunicationObjectCreator later finds entries here by
        /// comparing UniqueNumber / 10 with its slot.
        /// </summary>
        void CacheAllCommunicationObjects()
        {
            _allCommunicationObjects.Clear();
            foreach (IDeviceCommunicationObject devCo in _device.VisibleDeviceCommunicationObjects)
            {
                // Keyed by UniqueNumber, so a duplicate number throws. Only visible communication
                // objects are cached, so a slot whose object is not visible has no match in
                // GetCorrespondingDalralioDomCO.
                _allCommunicationObjects.Add(devCo.CommunicationObject.UniqueNumber, devCo.CommunicationObject);
            }
        }
        #endregion

        #region initialize from device
        /// <summary>
        /// Writes one GraphicalElement per created element under GraphicalLayout/GraphicalElements
        /// and saves the file in place. Elements are grouped by kind in the order gatters, timers,
        /// gates, communication objects, worksheets, each group in ascending map-key order.
        /// </summary>
        void SaveGraphicalRepresentation()
        {
            XmlDocument xmlFile = new XmlDocument();
            // With no resolver set, external resources referenced by the file are not fetched
            // while it loads.
            xmlFile.XmlResolver = null;
            xmlFile.Load(_xmlFilename);

            // A null result means the root has no GraphicalLayout child yet. Otherwise the child's
            // old content is cleared, so running the import again replaces the element list
            // instead of adding to it.
            System.Xml.XmlNode uiInformationNode = XMLHelper.FindChildByName(xmlFile.DocumentElement, "GraphicalLayout");

            if (uiInformationNode == null)
            {
                // create gui information node
                uiInformationNode = xmlFile.CreateNode(XmlNodeType.Element, "GraphicalLayout", null);
                xmlFile.DocumentElement.AppendChild(uiInformationNode);
            }
            else
            {
                uiInformationNode.RemoveAll();
            }

            XmlNode graphicalElementsNode = xmlFile.CreateNode(XmlNodeType.Element, "GraphicalElements", null);
            uiInformationNode.AppendChild(graphicalElementsNode);

            // store all gatters
            foreach (GatterCreator gatterCreator in _mapGattersIndexToObject.Values)
            {
                AppendGraphicalElementInformation(graphicalElementsNode, gatterCreator.Gatter.GetId(), gatterCreator.Position, gatterCreator.Size);
            }

            // store all timers
            foreach (TimerCreator timercreator in _mapTimersIndexToObject.Values)
            {
                AppendGraphicalElementInformation(graphicalElementsNode, timercreator.TimerOrStaircase.GetId(), timercreator.Position, timercreator.Size);
            }

            // store all gates
            foreach (GateCreator gatecreator in _mapGatesIndexToObject.Values)
            {
                AppendGraphicalElementInformation(graphicalElementsNode, gatecreator.Gate.GetId(), gatecreator.Position, gatecreator.Size);
            }

            // store all communication objects
            foreach (CommunicationObjectCreator cocreator in _mapCOsIndexToObject.Values)
            {
                AppendGraphicalElementInformation(graphicalElementsNode, cocreator.ExternalInOut.GetId(), cocreator.Position, cocreator.Size);
            }

            // store all worksheets
            foreach (WorksheetCreator wscreator in _mapWorksheetsIndexToObject.Values)
            {
                AppendGraphicalElementInformation(graphicalElementsNode, wscreator.Worksheet.GetId(), wscreator.Position, wscreator.Size);
            }

            xmlFile.Save(_xmlFilename);
        }

        /// <summary>
        /// Writes the element id in decimal and converts the position with integer division. X is
        /// divided by 3, and Y is subtracted from 65535 and halved. For example, X = 100 and Y =
        /// 1000 give XPos 33 and YPos (65535 − 1000) / 2 = 32267.
        /// </summary>
        void AppendGraphicalElementInformation(System.Xml.XmlNode graphicalElementsNode, ulong id, Point position, Size size)
        {
            XmlDocument ownerDocument = graphicalElementsNode.OwnerDocument;

            XmlNode node = ownerDocument.CreateNode(XmlNodeType.Element, "GraphicalElement", null);
            graphicalElementsNode.AppendChild(node);

            XmlNode idNode = node.AppendChild(ownerDocument.CreateNode(XmlNodeType.Element, "Id", null));
            idNode.InnerText = id.ToString();

            XmlNode xposNode = node.AppendChild(ownerDocument.CreateNode(XmlNodeType.Element, "XPos", null));
            int xpos = position.X / 3;
            xposNode.InnerText = xpos.ToString();

            XmlNode yposNode = node.AppendChild(ownerDocument.CreateNode(XmlNodeType.Element, "YPos", null));
            // Y comes from four hex digits and so is at most 65535, which keeps YPos between 0 and
            // 32767.
            int ypos = (65535 - position.Y) / 2;
            yposNode.InnerText = ypos.ToString();
        }

        /// <summary>
        /// Hands serialization of _layout to XmlLayoutLoader for the same path that later receives
        /// the graphical data.
        /// </summary>
        void SaveLogicLayout()
        {
            LSGLLogic.LSGLLoader.XmlLayoutLoader loader = new XmlLayoutLoader(_xmlFilename);
            loader.Save(_layout);
        }

        /// <summary>
        /// Keys every device parameter by DisplayOrder. The Get…AsString helpers then scan all
        /// values and keep only those in their own range.
        /// </summary>
        void CacheAllDeviceParameters()
        {
            _sortedParameterList.Clear();

            foreach (InteropDalralioDom.IDeviceParameter param in _device.DeviceParameters)
            {
                _sortedParameterList.Add(param.Parameter.DisplayOrder, param);
            }
        }

        /// <summary>
        /// Communication objects are created first, then timers, gates and gatters. CreateLinks
        /// must run after all four because it resolves link indices across every creator map.
        /// Worksheets have no link data and are added last.
        /// </summary>
        void InitializeFromDevice()
        {
            // When either string of a block kind is empty, the matching Create method adds nothing
            // for that kind.
            string coInformationString = GetCommunicationObjectInformationAsString(_sortedParameterList);
            string coUiInformationString = GetCommunicationObjectUIInformationAsString(_sortedParameterList);
            CreateCommunicationObjects(coInformationString, coUiInformationString);

            string timerInformationString = GetTimerInformationAsString(_sortedParameterList);
            string timerUiInformationString = GetTimerUIInformationAsString(_sortedParameterList);
            CreateTimers(timerInformationString, timerUiInformationString);

            string gateInformationString = GetGateInformationAsString(_sortedParameterList);
            string gateUiInformationString = GetGateUIInformationAsString(_sortedParameterList);
            CreateGates(gateInformationString, gateUiInformationString);

            string gatterInformationString = GetGatterInformationAsString(_sortedParameterList);
            string gatterUiInformationString = GetGatterUIInformationAsString(_sortedParameterList);
            CreateGatters(gatterInformationString, gatterUiInformationString);

            CreateLinks();

            string worksheetUiInformationString = GetWorksheetUIInformationAsString(_sortedParameterList);
            CreateWorksheets(worksheetUiInformationString);
        }

        /// <summary>
        /// In-points are linked first, then out-points. A connection described by both of its ends
        /// is created in the first pass and skipped in the second by IsLinkAlreadyCreated.
        /// </summary>
        void CreateLinks()
        {
            CreateLinksOfInPoints();
            CreateLinksOfOutPoints();

        }

        /// <summary>
        /// Only gates, gatters and timers carry output link data; communication objects take part
        /// only as link ends. A normal timer keeps OutputIsLinkedTo at NotLinked, so among timers
        /// only staircases can have an output target here.
        /// </summary>
        void CreateLinksOfOutPoints()
        {
            foreach (GateCreator gateCreator in _mapGatesIndexToObject.Values)
            {
                CreateLinkForOutPoint(gateCreator.Gate, "Out", gateCreator.OutputIsLinkedTo, gateCreator.OutputLinkIndex);
            }

            foreach (GatterCreator gatterCreator in _mapGattersIndexToObject.Values)
            {
                CreateLinkForOutPoint(gatterCreator.Gatter, "Out", gatterCreator.OutputLinkedTo, gatterCreator.OutputLinkIndex);
            }

            foreach (TimerCreator timerCreator in _mapTimersIndexToObject.Values)
            {
                CreateLinkForOutPoint(timerCreator.TimerOrStaircase, "Out", timerCreator.OutputIsLinkedTo, timerCreator.OutputLinkIndex);
            }
        }

        /// <summary>
        /// For each input that names a source, the matching out-point is found and linked. Gatter
        /// inputs are named In1 to InN, where N is the in-point count of the created element.
        /// </summary>
        void CreateLinksOfInPoints()
        {
            // links of gates
            foreach (GateCreator gateCreator in _mapGatesIndexToObject.Values)
            {
                CreateLinkForInPoint(gateCreator.Gate, "ControlIn", gateCreator.ControlInputIsLinkedTo, gateCreator.ControlInputLinkIndex);
                CreateLinkForInPoint(gateCreator.Gate, "In", gateCreator.InputIsLinkedTo, gateCreator.InputLinkIndex);
            }

            // links of gatters
            foreach (GatterCreator gatterCreator in _mapGattersIndexToObject.Values)
            {
                // The count comes from the element, the same count CreateInputLinkInfos used to
                // build its entries, so GetInputLinkedTo and GetInputLinkIndex find every name
                // asked for here.
                for (int inputNumber = 1; inputNumber <= gatterCreator.Gatter.GetInPoints().Count; inputNumber++)
                {
                    string inputname = String.Format("In{0}", inputNumber);
                    CreateLinkForInPoint(gatterCreator.Gatter, inputname, gatterCreator.GetInputLinkedTo(inputname), gatterCreator.GetInputLinkIndex(inputname));
                }
            }

            // links of timers
            foreach (TimerCreator timerCreator in _mapTimersIndexToObject.Values)
            {
                CreateLinkForInPoint(timerCreator.TimerOrStaircase, "In", timerCreator.InputIsLinkedTo, timerCreator.InputLinkIndex);
            }
        }

        /// <summary>
        /// Links this element's output to the in-point its record names. LinkedToOutput means the
        /// In point of the communication object in that slot; LinkedToMarker means the first
        /// in-point found that reads the same marker. Example: gate A writes marker 5 and gate B
        /// reads it. The in-point pass already linked A.Out to B.In, so when B is the first reader
        /// found, the duplicate check skips the link here.
        /// </summary>
        void CreateLinkForOutPoint(IElement sourceElement, string outpointName, LinkedToTypes outLinkedTo, int outLinkToIndex)
        {
            IOutPoint outPoint = sourceElement.GetOutPoint(outpointName);
            if (outLinkedTo != LinkedToTypes.NotLinked)
            {
                IInPoint inPoint = FindInPoint(outLinkedTo, outLinkToIndex);
                if (IsLinkAlreadyCreated(inPoint, outPoint) == false)
                {
                    // The command takes the out-point first and the in-point second, the same
                    // argument order CreateLinkForInPoint uses.
                    IAddLinkComand comand = LogicRegistry.LogicComandFactory.CreateAddLinkComand(outPoint, inPoint);
                    comand.Validate();
                    comand.Add();
                }
            }
        }

        /// <summary>
        /// Links a source out-point to this element's input. LinkedToInput takes the Out point of
        /// the communication object in that slot, LinkedToOutput takes the block that writes that
        /// output slot, and LinkedToMarker takes the first block that writes the marker. Example: a
        /// timer input address of 49411 reads input slot 1 and gets linked from communication
        /// object 1's Out point.
        /// </summary>
        void CreateLinkForInPoint(IElement sourceElement, string inpointName, LinkedToTypes inLinkedTo, int inLinkToIndex)
        {
            IInPoint sourceInPoint = sourceElement.GetInPoint(inpointName);
            if (inLinkedTo != LinkedToTypes.NotLinked)
            {
                IOutPoint outPoint = FindOutPoint(inLinkedTo, inLinkToIndex);
                if (IsLinkAlreadyCreated(sourceInPoint, outPoint) == false)
                {
                    IAddLinkComand comand = LogicRegistry.LogicComandFactory.CreateAddLinkComand(outPoint, sourceInPoint);
                    comand.Validate();
                    comand.Add();
                }
            }
        }

        /// <summary>
        /// Does a linear scan over every link already in the layout and compares both ends by
        /// reference, so the cost grows with the number of links added so far.
        /// </summary>
        bool IsLinkAlreadyCreated(IInPoint inPoint, IOutPoint outPoint)
        {
            foreach (ILink link in _layout.GetLinks())
            {
                if (link.GetInPoint() == inPoint && link.GetOutPoint() == outPoint)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only output and marker targets resolve to an in-point; any other link type leaves the
        /// result null.
        /// </summary>
        IInPoint FindInPoint(LinkedToTypes linkedTo, int linkedToIndex)
        {
            IInPoint inPoint = null;
            switch (linkedTo)
            {
                case LinkedToTypes.LinkedToOutput:
                    // GetCommunicationObjectByIndex throws when no communication object was kept
                    // for that slot, for example when its send flag marked it empty.
                    inPoint = GetCommunicationObjectByIndex(linkedToIndex).GetInPoint("In");
                    break;
                case LinkedToTypes.LinkedToMarker:
                    inPoint = FindInPointByMarker(linkedToIndex);
                    break;
            }
            return inPoint;
        }

        /// <summary>
        /// Resolves the source of an input. Reading an output slot does not use the communication
        /// object's own point; it uses the block whose output writes that slot.
        /// </summary>
        IOutPoint FindOutPoint(LinkedToTypes linkedTo, int linkedToIndex)
        {
            IOutPoint foundOutPoint = null;
            switch (linkedTo)
            {
                case LinkedToTypes.LinkedToInput:
                    foundOutPoint = GetCommunicationObjectByIndex(linkedToIndex).GetOutPoint("Out");
                    break;
                case LinkedToTypes.LinkedToOutput:
                    // The communication object is looked up first, so a slot without one throws
                    // before the search for the writing block starts.
                    IElement outElement = GetCommunicationObjectByIndex(linkedToIndex);
                    foundOutPoint = FindOutPointThroughExternalOutLinkInfo(outElement, linkedToIndex);
                    break;
                case LinkedToTypes.LinkedToMarker:
                    foundOutPoint = FindOutPointByMarker(linkedToIndex);
                    break;
            }

            return foundOutPoint;
        }

        /// <summary>
        /// IndexOfKey returns -1 for a slot with no creator, and GetByIndex(-1) then throws
        /// ArgumentOutOfRangeException. A key that is found always holds a valid creator, because
        /// only valid ones are stored.
        /// </summary>
        IElement GetCommunicationObjectByIndex(int index)
        {
            CommunicationObjectCreator communicationObjectCreator = (CommunicationObjectCreator)_mapCOsIndexToObject.GetByIndex(_mapCOsIndexToObject.IndexOfKey(index));
            return communicationObjectCreator.ExternalInOut;
        }

        /// <summary>
        /// Searches gates, then gatters, then staircases for the first block whose output writes
        /// the given output slot. When several blocks write the same slot, gates come before
        /// gatters and gatters before staircases. Returns null when no block writes the slot.
        /// </summary>
        IOutPoint FindOutPointThroughExternalOutLinkInfo(IElement outElement, int indexOfExternalOut)
        {
            foreach (GateCreator gateCreator in _mapGatesIndexToObject.Values)
            {
                if (gateCreator.OutputIsLinkedTo == LinkedToTypes.LinkedToOutput &&
                    gateCreator.OutputLinkIndex == indexOfExternalOut)
                {
                    return gateCreator.Gate.GetOutPoint("Out");
                }
            }

            foreach (GatterCreator gatterCreator in _mapGattersIndexToObject.Values)
            {
                if (gatterCreator.OutputLinkedTo == LinkedToTypes.LinkedToOutput &&
                    gatterCreator.OutputLinkIndex == indexOfExternalOut)
                {
                    return gatterCreator.Gatter.GetOutPoint("Out");
                }
            }

            foreach (TimerCreator timerCreator in _mapTimersIndexToObject.Values)
            {
                if (timerCreator.OutputIsLinkedTo == LinkedToTypes.LinkedToOutput &&
                    timerCreator.OutputLinkIndex == indexOfExternalOut &&
                    TemplateDefinitions.GetElementTypeFromTemplateId(timerCreator.TimerOrStaircase.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight)
                {
                    // This is a link to the staircase "output", as only staircases have link informations that link
                    // them to a communication object
                    return timerCreator.TimerOrStaircase.GetOutPoint("Out");
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same precedence but matches a marker index. For example, a gate and a gatter
        /// that both write marker 3 resolve to the gate's Out point. Returns null when nothing
        /// writes the marker.
        /// </summary>
        IOutPoint FindOutPointByMarker(int linkedToIndex)
        {
            foreach (GateCreator gateCreator in _mapGatesIndexToObject.Values)
            {
                if (gateCreator.OutputIsLinkedTo == LinkedToTypes.LinkedToMarker &&
                    gateCreator.OutputLinkIndex == linkedToIndex)
                {
                    return gateCreator.Gate.GetOutPoint("Out");
                }
            }

            foreach (GatterCreator gatterCreator in _mapGattersIndexToObject.Values)
            {
                if (gatterCreator.OutputLinkedTo == LinkedToTypes.LinkedToMarker &&
                    gatterCreator.OutputLinkIndex == linkedToIndex)
                {
                    return gatterCreator.Gatter.GetOutPoint("Out");
                }
            }

            foreach (TimerCreator timerCreator in _mapTimersIndexToObject.Values)
            {
                if (timerCreator.OutputIsLinkedTo == LinkedToTypes.LinkedToMarker &&
                    timerCreator.OutputLinkIndex == linkedToIndex &&
                    TemplateDefinitions.GetElementTypeFromTemplateId(timerCreator.TimerOrStaircase.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight)
                {
                    // This is a link to the staircase "output", as only staircases have link informations that link
                    // them to a communication object
                    return timerCreator.TimerOrStaircase.GetOutPoint("Out");
                }
            }

            return null;
        }

        /// <summary>
        /// Checks each gate's ControlIn before its In, then gatter inputs In1..InN, then timer
        /// inputs, and returns the first one that reads the marker. When several inputs read one
        /// marker, only that first one is returned; null means no input reads it.
        /// </summary>
        IInPoint FindInPointByMarker(int linkedToIndex)
        {
            foreach (GateCreator gateCreator in _mapGatesIndexToObject.Values)
            {
                if (gateCreator.ControlInputIsLinkedTo == LinkedToTypes.LinkedToMarker &&
                    gateCreator.ControlInputLinkIndex == linkedToIndex)
                {
                    return gateCreator.Gate.GetInPoint("ControlIn");
                }

                if (gateCreator.InputIsLinkedTo == LinkedToTypes.LinkedToMarker &&
                    gateCreator.InputLinkIndex == linkedToIndex)
                {
                    return gateCreator.Gate.GetInPoint("In");
                }
            }

            foreach (GatterCreator gatterCreator in _mapGattersIndexToObject.Values)
            {
                for (int inputNumber = 1; inputNumber <= gatterCreator.Gatter.GetInPoints().Count; inputNumber++)
                {
                    string inputname = String.Format("In{0}", inputNumber);
                    if (gatterCreator.GetInputLinkedTo(inputname) == LinkedToTypes.LinkedToMarker &&
                        gatterCreator.GetInputLinkIndex(inputname) == linkedToIndex)
                    {
                        return gatterCreator.Gatter.GetInPoint(inputname);
                    }
                }
            }

            foreach (TimerCreator timerCreator in _mapTimersIndexToObject.Values)
            {
                if (timerCreator.InputIsLinkedTo == LinkedToTypes.LinkedToMarker &&
                    timerCreator.InputLinkIndex == linkedToIndex)
                {
                    return timerCreator.TimerOrStaircase.GetInPoint("In");
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the functional helpers, the UI helpers skip DBNull values and cast each value to
        /// string, so a value of any other type throws InvalidCastException.
        /// </summary>
        string GetGatterUIInformationAsString(SortedList sortedParameterList)
        {
            string retValue = "";
            foreach (IDeviceParameter param in sortedParameterList.Values)
            {
                int displayOrder = param.Parameter.DisplayOrder;
                if (displayOrder >= s_paranameDisplayOrderStartGatterUi &&
                    displayOrder <= s_paranameDisplayOrderEndGatterUi &&
                    param.Value is System.DBNull == false)
                {
                    retValue += (string)param.Value;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Applies the same UI scan to the worksheet range 2400–2406.
        /// </summary>
        string GetWorksheetUIInformationAsString(SortedList sortedParameterList)
        {
            string retValue = "";
            foreach (IDeviceParameter param in sortedParameterList.Values)
            {
                int displayOrder = param.Parameter.DisplayOrder;
                if (displayOrder >= s_paranameDisplayOrderStartWorksheetUi &&
                    displayOrder <= s_paranameDisplayOrderEndWorksheetUi &&
                    param.Value is System.DBNull == false)
                {
                    retValue += (string)param.Value;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Applies the same UI scan to the gate range 2200–2211, which must add up to 50 × 56 =
        /// 2800 characters.
        /// </summary>
        string GetGateUIInformationAsString(SortedList sortedParameterList)
        {
            string retValue = "";
            foreach (IDeviceParameter param in sortedParameterList.Values)
            {
                int displayOrder = param.Parameter.DisplayOrder;
                if (displayOrder >= s_paranameDisplayOrderStartGateUi &&
                    displayOrder <= s_paranameDisplayOrderEndGateUi &&
                    param.Value is System.DBNull == false)
                {
                    retValue += (string)param.Value;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Applies the same UI scan to the communication object range 2000–2012, which must add up
        /// to 200 × 16 = 3200 characters.
        /// </summary>
        string GetCommunicationObjectUIInformationAsString(SortedList sortedParameterList)
        {
            string retValue = "";
            foreach (IDeviceParameter param in sortedParameterList.Values)
            {
                int displayOrder = param.Parameter.DisplayOrder;
                if (displayOrder >= s_paranameDisplayOrderStartCoUi &&
                    displayOrder <= s_paranameDisplayOrderEndCoUi &&
                    param.Value is System.DBNull == false)
                {
                    retValue += (string)param.Value;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Applies the same UI scan to the timer range 2300–2306.
        /// </summary>
        string GetTimerUIInformationAsString(SortedList sortedParameterList)
        {
            string retValue = "";
            foreach (IDeviceParameter param in sortedParameterList.Values)
            {
                int displayOrder = param.Parameter.DisplayOrder;
                if (displayOrder >= s_paranameDisplayOrderStartTimerUi &&
                    displayOrder <= s_paranameDisplayOrderEndTimerUi &&
                    param.Value is System.DBNull == false)
                {
                    retValue += (string)param.Value;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Cuts the worksheet UI string into 30 records of 56 characters and keeps only records
        /// with a nonzero number. For example, a record whose characters 36–39 are 0000 is skipped.
        /// An empty or null string means no worksheets.
        /// </summary>
        void CreateWorksheets(string uiInformation)
        {
            if (uiInformation != null && uiInformation.Length > 0)
            {
                ArrayList objectInfos = new ArrayList();
                for (int i = 0; i < s_maxCountOfWorksheets; i++)
                {
                    string uiInfoWs = uiInformation.Substring(i * s_sizeOfWorksheetUiInfo, s_sizeOfWorksheetUiInfo);
                    objectInfos.Add(new ObjectInfo(null, uiInfoWs));
                }

                int index = 0;
                foreach (ObjectInfo info in objectInfos)
                {
                    // WorksheetCreator adds its element to _layout inside its constructor, so a
                    // valid creator is already part of the layout when it is stored here.
                    WorksheetCreator creator = new WorksheetCreator(_layout, info.UiInfo);
                    if (creator.Valid)
                    {
                        _mapWorksheetsIndexToObject.Add(index++, creator);
                    }
                }
            }
        }

        /// <summary>
        /// Gatters need both strings. Records are paired by position, so record i of the functional
        /// string and record i of the UI string describe the same gatter.
        /// </summary>
        void CreateGatters(string information, string uiInformation)
        {
            if (information != null && information.Length > 0 &&
                uiInformation != null && uiInformation.Length > 0)
            {
                ArrayList objectInfos = new ArrayList();
                for (int i = 0; i < s_maxCountOfGatters; i++)
                {
                    string functionalInfoGatter = information.Substring(i * s_sizeOfGatterFunctionalInfo, s_sizeOfGatterFunctionalInfo);
                    string uiInfoGatter = uiInformation.Substring(i * s_sizeOfGatterUiInfo, s_sizeOfGatterUiInfo);
                    objectInfos.Add(new ObjectInfo(functionalInfoGatter, uiInfoGatter));
                }

                int index = 0;
                foreach (ObjectInfo info in objectInfos)
                {
                    // An empty slot (type FF) gives an invalid creator, which is dropped, so the
                    // keys count only kept gatters. For example, with slots 0 and 3 filled, the
                    // keys are 0 and 1.
                    GatterCreator creator = new GatterCreator(_layout, info.FunctionalInfo, info.UiInfo);
                    if (creator.Valid)
                    {
                        _mapGattersIndexToObject.Add(index++, creator);
                    }
                }
            }
        }

        /// <summary>
        /// Gate slot i pairs the functional record at character i × 22 with the UI record at
        /// character i × 56. A filter type of C0 marks an empty slot.
        /// </summary>
        void CreateGates(string information, string uiInformation)
        {
            if (information != null && information.Length > 0 &&
                uiInformation != null && uiInformation.Length > 0)
            {
                ArrayList objectInfos = new ArrayList();
                for (int i = 0; i < s_maxCountOfGates; i++)
                {
                    string functionalInfoGate = information.Substring(i * s_sizeOfGateFunctionalInfo, s_sizeOfGateFunctionalInfo);
                    string uiInfoGate = uiInformation.Substring(i * s_sizeOfGateUiInfo, s_sizeOfGateUiInfo);
                    objectInfos.Add(new ObjectInfo(functionalInfoGate, uiInfoGate));
                }

                int index = 0;
                foreach (ObjectInfo info in objectInfos)
                {
                    GateCreator creator = new GateCreator(_layout, info.FunctionalInfo, info.UiInfo);
                    if (creator.Valid)
                    {
                        _mapGatesIndexToObject.Add(index++, creator);
                    }
                }
            }
        }

        /// <summary>
        /// Timer slots are cut the same way into 30 records. TimerCreator decides from each valid
        /// record's addresses whether it becomes a staircase or a normal timer.
        /// </summary>
        void CreateTimers(string information, string uiInformation)
        {
            if (information != null && information.Length > 0 &&
                uiInformation != null && uiInformation.Length > 0)
            {
                ArrayList objectInfos = new ArrayList();
                for (int i = 0; i < s_maxCountTimers; i++)
                {
                    string functionalInfoTimer = information.Substring(i * s_sizeOfTimerFunctionalInfo, s_sizeOfTimerFunctionalInfo);
                    string uiInfoTimer = uiInformation.Substring(i * s_sizeOfTimerUiInfo, s_sizeOfTimerUiInfo);
                    objectInfos.Add(new ObjectInfo(functionalInfoTimer, uiInfoTimer));
                }

                int index = 0;
                foreach (ObjectInfo info in objectInfos)
                {
                    TimerCreator creator = new TimerCreator(_layout, info.FunctionalInfo, info.UiInfo);
                    if (creator.Valid)
                    {
                        _mapTimersIndexToObject.Add(index++, creator);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other Create methods, this one keys by slot index and advances the index for
        /// every record, so slot 7 stays key 7 even when earlier slots are empty. Link indices
        /// decoded from input and output addresses refer to these slot numbers.
        /// </summary>
        void CreateCommunicationObjects(string information, string uiInformation)
        {
            if (information != null && information.Length > 0 &&
                uiInformation != null && uiInformation.Length > 0)
            {
                ArrayList objectInfos = new ArrayList();
                for (int i = 0; i < s_maxCountOfCommunicationObjects; i++)
                {
                    string uiInfoCo = uiInformation.Substring(i * s_sizeOfCommunicationObjectUiInfo, s_sizeOfCommunicationObjectUiInfo);
                    string functionalInfoCo = information.Substring(i * s_sizeOfCommunicationObjectFunctionalInfo, s_sizeOfCommunicationObjectFunctionalInfo);
                    objectInfos.Add(new ObjectInfo(functionalInfoCo, uiInfoCo));
                }

                int index = 0;
                foreach (ObjectInfo info in objectInfos)
                {
                    // The slot index is passed on so that the creator can find the device
                    // communication object whose UniqueNumber / 10 equals it.
                    CommunicationObjectCreator creator = new CommunicationObjectCreator(_layout, info, index, _allCommunicationObjects);

                    if (creator.Valid)
                    {
                        _mapCOsIndexToObject.Add(index, creator);
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// The functional helpers append param.Value through string concatenation, so a DBNull or
        /// null value adds an empty string rather than being skipped or throwing.
        /// </summary>
        string GetCommunicationObjectInformationAsString(SortedList sortedParameterList)
        {
            string retValue = "";
            foreach (IDeviceParameter param in sortedParameterList.Values)
            {
                int displayOrder = param.Parameter.DisplayOrder;
                if (displayOrder >= s_paranameDisplayOrderStartCo &&
                    displayOrder <= s_paranameDisplayOrderEndCo)
                {
                    retValue += param.Value;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Joins the gatter functional range 1100–1111, which must supply 50 × 56 = 2800
        /// characters.
        /// </summary>
        string GetGatterInformationAsString(SortedList sortedParameterList)
        {
            string retValue = "";
            foreach (IDeviceParameter param in sortedParameterList.Values)
            {
                int displayOrder = param.Parameter.DisplayOrder;
                if (displayOrder >= s_paranameDisplayOrderStartGatter &&
                    displayOrder <= s_paranameDisplayOrderEndGatter)
                {
                    retValue += param.Value;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Joins the gate functional range 1200–1204, which must supply 50 × 22 = 1100 characters.
        /// </summary>
        string GetGateInformationAsString(SortedList sortedParameterList)
        {
            string retValue = "";
            foreach (IDeviceParameter param in sortedParameterList.Values)
            {
                int displayOrder = param.Parameter.DisplayOrder;
                if (displayOrder >= s_paranameDisplayOrderStartGate &&
                    displayOrder <= s_paranameDisplayOrderEndGate)
                {
                    retValue += param.Value;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Joins the timer functional range 1300–1302.
        /// </summary>
        string GetTimerInformationAsString(SortedList sortedParameterList)
        {
            string retValue = "";
            foreach (IDeviceParameter param in sortedParameterList.Values)
            {
                int displayOrder = param.Parameter.DisplayOrder;
                if (displayOrder >= s_paranameDisplayOrderStartTimer &&
                    displayOrder <= s_paranameDisplayOrderEndTimer)
                {
                    retValue += param.Value;
                }
            }

            return retValue;
        }

        #endregion

        #region initialisation stub methods
        /// <summary>
        /// Pairs one functional record with the UI record from the same slot; worksheets pass null
        /// as the functional part.
        /// </summary>
        struct ObjectInfo
        {
            string _functionalInfo;
            string _uiInfo;

            public ObjectInfo(string functionalInfo, string uiInfo)
            {
                _functionalInfo = functionalInfo;
                _uiInfo = uiInfo;
            }

            public string FunctionalInfo
            {
                get { return _functionalInfo; }
            }

            public string UiInfo
            {
                get { return _uiInfo; }
            }
        }

        #region class WorksheetCreator
        /// <summary>
        /// Reads one 56-character UI record. A nonzero number adds a worksheet element, sets its
        /// number parameter, stores position and size, and renames it to the trimmed 36-character
        /// name. A zero number adds nothing and leaves Valid false.
        /// </summary>
        class WorksheetCreator
        {
            #region private constants
            static int s_stringOffsetUiName = 0;
            static int s_stringLengthOfName = 36;
            static int s_stringOffsetNumber = 36;
            static int s_stringOffsetUiXPos = 40;
            static int s_stringOffsetUiYPos = 44;
            static int s_stringOffsetUiWidth = 48;
            static int s_stringOffsetUiHeight = 52;
            #endregion

            #region private members
            ILayout _layout;
            IElement _worksheet = null;
            Point _position = Point.Empty;
            Size _size = Size.Empty;
            #endregion

            #region constructor
            /// <summary>
            /// CreateWorksheet assigns _worksheet before CreateUiInfo renames it, so this order is
            /// needed.
            /// </summary>
            public WorksheetCreator(ILayout layout, string uiInfo)
            {
                _layout = layout;

                if (StringContainsValidWorksheetInfo(uiInfo))
                {
                    CreateWorksheet(ExtractNumber(uiInfo));
                    CreateUiInfo(uiInfo);
                }
            }
            #endregion

            #region public methods
            public bool Valid
            {
                get { return _worksheet != null; }
            }

            public IElement Worksheet
            {
                get { return _worksheet; }
            }

            public Point Position
            {
                get { return _position; }
            }

            public Size Size
            {
                get { return _size; }
            }
            #endregion

            #region private methods
            int ExtractNumber(string uiInfo)
            {
                return Convert.ToInt32(uiInfo.Substring(s_stringOffsetNumber, 4), 16);
            }

            /// <summary>
            /// Parses the same four characters that ExtractNumber reads. For example, 000A gives 10
            /// and marks the slot as used, while 0000 marks it empty. Non-hex characters make
            /// Convert.ToInt32 throw FormatException.
            /// </summary>
            bool StringContainsValidWorksheetInfo(string uiInfo)
            {
                int number = Convert.ToInt32(uiInfo.Substring(s_stringOffsetNumber, 4), 16);
                if (number > 0)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// The element is added through a validated add command before its number parameter is
            /// set, because SetNumber reads the parameter from _worksheet.
            /// </summary>
            void CreateWorksheet(int number)
            {
                IElementTemplate worksheetTemplate = LogicRegistry.BuildingBlocks.GetTemplate(TemplateDefinitions.s_templateIDWorksheet);
                IAddElementComand addWorksheetComand = LogicRegistry.LogicComandFactory.CreateAddElementComand(_layout, worksheetTemplate);
                addWorksheetComand.Validate();
                _worksheet = addWorksheetComand.Add();

                // set number parameter
                SetNumber(number);
            }

            /// <summary>
            /// Position and size stay Point.Empty and Size.Empty unless this runs, which happens
            /// only for valid records. Each field is four hex digits, so the values range from 0 to
            /// 65535.
            /// </summary>
            void CreateUiInfo(string uiInfo)
            {
                int xPos = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiXPos, 4), 16);
                int yPos = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiYPos, 4), 16);
                int width = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiWidth, 4), 16);
                int height = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiHeight, 4), 16);

                _position = new Point(xPos, yPos);
                _size = new Size(width, height);

                // TrimEnd removes trailing whitespace from the fixed 36-character field; a name
                // made only of spaces becomes an empty string passed to the rename command.
                string name = uiInfo.Substring(s_stringOffsetUiName, s_stringLengthOfName).TrimEnd();
                IComand command = LogicRegistry.LogicComandFactory.CreateRenameElementComand(_worksheet, name);
                command.Validate();
                command.Do();
            }

            /// <summary>
            /// Stores the number as decimal text; for example, record digits 0010 give 16 and the
            /// parameter is set to "16".
            /// </summary>
            void SetNumber(int number)
            {
                IParameter numberParameter = _worksheet.GetParameter(LogicTimeDefinitions.ParameterDefinitions.NumberParameterName);
                IComand setNumberComand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(numberParameter, number.ToString());
                setNumberComand.Validate();
                setNumberComand.Do();
            }
            #endregion

        }
        #endregion

        #region class CommunicationObjectCreator
        /// <summary>
        /// Turns one communication object record into an external-in or external-out element. A
        /// send flag of 00 or 01 marks the slot as used, and the direction flag then picks the
        /// template. The device communication object for the slot is then located, and its
        /// UniqueNumber is copied into the element's parameters together with the boot settings or
        /// the send flag.
        /// </summary>
        class CommunicationObjectCreator
        {
            #region private constants
            /// <summary>
            /// The 16-character CO record has the send flag at 0, the direction at 2, the hot boot
            /// mode at 4, the cold boot mode at 6, the hot boot value at 8 and
            /// the cold boot value at 12, which ends exactly at 16.
            /// </summary>
            static int s_stringOffsetSendFlagCO = 0;
            static int s_stringOffsetDirectionFlagCO = 2;
            static int s_stringOffsetColdBootMode = 6;
            static int s_stringOffsetHotBootMode = s_stringOffsetColdBootMode - 2;
            static int s_stringOffsetHotBootValue = s_stringOffsetColdBootMode + 2;
            static int s_stringOffsetColdBootValue = s_stringOffsetColdBootMode + 6;
            /// <summary>
            /// The UI record holds X, Y, width and height at 0, 4, 8 and 12, four hex digits each,
            /// which fills the 16-character UI width.
            /// </summary>
            static int s_stringOffsetUiXPos = 0;
            static int s_stringOffsetUiYPos = s_stringOffsetUiXPos + 4;
            static int s_stringOffsetUiWidth = s_stringOffsetUiXPos + 8;
            static int s_stringOffsetUiHeight = s_stringOffsetUiXPos + 12;
            /// <summary>
            /// Flags are compared after ToUpper, so ff and FF both select input-and-output.
            /// </summary>
            static string s_sendFlagSendAlwaysOfCO = "00";
            static string s_sendFlagSendOnChangeOfCO = "01";
            static string s_directionFlagInputOfCO = "00";
            static string s_directionFlagOutputOfCO = "01";
            static string s_directionFlagInputOutputOfCO = "FF";
            #endregion

            #region private members
            Point _position;
            Size _size;
            IElement _communicationObject = null;
            ILayout _layout;
            /// <summary>
            /// The slot position of the record: the same number used as key in _mapCOsIndexToObject
            /// and as the index decoded from input and output addresses.
            /// </summary>
            int _coIndex;
            SortedList _dalralioDomCOs;
            #endregion

            #region constructor
            /// <summary>
            /// allDalralioDomCOs is only read here, never added to. Elements and parameters are
            /// created only when the record passes the send-flag check.
            /// </summary>
            public CommunicationObjectCreator(ILayout layout, ObjectInfo coInfo, int coIndex, SortedList allDalralioDomCOs)
            {
                _layout = layout;
                _dalralioDomCOs = allDalralioDomCOs;
                _coIndex = coIndex;

                if (StringContainsValidCommunicationObject(coInfo.FunctionalInfo))
                {
                    CreateCommunicationObjectFromInformation(coInfo.FunctionalInfo);
                    CreateUiInformation(coInfo.UiInfo);
                }
            }
            #endregion

            #region public methods
            /// <summary>
            /// True only when a template was chosen and the element added; a record with any other
            /// send flag leaves it false.
            /// </summary>
            public bool Valid
            {
                get { return _communicationObject != null; }
            }
            #endregion

            #region private methods
            /// <summary>
            /// Example: 00 or 01 means a used slot. FF or any other pair means an empty slot, and
            /// the constructor then creates nothing.
            /// </summary>
            bool StringContainsValidCommunicationObject(string coInfo)
            {
                string sendFlag = coInfo.Substring(s_stringOffsetSendFlagCO, 2).ToUpper();
                if (sendFlag == s_sendFlagSendAlwaysOfCO || sendFlag == s_sendFlagSendOnChangeOfCO)
                {
                    return true;
                }
                return false;
            }

            void CreateUiInformation(string uiInfo)
            {
                int xPos = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiXPos, 4), 16);
                int yPos = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiYPos, 4), 16);
                int width = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiWidth, 4), 16);
                int height = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiHeight, 4), 16);

                _position = new Point(xPos, yPos);
                _size = new Size(width, height);
            }

            /// <summary>
            /// An input-and-output record (FF) gets the same external-in template as a plain input
            /// (00). An unknown flag throws ArgumentException, which no caller catches, so the
            /// whole import stops.
            /// </summary>
            void CreateCommunicationObjectFromInformation(string coInfo)
            {
                string directionFlag = coInfo.Substring(s_stringOffsetDirectionFlagCO, 2).ToUpper();
                // 00 Input
                // 01 Output
                // ff Input and Output
                if (directionFlag == s_directionFlagInputOfCO ||
                    directionFlag == s_directionFlagInputOutputOfCO)
                {
                    IElementTemplate coInTemplate = LogicRegistry.BuildingBlocks.GetTemplate(TemplateDefinitions.s_templateIdExternalIn);
                    IAddElementComand addCoInComand = LogicRegistry.LogicComandFactory.CreateAddElementComand(_layout, coInTemplate);
                    addCoInComand.Validate();
                    _communicationObject = addCoInComand.Add();
                }
                else if (directionFlag == s_directionFlagOutputOfCO)
                {
                    IElementTemplate coInTemplate = LogicRegistry.BuildingBlocks.GetTemplate(TemplateDefinitions.s_templateIdExternalOut);
                    IAddElementComand addCoOutComand = LogicRegistry.LogicComandFactory.CreateAddElementComand(_layout, coInTemplate);
                    addCoOutComand.Validate();
                    _communicationObject = addCoOutComand.Add();
                }
                else
                {
                    throw new ArgumentException("string does not contain valid communication object information");
                }

                // SetParameters must run after the element exists, because it reads
                // _communicationObject.TemplateId to decide which parameters to write.
                SetParameters(coInfo);
            }

            /// <summary>
            /// For example, UniqueNumber 123 gives 3.
            /// </summary>
            int GetObjectTypeFromDalralioDomCO(ICommunicationObject co)
            {
                return co.UniqueNumber % 10; // last digit determines in/out
            }

            /// <summary>
            /// Returns the first cached object whose UniqueNumber divided by 10 equals the slot,
            /// scanning in ascending UniqueNumber order. For example, for slot 12 both 120 and 121
            /// match and 120 is returned. UniqueNumbers 0–9 map to slot 0. With no match it throws,
            /// which stops the import.
            /// </summary>
            ICommunicationObject GetCorrespondingDalralioDomCO()
            {
                // find the communication object that corresponds to this element
                foreach (ICommunicationObject comObj in _dalralioDomCOs.Values)
                {
                    if ((comObj.UniqueNumber / 10) == _coIndex)
                    {
                        return comObj;
                    }
                }
                throw new ArgumentException("no commmunication object found");
            }

            /// <summary>
            /// Exactly one branch applies, because the element was created from one of the two
            /// external templates.
            /// </summary>
            void SetParameters(string coInfo)
            {
                if (IsExternalInput())
                {
                    SetExternalInputParameters(coInfo);
                }
                else if (IsExternalOutput())
                {
                    SetExternalOutputParameters(coInfo);
                }
            }

            /// <summary>
            /// Each creator's element comes from exactly one of the two templates, so either this
            /// test or IsExternalOutput is true for it.
            /// </summary>
            bool IsExternalInput()
            {
                // is this element communication object in or out
                return _communicationObject.TemplateId == TemplateDefinitions.s_templateIdExternalIn;
            }

            bool IsExternalOutput()
            {
                // is this element communication object in or out
                return _communicationObject.TemplateId == TemplateDefinitions.s_templateIdExternalOut;
            }

            /// <summary>
            /// Writes the unique number, both boot modes as integers, and both initial values. For
            /// example, a hot boot value field of 00FF is stored as "255".
            /// </summary>
            void SetExternalInputParameters(string coInfo)
            {
                ICommunicationObject correspondingDalralioDomCO = GetCorrespondingDalralioDomCO();
                SetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName, correspondingDalralioDomCO.UniqueNumber);
                SetParameter(ParameterDefinitions.ColdBootModeParameterName, (int)GetColdBootMode(coInfo));
                SetParameter(ParameterDefinitions.HotBootModeParameterName, (int)GetHotBootMode(coInfo));
                SetParameter(ParameterDefinitions.HotBootInitialValueParameterName, GetHotBootValue(coInfo));
                SetParameter(ParameterDefinitions.ColdBootInitialValueParameterName, GetColdBootValue(coInfo));
            }

            /// <summary>
            /// External outputs get only the unique number and the send flag. The flag is 0 or 1,
            /// because StringContainsValidCommunicationObject admitted only 00 and 01.
            /// </summary>
            void SetExternalOutputParameters(string coInfo)
            {
                ICommunicationObject correspondingDalralioDomCO = GetCorrespondingDalralioDomCO();
                SetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName, correspondingDalralioDomCO.UniqueNumber);
                SetParameter(ParameterDefinitions.SendFlagParameterName, GetSendFlag(coInfo));
            }

            void SetParameter(string parameterName, int intvalue)
            {
                SetParameter(parameterName, intvalue.ToString());
            }

            /// <summary>
            /// Every parameter change goes through a validated command rather than being written
            /// directly; integer values arrive here as decimal text.
            /// </summary>
            void SetParameter(string parameterName, string stringvalue)
            {
                IParameter parameter = _communicationObject.GetParameter(parameterName);
                IComand setParameterCommand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(parameter, stringvalue);
                setParameterCommand.Validate();
                setParameterCommand.Do();
            }

            int GetSendFlag(string coInfo)
            {
                return Convert.ToInt32(coInfo.Substring(s_stringOffsetSendFlagCO, 2), 16);
            }

            int GetHotBootValue(string coInfo)
            {
                return Convert.ToInt32(coInfo.Substring(s_stringOffsetHotBootValue, 4), 16);
            }

            int GetColdBootValue(string coInfo)
            {
                return Convert.ToInt32(coInfo.Substring(s_stringOffsetColdBootValue, 4), 16);
            }

            ParameterDefinitions.HotBootMode GetHotBootMode(string coInfo)
            {
                // Both hex digits of the two-character field are read.
                return (ParameterDefinitions.HotBootMode)Convert.ToInt32(coInfo.Substring(s_stringOffsetHotBootMode, 2), 16);
            }

            /// <summary>
            /// Casting an int to an enum keeps any value, so digits that match no ColdBootMode
            /// member still pass through as that number.
            /// </summary>
            ParameterDefinitions.ColdBootMode GetColdBootMode(string coInfo)
            {
                return (ParameterDefinitions.ColdBootMode)Convert.ToInt32(coInfo.Substring(s_stringOffsetColdBootMode, 2), 16);
            }
            #endregion

            #region public properties
            public Point Position
            {
                get { return _position; }
            }

            public Size Size
            {
                get { return _size; }
            }

            /// <summary>
            /// Null when the record was an empty slot; callers only ever see creators stored after
            /// the Valid check.
            /// </summary>
            public IElement ExternalInOut
            {
                get { return _communicationObject; }
            }
            #endregion
        }

        #endregion

        #region class TimerCreator
        /// <summary>
        /// Builds either a staircase light or a normal timer from a 22-character record. The record
        /// holds the input address at 0, the output address at 6, output negation at 10 and filter
        /// type at 12. It also holds an input delay at 14 and a value at 18 that is the on-delay
        /// for timers and the autoreset for staircases. A filter type of C0 marks an empty slot.
        /// </summary>
        class TimerCreator
        {
            #region private constants
            static int s_stringOffsetInputAddress = 0;
            static int s_stringOffsetOutputAddress = 6;
            static int s_stringOffsetOutputNegated = 10;
            static int s_stringOffsetFilterType = 12;
            static int s_stringOffsetOutputDelay = 18;
            static int s_stringOffsetInputDelay = 14;
            /// <summary>
            /// Autoreset shares offset 18 with the output delay; which meaning applies depends on
            /// whether the record turned out to be a staircase.
            /// </summary>
            static int s_stringOffsetAutoreset = s_stringOffsetOutputDelay;
            static int s_stringOffsetUiName = 0;
            static int s_stringLengthOfName = 36;
            static int s_stringOffsetNumber = 36;
            static int s_stringOffsetUiXPos = 40;
            static int s_stringOffsetUiYPos = 44;
            static int s_stringOffsetUiWidth = 48;
            static int s_stringOffsetUiHeight = 52;
            /// <summary>
            /// Together with an input address of 0, this output address also makes the record a
            /// staircase.
            /// </summary>
            static uint s_staircaseUndefinedOutAddress = 0x4600;
            #endregion

            #region private members
            Point _position;
            Size _size;
            /// <summary>
            /// Each index stays -1 when its address decodes to no input, output or marker slot.
            /// </summary>
            int _inputLinkIndex = -1;
            int _outputLinkIndex = -1;
            /// <summary>
            /// Both types default to NotLinked. CreateInputLinkInfo always assigns the input type;
            /// the output type is assigned only for staircases.
            /// </summary>
            LinkedToTypes _inputIsLinkedTo, _outputIsLinkedTo;
            IElement _timer;
            ILayout _layout;
            #endregion

            #region constructor
            /// <summary>
            /// CreateTimer must run before CreateLinkInfo, which reads _timer.TemplateId to decide
            /// whether output link data is kept.
            /// </summary>
            public TimerCreator(ILayout layout, string timerInfo, string uiInfo)
            {
                _layout = layout;

                if (StringContainsValidTimerInformation(timerInfo))
                {
                    CreateTimer(ExtractNumber(uiInfo), timerInfo);
                    CreateLinkInfo(timerInfo);
                    CreateUiInfo(uiInfo);
                }
            }
            #endregion

            #region public methods
            public bool Valid
            {
                get { return _timer != null; }
            }

            /// <summary>
            /// Uses the same 56-character UI layout as the other creators. It runs last, so the
            /// rename targets the element that was already created.
            /// </summary>
            void CreateUiInfo(string uiInfo)
            {
                int xPos = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiXPos, 4), 16);
                int yPos = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiYPos, 4), 16);
                int width = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiWidth, 4), 16);
                int height = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiHeight, 4), 16);

                _position = new Point(xPos, yPos);
                _size = new Size(width, height);

                string name = uiInfo.Substring(s_stringOffsetUiName, s_stringLengthOfName).TrimEnd();
                IComand command = LogicRegistry.LogicComandFactory.CreateRenameElementComand(_timer, name);
                command.Validate();
                command.Do();
            }

            /// <summary>
            /// Staircase or timer is decided from the two addresses, not from the filter type. The
            /// number parameter is set only after one of the two elements has been created.
            /// </summary>
            void CreateTimer(int number, string timerInfo)
            {
                if (IsStaircase(timerInfo))
                {
                    CreateStaircase(timerInfo);
                }
                else if (IsNormalTimer(timerInfo))
                {
                    CreateNormalTimer(timerInfo);
                }
                else
                {
                    throw new ArgumentException("parameter string does not contain a valid timer (" + timerInfo + ")", "CreateTimer");
                }

                // set number parameter
                SetNumber(number);
            }

            int ExtractNumber(string uiInfo)
            {
                return Convert.ToInt32(uiInfo.Substring(s_stringOffsetNumber, 4), 16);
            }

            void SetNumber(int number)
            {
                IParameter numberParameter = _timer.GetParameter(ParameterDefinitions.NumberParameterName);
                IComand setNumberComand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(numberParameter, number.ToString());
                setNumberComand.Validate();
                setNumberComand.Do();
            }

            void CreateNormalTimer(string timerInfo)
            {
                IElementTemplate timerTemplate = LogicRegistry.BuildingBlocks.GetTemplate(TemplateDefinitions.s_templateIdTimer);
                IAddElementComand timerComand = LogicRegistry.LogicComandFactory.CreateAddElementComand(_layout, timerTemplate);
                timerComand.Validate();
                _timer = timerComand.Add();

                // Parameters are set on the element just added, so _timer must be assigned before
                // this call.
                SetNormalTimerParameters(timerInfo);
            }

            void CreateStaircase(string timerInfo)
            {
                IElementTemplate staircaseTemplate = LogicRegistry.BuildingBlocks.GetTemplate(TemplateDefinitions.s_templateIdStaircaseLight);
                IAddElementComand staircaseComand = LogicRegistry.LogicComandFactory.CreateAddElementComand(_layout, staircaseTemplate);
                staircaseComand.Validate();
                _timer = staircaseComand.Add();

                SetStaircaseParameters(timerInfo);
            }

            /// <summary>
            /// Normal timers take the off-delay from offset 14, the on-delay from 18 and the filter
            /// type from 12. They then apply the output negation flag and clear input negation. For
            /// example, an off-delay field of 003C is set as "60".
            /// </summary>
            void SetNormalTimerParameters(string timerInfo)
            {
                SetParameter(ParameterDefinitions.TimerParameterNameDelayOff(), GetDelayOff(timerInfo));
                SetParameter(ParameterDefinitions.TimerParameterNameDelayOn(), GetDelayOn(timerInfo));
                SetParameter(ParameterDefinitions.TimerParameterNameFilterType(), GetFilterType(timerInfo));

                SetOutputNegated(IsOutputNegated(timerInfo));
                SetInputNegated(false);
            }

            void SetOutputNegated(bool negated)
            {
                IOutPoint outPoint = _timer.GetOutPoint("Out");
                IComand negationComand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(outPoint, negated);
                negationComand.Validate();
                negationComand.Do();
            }

            void SetInputNegated(bool negated)
            {
                IInPoint inPoint = _timer.GetInPoint("In");
                IComand negationComand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(inPoint, negated);
                negationComand.Validate();
                negationComand.Do();
            }

            int GetDelayOff(string timerInfo)
            {
                return Convert.ToInt32(timerInfo.Substring(s_stringOffsetInputDelay, 4), 16);
            }

            int GetFilterType(string timerInfo)
            {
                return Convert.ToInt32(timerInfo.Substring(s_stringOffsetFilterType, 2), 16);
            }

            int GetDelayOn(string timerInfo)
            {
                return Convert.ToInt32(timerInfo.Substring(s_stringOffsetOutputDelay, 4), 16);
            }

            /// <summary>
            /// Staircases get only the autoreset value and a non-negated input; the output negation
            /// flag at offset 10 is not applied to them.
            /// </summary>
            void SetStaircaseParameters(string timerInfo)
            {

                // GetAutoreset reads the four characters at offset 18; for example, 0001 is stored
                // as "1".
                SetParameter(ParameterDefinitions.StaircaseParameterNameAutoreset(), GetAutoreset(timerInfo));

                // ETS2 cannot support negated inputs on staircases
                SetInputNegated(false);
            }

            int GetAutoreset(string timerInfo)
            {
                return Convert.ToInt32(timerInfo.Substring(s_stringOffsetAutoreset, 4), 16);
            }

            void SetParameter(string parametername, int intvalue)
            {
                SetParameter(parametername, intvalue.ToString());
            }

            void SetParameter(string parametername, string stringvalue)
            {
                IParameter parameter = _timer.GetParameter(parametername);
                IComand setParameterCommand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(parameter, stringvalue);
                setParameterCommand.Validate();
                setParameterCommand.Do();
            }

            /// <summary>
            /// The pair is compared after ToUpper, so c0 and C0 both mark an empty slot; any other
            /// pair counts as a used slot.
            /// </summary>
            bool StringContainsValidTimerInformation(string timerInfo)
            {
                if (timerInfo.Substring(s_stringOffsetFilterType, 2).ToUpper() != "C0")
                {
                    return true;
                }

                return false;
            }

            bool IsNormalTimer(string timerInfo) { return !IsStaircase(timerInfo); }

            /// <summary>
            /// Example: input address 49411 (input slot 1) with output 1795 (output slot 1) gives a
            /// staircase, while 49411 with 1798 (slot 2) does not. The index helpers run only after
            /// both range checks pass, so they do not throw here.
            /// </summary>
            bool IsStaircase(string timerInfo)
            {
                uint inputAddress = GetInputLinkedAddress(timerInfo);
                uint outputAddress = GetOutputLinkedAddress(timerInfo);

                if (IsLinkedToInput(inputAddress) &&
                    IsLinkedToOutput(outputAddress) &&
                    GetIndexOfInputFromAddress(inputAddress) == GetIndexOfOutputFromAddress(outputAddress))
                {
                    return true;
                }

                // This second pattern needs exactly 0 as the input address and
                // s_staircaseUndefinedOutAddress as the output address.
                if (inputAddress == 0 && outputAddress == s_staircaseUndefinedOutAddress)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Any nonzero pair counts as negated, for example 01 or FF.
            /// </summary>
            bool IsOutputNegated(string timerInfo)
            {
                return Convert.ToInt32(timerInfo.Substring(s_stringOffsetOutputNegated, 2), 16) != 0x00;
            }

            uint GetOutputLinkedAddress(string timerInfo)
            {
                return Convert.ToUInt32(timerInfo.Substring(s_stringOffsetOutputAddress, 4), 16);
            }

            uint GetInputLinkedAddress(string timerInfo)
            {
                return Convert.ToUInt32(timerInfo.Substring(s_stringOffsetInputAddress, 4), 16);
            }

            /// <summary>
            /// A normal timer's output link fields are never set, so OutputIsLinkedTo stays
            /// NotLinked and OutputLinkIndex stays -1.
            /// </summary>
            void CreateLinkInfo(string timerInfo)
            {
                CreateInputLinkInfo(timerInfo);
                if (TemplateDefinitions.GetElementTypeFromTemplateId(_timer.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight)
                {
                    // only staircases have link info of outputs
                    CreateOutputLinkInfo(timerInfo);
                }
            }

            /// <summary>
            /// The input may read an input slot, an output slot or a marker. An address outside all
            /// ranges leaves the type NotLinked and the index -1.
            /// </summary>
            void CreateInputLinkInfo(string timerInfo)
            {
                uint inputAddress = GetInputLinkedAddress(timerInfo);
                _inputIsLinkedTo = GetLinkType(inputAddress);
                switch (_inputIsLinkedTo)
                {
                    case LinkedToTypes.LinkedToInput:
                        _inputLinkIndex = GetIndexOfInputFromAddress(inputAddress);
                        break;
                    case LinkedToTypes.LinkedToOutput:
                        _inputLinkIndex = GetIndexOfOutputFromAddress(inputAddress);
                        break;
                    case LinkedToTypes.LinkedToMarker:
                        _inputLinkIndex = Ets2LayoutImport.GetIndexOfMarkerFromAddress(inputAddress);
                        break;
                }
            }

            /// <summary>
            /// Only output and marker targets get an index here; for any other link type the index
            /// stays -1.
            /// </summary>
            void CreateOutputLinkInfo(string timerInfo)
            {
                uint outputAddress = GetOutputLinkedAddress(timerInfo);
                _outputIsLinkedTo = GetLinkType(outputAddress);
                switch (_outputIsLinkedTo)
                {
                    case LinkedToTypes.LinkedToOutput:
                        _outputLinkIndex = GetIndexOfOutputFromAddress(outputAddress);
                        break;
                    case LinkedToTypes.LinkedToMarker:
                        _outputLinkIndex = GetIndexOfMarkerFromAddress(outputAddress);
                        break;
                }
            }
            #endregion

            #region public properties
            public Point Position
            {
                get { return _position; }
            }

            public Size Size
            {
                get { return _size; }
            }

            public int InputLinkIndex
            {
                get { return _inputLinkIndex; }
            }

            public int OutputLinkIndex
            {
                get { return _outputLinkIndex; }
            }

            public LinkedToTypes InputIsLinkedTo
            {
                get { return _inputIsLinkedTo; }
            }

            public LinkedToTypes OutputIsLinkedTo
            {
                get { return _outputIsLinkedTo; }
            }

            /// <summary>
            /// Either a staircase light or a timer element; code that needs to tell them apart
            /// checks the template id, as FindOutPointByMarker does.
            /// </summary>
            public IElement TimerOrStaircase
            {
                get { return _timer; }
            }
            #endregion
        }

        #endregion

        #region class GateCreator
        /// <summary>
        /// Decodes a 22-character gate record. It holds the control input address at 0 with its
        /// negation flag at 4, the input address at 6, the output address at 12 with its negation
        /// flag at 16, the filter type at 18 and a flag at 20. A filter type of C0 marks an empty
        /// slot. Otherwise a gate is added with its filter type, negations, number, link data and
        /// name.
        /// </summary>
        class GateCreator
        {
            #region private constants
            static int s_stringOffsetAddressControlInput = 0;
            static int s_stringOffsetNegationFlagControlInput = 4;
            static int s_stringOffsetAddressInput = 6;
            static int s_stringOffsetAddressOutput = 12;
            static int s_stringOffsetNegationFlagOutput = 16;
            static int s_stringOffsetFilterType = 18;
            static int s_stringOffsetSaveEnabledFlag = 20;

            static int s_stringOffsetUiName = 0;
            static int s_stringLengthOfName = 36;
            static int s_stringOffsetNumber = 36;
            static int s_stringOffsetUiXPos = 40;
            static int s_stringOffsetUiYPos = 44;
            static int s_stringOffsetUiWidth = 48;
            static int s_stringOffsetUiHeight = 52;
            #endregion

            #region private members
            Point _position;
            Size _size;
            int _controlInputLinkIndex = -1;
            int _inputLinkIndex = -1;
            int _outputLinkIndex = -1;
            ILayout _layout;
            IElement _gate;
            /// <summary>
            /// CreateLinkInfo assigns all three for every gate that passes the filter-type check;
            /// creators for empty slots keep NotLinked but are never stored.
            /// </summary>
            LinkedToTypes _controlInputIsLinkedTo, _inputIsLinkedTo, _outputIsLinkedTo;
            #endregion

            #region constructor
            /// <summary>
            /// CreateGate must come before CreateUiInfo, which renames _gate. ExtractNumber reads
            /// the UI record cut from the same slot position as gateInfo.
            /// </summary>
            public GateCreator(ILayout layout, string gateInfo, string uiInfo)
            {
                _layout = layout;

                if (StringContainsValidGateInfo(gateInfo))
                {
                    CreateGate(ExtractNumber(uiInfo), gateInfo);
                    CreateLinkInfo(gateInfo);
                    CreateUiInfo(uiInfo);
                }
            }
            #endregion

            #region public methods
            /// <summary>
            /// False for empty slots; CreateGates stores only creators for which this is true.
            /// </summary>
            public bool Valid
            {
                get { return _gate != null; }
            }

            /// <summary>
            /// The pair is parsed as hex, so c0 and C0 both equal 0xC0. Non-hex characters throw
            /// FormatException.
            /// </summary>
            bool StringContainsValidGateInfo(string gateInfo)
            {
                if (Convert.ToInt32(gateInfo.Substring(s_stringOffsetFilterType, 2), 16) != 0xC0)
                {
                    return true;
                }
                return false;
            }

            int ExtractNumber(string uiInfo)
            {
                return Convert.ToInt32(uiInfo.Substring(s_stringOffsetNumber, 4), 16);
            }

            void CreateUiInfo(string uiInfo)
            {
                int xPos = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiXPos, 4), 16);
                int yPos = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiYPos, 4), 16);
                int width = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiWidth, 4), 16);
                int height = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiHeight, 4), 16);

                _position = new Point(xPos, yPos);
                _size = new Size(width, height);

                string name = uiInfo.Substring(s_stringOffsetUiName, s_stringLengthOfName).TrimEnd();
                IComand command = LogicRegistry.LogicComandFactory.CreateRenameElementComand(_gate, name);
                command.Validate();
                command.Do();
            }

            void CreateGate(int number, string gateInfo)
            {
                IElementTemplate gateTemplate = LogicRegistry.BuildingBlocks.GetTemplate(TemplateDefinitions.s_templateIdGate);
                IAddElementComand gateComand = LogicRegistry.LogicComandFactory.CreateAddElementComand(_layout, gateTemplate);
                gateComand.Validate();
                _gate = gateComand.Add();

                // Parameters are set before the number; both need _gate to have been assigned by
                // the add command.
                SetParameters(gateInfo);

                // set number parameter
                SetNumber(number);
            }

            void SetNumber(int number)
            {
                IParameter numberParameter = _gate.GetParameter(LogicTimeDefinitions.ParameterDefinitions.NumberParameterName);
                IComand setNumberComand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(numberParameter, number.ToString());
                setNumberComand.Validate();
                setNumberComand.Do();
            }

            /// <summary>
            /// Only ControlIn and Out get their negation from the record; the In point's negation
            /// is not set here.
            /// </summary>
            void SetParameters(string gateInfo)
            {
                SetParameter(ParameterDefinitions.GateParameterNameFilterType(), GetFilterType(gateInfo));

                SetControlInputNegated(IsControlInputNegated(gateInfo));
                SetOutputNegated(IsOutputNegated(gateInfo));
            }

            void SetControlInputNegated(bool negated)
            {
                IInPoint inPoint = _gate.GetInPoint("ControlIn");
                IComand negationComand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(inPoint, negated);
                negationComand.Validate();
                negationComand.Do();
            }

            void SetOutputNegated(bool negated)
            {
                IOutPoint outPoint = _gate.GetOutPoint("Out");
                IComand negationComand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(outPoint, negated);
                negationComand.Validate();
                negationComand.Do();
            }

            bool IsControlInputNegated(string gateInfo)
            {
                return Convert.ToInt32(gateInfo.Substring(s_stringOffsetNegationFlagControlInput, 2), 16) != 0x00;
            }

            bool IsOutputNegated(string gateInfo)
            {
                return Convert.ToInt32(gateInfo.Substring(s_stringOffsetNegationFlagOutput, 2), 16) != 0x00;
            }

            int GetSaveEnabledFlag(string gateInfo)
            {
                return Convert.ToInt32(gateInfo.Substring(s_stringOffsetSaveEnabledFlag, 2), 16);
            }

            /// <summary>
            /// Keeps 0xFF, 0 and 1 and maps every other value to 0xFF. For example, 05 becomes 255
            /// and 01 stays 1.
            /// </summary>
            int GetFilterType(string gateInfo)
            {
                int ets2FilterType = Convert.ToInt32(gateInfo.Substring(s_stringOffsetFilterType, 2), 16);
                // Default Mode
                if (ets2FilterType != 0xff && ets2FilterType != 0 && ets2FilterType != 1)
                {
                    ets2FilterType = 0xff;
                }
                return ets2FilterType;
            }

            void SetParameter(string parametername, int intvalue)
            {
                SetParameter(parametername, intvalue.ToString());
            }

            void SetParameter(string parametername, string stringvalue)
            {
                IParameter parameter = _gate.GetParameter(parametername);
                IComand setParameterCommand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(parameter, stringvalue);
                setParameterCommand.Validate();
                setParameterCommand.Do();
            }

            /// <summary>
            /// Control input and input can read an input slot, an output slot or a marker. The
            /// output gets an index only for an output slot or a marker; for any other result the
            /// index stays -1.
            /// </summary>
            void CreateLinkInfo(string gateInfo)
            {
                CreateControlInputLinkInfo(gateInfo);
                CreateInputLinkInfo(gateInfo);
                CreateOutputLinkInfo(gateInfo);
            }

            void CreateControlInputLinkInfo(string gateInfo)
            {
                uint controlinputAddress = GetControlInputAddress(gateInfo);
                _controlInputIsLinkedTo = GetLinkType(controlinputAddress);
                switch (_controlInputIsLinkedTo)
                {
                    case LinkedToTypes.LinkedToInput:
                        _controlInputLinkIndex = GetIndexOfInputFromAddress(controlinputAddress);
                        break;
                    case LinkedToTypes.LinkedToOutput:
                        _controlInputLinkIndex = GetIndexOfOutputFromAddress(controlinputAddress);
                        break;
                    case LinkedToTypes.LinkedToMarker:
                        _controlInputLinkIndex = Ets2LayoutImport.GetIndexOfMarkerFromAddress(controlinputAddress);
                        break;
                }
            }

            void CreateInputLinkInfo(string gateInfo)
            {
                uint inputAddress = GetInputAddress(gateInfo);
                _inputIsLinkedTo = GetLinkType(inputAddress);
                switch (_inputIsLinkedTo)
                {
                    case LinkedToTypes.LinkedToInput:
                        _inputLinkIndex = GetIndexOfInputFromAddress(inputAddress);
                        break;
                    case LinkedToTypes.LinkedToOutput:
                        _inputLinkIndex = GetIndexOfOutputFromAddress(inputAddress);
                        break;
                    case LinkedToTypes.LinkedToMarker:
                        _inputLinkIndex = Ets2LayoutImport.GetIndexOfMarkerFromAddress(inputAddress);
                        break;
                }
            }

            void CreateOutputLinkInfo(string gateInfo)
            {
                uint outputAddress = GetOutputAddress(gateInfo);
                _outputIsLinkedTo = GetLinkType(outputAddress);
                switch (_outputIsLinkedTo)
                {
                    case LinkedToTypes.LinkedToOutput:
                        _outputLinkIndex = GetIndexOfOutputFromAddress(outputAddress);
                        break;
                    case LinkedToTypes.LinkedToMarker:
                        _outputLinkIndex = GetIndexOfMarkerFromAddress(outputAddress);
                        break;
                }
            }

            uint GetOutputAddress(string gateInfo)
            {
                return Convert.ToUInt32(gateInfo.Substring(s_stringOffsetAddressOutput, 4), 16);
            }

            uint GetInputAddress(string gateInfo)
            {
                return Convert.ToUInt32(gateInfo.Substring(s_stringOffsetAddressInput, 4), 16);
            }

            uint GetControlInputAddress(string gateInfo)
            {
                return Convert.ToUInt32(gateInfo.Substring(s_stringOffsetAddressControlInput, 4), 16);
            }
            #endregion

            #region public properties
            public Point Position
            {
                get { return _position; }
            }

            public Size Size
            {
                get { return _size; }
            }

            public IElement Gate
            {
                get { return _gate; }
            }

            public LinkedToTypes ControlInputIsLinkedTo
            {
                get { return _controlInputIsLinkedTo; }
            }

            public LinkedToTypes InputIsLinkedTo
            {
                get { return _inputIsLinkedTo; }
            }

            public LinkedToTypes OutputIsLinkedTo
            {
                get { return _outputIsLinkedTo; }
            }

            public int ControlInputLinkIndex
            {
                get { return _controlInputLinkIndex; }
            }

            public int InputLinkIndex
            {
                get { return _inputLinkIndex; }
            }

            public int OutputLinkIndex
            {
                get { return _outputLinkIndex; }
            }
            #endregion
        }

        #endregion

        #region class GatterCreator
        /// <summary>
        /// Decodes a gatter record. It holds a type byte at 0, then from offset 2 one 6-character
        /// entry per possible input (four hex digits of address, two of negation flag), then the
        /// output address and its negation flag. Type FF marks an empty slot. The template is
        /// chosen from the type and the number of inputs in use, and link data is kept per named
        /// input In1..InN.
        /// </summary>
        class GatterCreator
        {
            #region private constants
            static int s_stringOffsetGatterType = 0;
            static int s_stringOffsetInputInfoBase = s_stringOffsetGatterType + 2;
            static int s_stringOffsetInputAddressInsideInputInfo = 0;
            static int s_stringOffsetInputNegatedInsideInputInfo = s_stringOffsetInputAddressInsideInputInfo + 4;
            static int s_stringOffsetInputInfoSize = 6;
            /// <summary>
            /// The output follows all reserved input entries, so its offset does not move when
            /// fewer inputs are used. Input entry k starts at 2 + 6k; for example, entry 2 starts
            /// at 14.
            /// </summary>
            static int s_stringOffsetOutputAddress = s_stringOffsetInputInfoBase + (ParameterDefinitions.s_max_GatterInputs * s_stringOffsetInputInfoSize);
            static int s_stringOffsetOutputNegated = s_stringOffsetOutputAddress + 4;

            static int s_stringOffsetUiName = 0;
            static int s_stringLengthOfName = 36;
            static int s_stringOffsetNumber = 36;
            static int s_stringOffsetUiXPos = 40;
            static int s_stringOffsetUiYPos = 44;
            static int s_stringOffsetUiWidth = 48;
            static int s_stringOffsetUiHeight = 52;
            #endregion

            #region private classes
            /// <summary>
            /// One entry per created input: its name, its link type, and its slot or marker index,
            /// which is -1 when the input is not linked.
            /// </summary>
            class InputLinkInfo
            {
                LinkedToTypes _type;
                string _inputname;
                int _linkIndex = -1;

                public InputLinkInfo(LinkedToTypes linkType, int index, string inputname)
                {
                    _type = linkType;
                    _inputname = inputname;
                    _linkIndex = index;
                }

                public LinkedToTypes LinkedToType
                {
                    get { return _type; }
                }
                public int LinkedToIndex
                {
                    get { return _linkIndex; }
                }
                public string InputName
                {
                    get { return _inputname; }
                }
            }
            #endregion

            #region private members
            Point _position;
            Size _size;
            ILayout _layout;
            IElement _gatter;
            ArrayList _inputsLinkedTo = new ArrayList();
            LinkedToTypes _outputLinkedTo;
            /// <summary>
            /// This field has no initializer, so it is 0 while OutputLinkedTo is NotLinked. The
            /// lookups check OutputLinkedTo before they compare this index.
            /// </summary>
            int _outputLinkIndex;
            #endregion

            #region constructor
            /// <summary>
            /// CreateGatter must come before CreateLinkInfo, which iterates the in-points of the
            /// created element.
            /// </summary>
            public GatterCreator(ILayout layout, string gatterInfo, string uiInfo)
            {
                _layout = layout;

                if (StringContainsValidGatterInfo(gatterInfo))
                {
                    CreateGatter(ExtractNumber(uiInfo), gatterInfo);
                    CreateLinkInfo(gatterInfo);
                    CreateUiInfo(uiInfo);
                }
            }
            #endregion

            #region public methods
            /// <summary>
            /// False for empty slots; CreateGatters stores only creators for which this is true.
            /// </summary>
            public bool Valid
            {
                get { return _gatter != null; }
            }

            void CreateUiInfo(string uiInfo)
            {
                int xPos = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiXPos, 4), 16);
                int yPos = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiYPos, 4), 16);
                int width = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiWidth, 4), 16);
                int height = Convert.ToInt32(uiInfo.Substring(s_stringOffsetUiHeight, 4), 16);

                _position = new Point(xPos, yPos);
                _size = new Size(width, height);

                string name = uiInfo.Substring(s_stringOffsetUiName, s_stringLengthOfName).TrimEnd();
                IComand command = LogicRegistry.LogicComandFactory.CreateRenameElementComand(_gatter, name);
                command.Validate();
                command.Do();
            }

            void CreateLinkInfo(string gatterInfo)
            {
                CreateInputLinkInfos(gatterInfo);
                CreateOutputLinkInfo(gatterInfo);
            }

            int ExtractNumber(string uiInfo)
            {
                return Convert.ToInt32(uiInfo.Substring(s_stringOffsetNumber, 4), 16);
            }

            /// <summary>
            /// Reads one address per in-point of the element, not per reserved entry, so entries
            /// beyond the template's input count are ignored. For example, a 3-input template uses
            /// entries 0–2 for In1–In3.
            /// </summary>
            void CreateInputLinkInfos(string gatterInfo)
            {
                for (int index = 0; index < _gatter.GetInPoints().Count; ++index)
                {
                    uint address = GetInputAddress(gatterInfo, index);
                    LinkedToTypes linkedTo = GetLinkType(address);
                    int currentlinkIndex = -1;
                    switch (linkedTo)
                    {
                        case LinkedToTypes.LinkedToInput:
                            currentlinkIndex = GetIndexOfInputFromAddress(address);
                            break;
                        case LinkedToTypes.LinkedToOutput:
                            currentlinkIndex = GetIndexOfOutputFromAddress(address);
                            break;
                        case LinkedToTypes.LinkedToMarker:
                            currentlinkIndex = GetIndexOfMarkerFromAddress(address);
                            break;
                    }

                    int inputNumber = index + 1;
                    string inputname = String.Format("In{0}", inputNumber.ToString());
                    // Entries are stored in input order, so a name lookup walks them from In1
                    // upward.
                    _inputsLinkedTo.Add(new InputLinkInfo(linkedTo, currentlinkIndex, inputname));
                }
            }

            void CreateOutputLinkInfo(string gatterInfo)
            {
                uint outputAddress = GetOutputAddress(gatterInfo);
                _outputLinkedTo = GetLinkType(outputAddress);

                switch (_outputLinkedTo)
                {
                    case LinkedToTypes.LinkedToMarker:
                        _outputLinkIndex = GetIndexOfMarkerFromAddress(outputAddress);
                        break;
                    case LinkedToTypes.LinkedToOutput:
                        _outputLinkIndex = GetIndexOfOutputFromAddress(outputAddress);
                        break;
                }
            }

            uint GetOutputAddress(string gatterInfo)
            {
                return Convert.ToUInt32(gatterInfo.Substring(s_stringOffsetOutputAddress, 4), 16);
            }

            void CreateGatter(int number, string gatterInfo)
            {
                IElementTemplate gatterTemplate = LogicRegistry.BuildingBlocks.GetTemplate(GetGatterTemplateId(gatterInfo));
                IAddElementComand gatterComand = LogicRegistry.LogicComandFactory.CreateAddElementComand(_layout, gatterTemplate);
                gatterComand.Validate();
                _gatter = gatterComand.Add();

                SetParameters(gatterInfo);

                // set number parameter
                SetNumber(number);
            }

            void SetNumber(int number)
            {
                IParameter numberParameter = _gatter.GetParameter(LogicTimeDefinitions.ParameterDefinitions.NumberParameterName);
                IComand setNumberComand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(numberParameter, number.ToString());
                setNumberComand.Validate();
                setNumberComand.Do();
            }

            /// <summary>
            /// Returns one more than the highest entry whose address is a valid slot address, so
            /// gaps count. For example, valid entries 0 and 2 with entry 1 unused give 3. Returns 0
            /// when no entry is valid.
            /// </summary>
            int GetInputCount(string gatterInfo)
            {
                int gatterInputCount = 0;
                for (int index = 0; index < ParameterDefinitions.s_max_GatterInputs; ++index)
                {
                    uint address = GetInputAddress(gatterInfo, index);
                    if (IsValidLinkAddress(address))
                    {
                        gatterInputCount = index + 1;
                    }
                }

                return gatterInputCount;
            }

            /// <summary>
            /// The entry offset is 2 + index × 6 + 0; for example, index 3 reads characters 20–23.
            /// </summary>
            uint GetInputAddress(string gatterInfo, int inputIndex)
            {
                int adressStringIndex = s_stringOffsetInputInfoBase +
                    (inputIndex * s_stringOffsetInputInfoSize) +
                    s_stringOffsetInputAddressInsideInputInfo;
                return Convert.ToUInt32(gatterInfo.Substring(adressStringIndex, 4), 16);
            }

            /// <summary>
            /// The type byte is cast to GatterTypes and combined with the input count to pick the
            /// template, so the element's in-point count follows from GetInputCount.
            /// </summary>
            Guid GetGatterTemplateId(string gatterInfo)
            {
                int gatterInputCount = GetInputCount(gatterInfo);

                if (gatterInputCount == 0)
                {
                    // ATTENTION!! this initialisation has been done in APT Logic II.
                    // Please refer here if there appear strange behaviours
                    gatterInputCount = 1;
                }

                // A type value that matches no GatterTypes member is still cast, and the template
                // lookup then receives that number.
                TemplateDefinitions.GatterTypes gatterType = (TemplateDefinitions.GatterTypes)Convert.ToInt32(gatterInfo.Substring(s_stringOffsetGatterType, 2), 16);

                return TemplateDefinitions.GetGatterTemplateIdByGatterTypeAndCountOfInputs(gatterType, gatterInputCount);
            }

            /// <summary>
            /// Runs right after the element is created and before link info is read, working on the
            /// element's own in-points.
            /// </summary>
            void SetParameters(string gatterInfo)
            {
                SetInputNegationFlags(gatterInfo);
                SetOutputNegationFlag(gatterInfo);
            }

            /// <summary>
            /// Every input of the created element gets its negation set explicitly, true or false,
            /// from the flag in its entry.
            /// </summary>
            void SetInputNegationFlags(string gatterInfo)
            {
                // now set negation flags
                for (int index = 0; index < _gatter.GetInPoints().Count; ++index)
                {
                    int inputNumber = index + 1;
                    string inputname = String.Format("In{0}", inputNumber.ToString());

                    IInPoint inPoint = _gatter.GetInPoint(inputname);
                    IComand negationComand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(inPoint, IsInputNegated(gatterInfo, index));
                    negationComand.Validate();
                    negationComand.Do();
                }
            }

            void SetOutputNegationFlag(string gatterInfo)
            {
                IOutPoint outPoint = _gatter.GetOutPoint("Out");
                IComand negationComand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(outPoint, IsOutputNegated(gatterInfo));
                negationComand.Validate();
                negationComand.Do();
            }

            bool IsOutputNegated(string gatterInfo)
            {
                return Convert.ToInt32(gatterInfo.Substring(s_stringOffsetOutputNegated, 2), 16) != 0x00;
            }

            /// <summary>
            /// The flag offset is 2 + index × 6 + 4; for example, index 1 reads characters 12–13.
            /// Any nonzero value means negated.
            /// </summary>
            bool IsInputNegated(string gatterInfo, int index)
            {
                int negatedStringIndex = s_stringOffsetInputInfoBase +
                    (index * s_stringOffsetInputInfoSize) +
                    s_stringOffsetInputNegatedInsideInputInfo;
                return Convert.ToInt32(gatterInfo.Substring(negatedStringIndex, 2), 16) != 0x00;
            }

            /// <summary>
            /// Hex parsing ignores case, so ff and FF both mark an empty slot.
            /// </summary>
            bool StringContainsValidGatterInfo(string gatterInfo)
            {
                if (Convert.ToInt32(gatterInfo.Substring(s_stringOffsetGatterType, 2), 16) != 0xff)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Does a linear search by name over the entries built in CreateInputLinkInfos. A name
            /// that was never created throws ArgumentException, for example In4 on a three-input
            /// gatter.
            /// </summary>
            public LinkedToTypes GetInputLinkedTo(string inputname)
            {
                foreach (InputLinkInfo ili in _inputsLinkedTo)
                {
                    if (ili.InputName == inputname)
                    {
                        return ili.LinkedToType;
                    }
                }
                throw new ArgumentException(String.Format("gatter does not conatin an input {0}", inputname));
            }

            /// <summary>
            /// Uses the same search as GetInputLinkedTo and returns the stored index, which is -1
            /// for an unlinked input.
            /// </summary>
            public int GetInputLinkIndex(string inputname)
            {
                foreach (InputLinkInfo ili in _inputsLinkedTo)
                {
                    if (ili.InputName == inputname)
                    {
                        return ili.LinkedToIndex;
                    }
                }
                throw new ArgumentException(String.Format("gatter does not conatin an input {0}", inputname));
            }
            #endregion

            #region public properties
            public Point Position
            {
                get { return _position; }
            }

            public Size Size
            {
                get { return _size; }
            }

            /// <summary>
            /// Null for an empty slot. CreateLinksOfInPoints and FindInPointByMarker call
            /// GetInPoints on it and rely on only valid creators being stored.
            /// </summary>
            public IElement Gatter
            {
                get { return _gatter; }
            }

            public LinkedToTypes OutputLinkedTo
            {
                get { return _outputLinkedTo; }
            }

            public int OutputLinkIndex
            {
                get { return _outputLinkIndex; }
            }
            #endregion
        }
        #endregion

        #endregion
    }
}
