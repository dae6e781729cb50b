/*
 * Rebuilds a logic layout from the parsed download image held in ImageInfos. CreateLayout runs
 * four passes in a fixed order. First it creates one element per defined parameter entry and
 * records it in a parameter-to-element Hashtable. Then it connects in points to the out points
 * that OutPointFinder resolves, sets inversion flags on linked points, and last sets the
 * external-object parameters that depend on links already existing. Every change goes through a
 * command from LogicRegistry.LogicComandFactory that is validated before it is applied, and the
 * later passes find each parameter's element through the mapping filled by the first.
 */
using System;
using System.Collections;
using MelriVel;
using DownloadComponent.Parameter;
using static DownloadComponent.DownloadDefinitions;
using LoggingFramework;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;

namespace DownloadComponent.Reconstruction
{
    /// <summary>
    /// Keeps state between the passes of CreateLayout in its fields. A second call to CreateLayout
    /// starts fresh, because CreateElements builds a new mapping and CreateLinks builds a new
    /// OutPointFinder.
    /// </summary>
    public class LayoutCreator
    {
        /// <summary>
        /// The parsed image; every parameter list and link table the passes use comes from here,
        /// and this class only reads from it.
        /// </summary>
        private readonly ImageInfos _imageInfos;
        /// <summary>
        /// Maps each parameter object to the IElement created for it. It is filled only by the
        /// Create* methods and read by every later pass. Hashtable.Add throws ArgumentException if
        /// the same key is added twice.
        /// </summary>
        private Hashtable _parameterToElementMapping;
        /// <summary>
        /// Null until CreateLinks builds it from the layout, the mapping and the link table.
        /// </summary>
        private OutPointFinder _outPointFinder;

        public LayoutCreator(ImageInfos imageInfos)
        {
            _imageInfos = imageInfos;
        }

        /// <summary>
        /// The order matters. Links need the elements, inversion only touches points that report
        /// IsLinked, and PostLinkingSetParameters checks what an element is linked to. A
        /// ComandResultException from element creation or parameter setting propagates out of here
        /// and leaves a partly built layout.
        /// </summary>
        public ILayout CreateLayout()
        {
            ILayout layout = LogicRegistry.LogicFactory.CreateLayout();
            CreateElements(layout);
            CreateLinks(layout);
            InvertElementPoints(layout);
            PostLinkingSetParameters(layout);
            return layout;
        }

        private void PostLinkingSetParameters(ILayout layout)
        {
            if (LogService.Log.IsInfoLogOn())
            {
                LogService.Log.LogVerbose("Setting parameters that requires links has been created...");
            }
            // Only external in/out entries are handled here, and each ObjectType branch sets a
            // different group of parameters on the element created for the entry.
            foreach (ExternalInOutParameter externalInOutParameter in _imageInfos.ExternalInOuts)
            {
                if (externalInOutParameter.IsDefined)
                {
                    IElement element = _parameterToElementMapping[externalInOutParameter] as IElement;
                    // Input entries always get send flag 0 and both boot modes. The initial
                    // values are then encoded according to the subtype of the link.
                    if (externalInOutParameter.ObjectType == ObjectTypes.Input)
                    {
                        SetParameter(element, ParameterDefinitions.SendFlagParameterName, 0);
                        SetParameter(element, ParameterDefinitions.HotBootModeParameterName, Convert.ToInt32(externalInOutParameter.HotBootMode));
                        SetParameter(element, ParameterDefinitions.ColdBootModeParameterName, Convert.ToInt32(externalInOutParameter.ColdBootMode));

                        // ElementIndex is converted to int to find this object's link entry, and
                        // that entry's subtype decides how the stored initial values are read.
                        LinkInfo externalInOutLinkInfo = _imageInfos.LinkInfos.GetLinkInfoForExternalInOut(Convert.ToInt32(externalInOutParameter.ElementIndex));
                        // For an EIS5 float, the stored initial value is the raw 16-bit EIS5
                        // encoding. It is loaded through the Eis5 setter, not as a decimal. The
                        // 0.0m passed to Create is overwritten straight away, and a stored value
                        // outside 0..65535 makes Convert.ToUInt16 throw an OverflowException.
                        if (externalInOutLinkInfo.IsTypeWithSubtype && externalInOutLinkInfo.Subtype == MelriVel.CommunicationObjectController.Subtype.EIS5)
                        {
                            FloatableValue initialValueHotBoot = FloatableValue.Create(0.0m);
                            initialValueHotBoot.Eis5 = Convert.ToUInt16(externalInOutParameter.InitialValueHotBoot);
                            FloatableValue initialValueColdBoot = FloatableValue.Create(0.0m);
                            initialValueColdBoot.Eis5 = Convert.ToUInt16(externalInOutParameter.InitialValueColdBoot);

                            SetParameter(element, ParameterDefinitions.HotBootInitialValueParameterName, initialValueHotBoot);
                            SetParameter(element, ParameterDefinitions.ColdBootInitialValueParameterName, initialValueColdBoot);
                        }
                        else if (externalInOutLinkInfo.IsTypeWithSubtype && externalInOutLinkInfo.Subtype == MelriVel.CommunicationObjectController.Subtype.unsigned)
                        {
                            SetParameter(element, ParameterDefinitions.HotBootInitialValueParameterName, Convert.ToInt32(externalInOutParameter.InitialValueHotBoot));
                            SetParameter(element, ParameterDefinitions.ColdBootInitialValueParameterName, Convert.ToInt32(externalInOutParameter.InitialValueColdBoot));
                        }
                        else
                        {
                            // Any other type: the stored values are passed unchanged and only
                            // turned into text by ToString inside SetParameter.
                            SetParameter(element, ParameterDefinitions.HotBootInitialValueParameterName, externalInOutParameter.InitialValueHotBoot);
                            SetParameter(element, ParameterDefinitions.ColdBootInitialValueParameterName, externalInOutParameter.InitialValueColdBoot);
                        }
                    }
                    else if (externalInOutParameter.ObjectType == ObjectTypes.Output)
                    {
                        // An output gets only a send flag, which is taken from SendType as an int.
                        SetParameter(element, ParameterDefinitions.SendFlagParameterName, Convert.ToInt32(externalInOutParameter.SendType));
                    }
                    else if (externalInOutParameter.ObjectType == ObjectTypes.InOut)
                    {
                        // An InOut linked to a staircase light gets send flag 1 and both boot
                        // modes 0, whatever the image stores. This test depends on links made in
                        // CreateLinks.
                        if (CommunicationObjectController.IsInLinkedToStaircaselight(element))
                        {
                            SetParameter(element, ParameterDefinitions.SendFlagParameterName, 1);
                            SetParameter(element, ParameterDefinitions.HotBootModeParameterName, 0);
                            SetParameter(element, ParameterDefinitions.ColdBootModeParameterName, 0);
                        }
                        else if (CommunicationObjectController.IsInOutLinkedToBidirectionalGate(element))
                        {
                            SetParameter(element, ParameterDefinitions.SendFlagParameterName, Convert.ToInt32(externalInOutParameter.SendType));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the negation flags stored in the image to points that received a link in
        /// CreateLinks, and unlinked points are left untouched. The pass handles the logic element
        /// output and inputs, the gate control input and right side, and the output of timers that
        /// are not staircase lights.
        /// </summary>
        private void InvertElementPoints(ILayout layout)
        {
            foreach (LogicalElementParameter logicalElementParameter in _imageInfos.LogicElements)
            {
                if (logicalElementParameter.IsDefined)
                {
                    IElement element = _parameterToElementMapping[logicalElementParameter] as IElement;

                    IOutPoint outPoint = element.GetOutPoint(TemplateDefinitions.GatterOutPointName);
                    if (outPoint.IsLinked())
                    {
                        InvertPoint(outPoint, logicalElementParameter.Output.IsNegated);
                    }

                    // The inputs are collected exactly as in CreateLinks, so entry i here belongs
                    // to the point named GatterInPointName plus i + 1, e.g. the third matching
                    // input is the point with suffix 3.
                    ArrayList inputs = GetInputsOfLogicElement(logicalElementParameter); // array list of LogicalElementInputParameter
                    for (int i = 0; i < inputs.Count; i++)
                    {
                        IInPoint inPoint = element.GetInPoint(string.Format("{0}{1}", TemplateDefinitions.GatterInPointName, i + 1));
                        if (inPoint.IsLinked())
                        {
                            LogicalElementInputParameter logicalElementInputParameter = inputs[i] as LogicalElementInputParameter;
                            InvertPoint(inPoint, logicalElementInputParameter.Inverted);
                        }
                    }
                }
            }

            foreach (GateParameter gateParameter in _imageInfos.Gates)
            {
                if (gateParameter.IsDefined)
                {
                    IElement element = _parameterToElementMapping[gateParameter] as IElement;

                    IInPoint controlIn = element.GetInPoint(TemplateDefinitions.GateControlInPointName);
                    if (controlIn.IsLinked())
                    {
                        InvertPoint(controlIn, gateParameter.ControlIn.IsNegated);
                    }

                    IOutPoint rightSide = element.GetOutPoint(TemplateDefinitions.GateOutPointName);
                    if (rightSide.IsLinked())
                    {
                        InvertPoint(rightSide, gateParameter.RightSide.IsNegated);
                    }
                }
            }

            foreach (TimerParameter timerParameter in _imageInfos.Timers)
            {
                // Staircase lights are skipped here, so their output keeps whatever inversion the
                // template gives it.
                if (timerParameter.IsDefined && !timerParameter.IsStaircaseLight)
                {
                    IElement element = _parameterToElementMapping[timerParameter] as IElement;

                    IOutPoint output = element.GetOutPoint(TemplateDefinitions.TimerOutPointName);
                    if (output.IsLinked())
                    {
                        InvertPoint(output, timerParameter.Output.IsNegated);
                    }
                }
            }
        }

        /// <summary>
        /// Links each defined input to the out point that OutPointFinder resolves for it. When
        /// FindFor returns null, CreateLink does nothing, so that input stays unlinked. Groups are
        /// handled in this order: timers, gates, value comparators, external outputs, logic
        /// elements.
        /// </summary>
        private void CreateLinks(ILayout layout)
        {
            _outPointFinder = new OutPointFinder(layout, _parameterToElementMapping, _imageInfos.LinkInfos);
            foreach (TimerParameter timerParameter in _imageInfos.Timers)
            {
                // Unlike the inversion pass, this also covers staircase lights, and only the
                // single timer in point is linked.
                if (timerParameter.IsDefined && timerParameter.Input.IsDefined)
                {
                    IElement element = _parameterToElementMapping[timerParameter] as IElement;
                    IInPoint timerIn = element.GetInPoint(TemplateDefinitions.TimerInPointName);
                    CreateLink(timerIn, _outPointFinder.FindFor(timerParameter.Input));
                }
            }

            foreach (GateParameter gateParameter in _imageInfos.Gates)
            {
                if (gateParameter.IsDefined)
                {
                    IElement element = _parameterToElementMapping[gateParameter] as IElement;

                    if (gateParameter.LeftSide.IsDefined)
                    {
                        IInPoint gateIn = element.GetInPoint(TemplateDefinitions.GateInPointName);
                        CreateLink(gateIn, _outPointFinder.FindFor(gateParameter.LeftSide));
                    }

                    if (gateParameter.ControlIn.IsDefined)
                    {
                        IInPoint gateControlIn = element.GetInPoint(TemplateDefinitions.GateControlInPointName);
                        CreateLink(gateControlIn, _outPointFinder.FindFor(gateParameter.ControlIn));
                    }
                }
            }

            foreach (ValueComparatorParameter valueComparatorParameter in _imageInfos.ValueComparators)
            {
                if (valueComparatorParameter.IsDefined)
                {
                    IElement element = _parameterToElementMapping[valueComparatorParameter] as IElement;
                    if (valueComparatorParameter.Input1.IsDefined)
                    {
                        IInPoint valueComparerIn1 = element.GetInPoint(TemplateDefinitions.ValueComparerIn1Name);
                        CreateLink(valueComparerIn1, _outPointFinder.FindFor(valueComparatorParameter.Input1));
                    }

                    if (valueComparatorParameter.Input2.IsDefined)
                    {
                        IInPoint valueComparerIn2 = element.GetInPoint(TemplateDefinitions.ValueComparerIn2Name);
                        CreateLink(valueComparerIn2, _outPointFinder.FindFor(valueComparatorParameter.Input2));
                    }
                }
            }

            foreach (ExternalInOutParameter externalInOutParameter in _imageInfos.ExternalInOuts)
            {
                if (externalInOutParameter.IsDefined)
                {
                    IElement element = _parameterToElementMapping[externalInOutParameter] as IElement;
                    // Only elements whose template maps to the output element type get a link,
                    // which can include InOut entries created with the output template. The source
                    // is looked up by object link type and the entry's ElementIndex instead of
                    // through an input parameter.
                    if (TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeOutput)
                    {
                        IInPoint externalOutInPoint = element.GetInPoint(TemplateDefinitions.ExternalOutputInPointName);
                        CreateLink(externalOutInPoint, _outPointFinder.FindFor(LinkTypes.Object, Convert.ToInt32(externalInOutParameter.ElementIndex)));
                    }
                }
            }

            foreach (LogicalElementParameter logicalElementParameter in _imageInfos.LogicElements)
            {
                if (logicalElementParameter.IsDefined)
                {
                    IElement element = _parameterToElementMapping[logicalElementParameter] as IElement;

                    ArrayList inputs = GetInputsOfLogicElement(logicalElementParameter); // array list of LogicalElementInputParameter
                    // Each listed input already passed the Input.IsDefined filter, so they are
                    // linked in order to GatterInPointName1, GatterInPointName2 and so on.
                    for (int i = 0; i < inputs.Count; i++)
                    {
                        LogicalElementInputParameter logicalElementInputParameter = inputs[i] as LogicalElementInputParameter;
                        IInPoint inPoint = element.GetInPoint(string.Format("{0}{1}", TemplateDefinitions.GatterInPointName, i + 1));
                        CreateLink(inPoint, _outPointFinder.FindFor(logicalElementInputParameter.Input));
                    }
                }
            }
        }

        /// <summary>
        /// A null outPoint means no source was found, and nothing happens. An add-link command that
        /// does not validate is skipped without an error, unlike CreateElement and SetParameter,
        /// which throw.
        /// </summary>
        private void CreateLink(IInPoint inPoint, IOutPoint outPoint)
        {
            if (outPoint != null)
            {
                if (LogService.Log.IsInfoLogOn())
                {
                    LogService.Log.LogVerbose(string.Format("Link between {0} and {1} created...", inPoint.GetElement().GetName(), outPoint.GetElement().GetName()));
                }

                // The factory takes the out point first and the in point second.
                IComand comand = LogicRegistry.LogicComandFactory.CreateAddLinkComand(outPoint, inPoint);
                ComandResult result = comand.Validate();
                if (result.Result != ComandResult.ResultEnum.Ok)
                {
                    return;
                }
                comand.Do();
            }
        }

        /// <summary>
        /// Starts with an empty mapping. Each creator adds its defined entries to the mapping,
        /// beginning with external in/outs and ending with logic elements.
        /// </summary>
        private void CreateElements(ILayout layout)
        {
            _parameterToElementMapping = new Hashtable();

            CreateExternalInOuts(layout);
            CreateValueComparators(layout);
            CreateTimers(layout);
            CreateGates(layout);
            CreateLogicElements(layout);
        }

        private void CreateLogicElements(ILayout layout)
        {
            foreach (LogicalElementParameter logicalElementParameter in _imageInfos.LogicElements)
            {
                if (logicalElementParameter.IsDefined)
                {
                    ArrayList logicElementInputs = GetInputsOfLogicElement(logicalElementParameter); // array list of LogicalElementInputParameter
                    int noOfInputs = logicElementInputs.Count;
                    // A logic element with no defined inputs in the image is still created, with a
                    // two-input template. For example, an entry with zero matching inputs becomes
                    // a two-input gatter whose in points stay unlinked.
                    if (noOfInputs == 0)
                    {
                        noOfInputs = 2;
                    }
                    IElement element = CreateElement(layout, TemplateDefinitions.GetGatterTemplateIdByGatterTypeAndCountOfInputs(logicalElementParameter.GatterType, noOfInputs));
                    SetNumberParameter(element, logicalElementParameter.ElementIndex);

                    if (LogService.Log.IsInfoLogOn())
                    {
                        LogService.Log.LogVerbose(string.Format("{0} created...", logicalElementParameter.DumpIntoString()));
                    }

                    _parameterToElementMapping.Add(logicalElementParameter, element);
                }
            }
        }

        /// <summary>
        /// Scans the whole LogicElementInputs list on each call. It keeps, in list order, the
        /// entries whose Input is defined and whose LogicElementIndex equals the element's
        /// ElementIndex, and it returns an empty list when none match. The position in this list is
        /// what ties an input to a point name in the creation, linking and inversion passes.
        /// </summary>
        private ArrayList GetInputsOfLogicElement(LogicalElementParameter logicalElementParameter)
        {
            ArrayList result = new ArrayList();
            foreach (LogicalElementInputParameter logicalElementInput in _imageInfos.LogicElementInputs)
            {
                if (logicalElementInput.Input.IsDefined && logicalElementInput.LogicElementIndex == logicalElementParameter.ElementIndex)
                {
                    result.Add(logicalElementInput);
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up the template by id and validates the add command. If the result is not Ok it
        /// throws ComandResultException carrying the result, and otherwise Add returns the new
        /// element.
        /// </summary>
        private IElement CreateElement(ILayout layout, Guid templateID)
        {
            IAddElementComand comand = LogicRegistry.LogicComandFactory.CreateAddElementComand(layout, LogicRegistry.BuildingBlocks.GetTemplate(templateID));
            ComandResult result = comand.Validate();
            if (result.Result != ComandResult.ResultEnum.Ok)
            {
                throw new ComandResultException(result);
            }
            return comand.Add();
        }

        /// <summary>
        /// Sets the inversion to the given flag, false included, so a linked point can also be set
        /// explicitly non-inverted. A command that does not validate is skipped silently.
        /// </summary>
        private void InvertPoint(IElementPoint pointToInvert, bool invert)
        {
            if (LogService.Log.IsInfoLogOn())
            {
                LogService.Log.LogVerbose(string.Format("Point {0} of element {1} inverted to {2}...", pointToInvert.GetName(), pointToInvert.GetElement().GetName(), invert));
            }
            IComand comand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand(pointToInvert, invert);
            ComandResult result = comand.Validate();
            if (result.Result == ComandResult.ResultEnum.Ok)
            {
                comand.Do();
            }
        }

        /// <summary>
        /// Every value reaches the set-parameter command as text through ToString, so the boxed
        /// value's runtime type decides the format: an int 5 becomes "5", and a FloatableValue uses
        /// its own ToString. If validation is not Ok, it throws ComandResultException.
        /// </summary>
        private void SetParameter(IElement element, string parameterName, object theValue)
        {
            if (LogService.Log.IsInfoLogOn())
            {
                LogService.Log.LogVerbose(string.Format("Setting parameter {0} of element {1} to value {2}", parameterName, element.GetName(), theValue));
            }

            IParameter parameter = element.GetParameter(parameterName);
            IComand comand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(parameter, theValue.ToString());
            ComandResult result = comand.Validate();
            if (result.Result != ComandResult.ResultEnum.Ok)
            {
                throw new ComandResultException(result);
            }
            comand.Do();
        }

        /// <summary>
        /// Bidirectional gates get no filter or additional-function parameters, while plain gates
        /// get both as ints. Both kinds get the number parameter.
        /// </summary>
        private void CreateGates(ILayout layout)
        {
            foreach (GateParameter gateParameter in _imageInfos.Gates)
            {
                if (gateParameter.IsDefined)
                {
                    IElement element = null;
                    if (gateParameter.IsBidirectional)
                    {
                        element = CreateElement(layout, TemplateDefinitions.s_templateIdBidirectionalGate);
                    }
                    else
                    {
                        element = CreateElement(layout, TemplateDefinitions.s_templateIdGate);
                        SetParameter(element, ParameterDefinitions.GateParameterNameFilterType(), Convert.ToInt32(gateParameter.Filter));
                        SetParameter(element, ParameterDefinitions.GateParameterNameAdditionalFunction, Convert.ToInt32(gateParameter.AdditionalFuntion));
                    }
                    SetNumberParameter(element, gateParameter.ElementIndex);

                    if (LogService.Log.IsInfoLogOn())
                    {
                        LogService.Log.LogVerbose(string.Format("{0} created...", gateParameter.DumpIntoString()));
                    }
                    _parameterToElementMapping.Add(gateParameter, element);
                }
            }
        }

        /// <summary>
        /// Shows the zero-based ElementIndex as a one-based number, e.g. index 0 becomes 1 and
        /// index 4 becomes 5. The long sum is boxed and turned into text in SetParameter.
        /// </summary>
        private void SetNumberParameter(IElement element, long index)
        {
            SetParameter(element, ParameterDefinitions.AllElementsNumberParameterName, index + 1);
        }

        /// <summary>
        /// A staircase light uses only Delay1, as its autoreset time. A plain timer maps Delay1 to
        /// delay-on and Delay0 to delay-off, and also gets pulse duration and filter type.
        /// </summary>
        private void CreateTimers(ILayout layout)
        {
            foreach (TimerParameter timerParameter in _imageInfos.Timers)
            {
                if (timerParameter.IsDefined)
                {
                    IElement element = null;
                    if (timerParameter.IsStaircaseLight)
                    {
                        element = CreateElement(layout, TemplateDefinitions.s_templateIdStaircaseLight);
                        SetParameter(element, ParameterDefinitions.StaircaseParameterNameAutoreset(), timerParameter.Delay1);
                    }
                    else
                    {
                        element = CreateElement(layout, TemplateDefinitions.s_templateIdTimer);
                        SetParameter(element, ParameterDefinitions.TimerParameterNameDelayOn(), timerParameter.Delay1);
                        SetParameter(element, ParameterDefinitions.TimerParameterNameDelayOff(), timerParameter.Delay0);
                        SetParameter(element, ParameterDefinitions.TimerParameterNamePulseDuration, timerParameter.PulseDuration);
                        SetParameter(element, ParameterDefinitions.TimerParameterNameFilterType(), Convert.ToInt32(timerParameter.Filter));
                    }
                    SetNumberParameter(element, timerParameter.ElementIndex);

                    if (LogService.Log.IsInfoLogOn())
                    {
                        LogService.Log.LogVerbose(string.Format("{0} created...", timerParameter.DumpIntoString()));
                    }

                    _parameterToElementMapping.Add(timerParameter, element);
                }
            }
        }

        /// <summary>
        /// Operator, object type and subtype are converted to int before being set, and OffsetValue
        /// is passed as stored.
        /// </summary>
        private void CreateValueComparators(ILayout layout)
        {
            foreach (ValueComparatorParameter valueComparatorParameter in _imageInfos.ValueComparators)
            {
                if (valueComparatorParameter.IsDefined)
                {
                    IElement element = CreateElement(layout, TemplateDefinitions.s_templateIdValueComparer);

                    SetParameter(element, ParameterDefinitions.ValueComparerOffsetParameterName, valueComparatorParameter.OffsetValue);
                    SetParameter(element, ParameterDefinitions.ValueComparerOperatorParameterName, Convert.ToInt32(valueComparatorParameter.OperatorType));
                    SetParameter(element, ParameterDefinitions.ValueComparerTypeParameterName, Convert.ToInt32(valueComparatorParameter.ObjectType));
                    SetParameter(element, ParameterDefinitions.ValueComparerSubtypeParameterName, Convert.ToInt32(valueComparatorParameter.ObjectSubType));

                    SetNumberParameter(element, valueComparatorParameter.ElementIndex);

                    if (LogService.Log.IsInfoLogOn())
                    {
                        LogService.Log.LogVerbose(string.Format("{0} created...", valueComparatorParameter.DumpIntoString()));
                    }

                    _parameterToElementMapping.Add(valueComparatorParameter, element);
                }
            }
        }

        /// <summary>
        /// Input entries use the external-in template and Output entries the external-out template.
        /// An InOut becomes an external out when IsLinkedToBidirectionalOutput finds a gate right
        /// side on its link, and an external in otherwise.
        /// </summary>
        private void CreateExternalInOuts(ILayout layout)
        {
            foreach (ExternalInOutParameter externalInOutParameter in _imageInfos.ExternalInOuts)
            {
                if (externalInOutParameter.IsDefined)
                {
                    IElement element = null;
                    switch (externalInOutParameter.ObjectType)
                    {
                        case DownloadDefinitions.ObjectTypes.Input:
                            {
                                element = CreateElement(layout, TemplateDefinitions.s_templateIdExternalIn);
                                break;
                            }
                        case DownloadDefinitions.ObjectTypes.Output:
                            {
                                element = CreateElement(layout, TemplateDefinitions.s_templateIdExternalOut);
                                break;
                            }
                        case DownloadDefinitions.ObjectTypes.InOut:
                            {
                                if (IsLinkedToBidirectionalOutput(Convert.ToInt32((externalInOutParameter.ElementIndex))))
                                {
                                    element = CreateElement(layout, TemplateDefinitions.s_templateIdExternalOut);
                                }
                                else
                                {
                                    element = CreateElement(layout, TemplateDefinitions.s_templateIdExternalIn);
                                }
                                break;
                            }
                    }
                    // The element is bound to communication object ElementIndex before its type
                    // changes. Type and subtype come from this object's LinkInfo.
                    CommunicationObjectController.AssignToCommunicationObject(element, Convert.ToInt32(externalInOutParameter.ElementIndex));

                    LinkInfo linkInfo = _imageInfos.LinkInfos.GetLinkInfoForExternalInOut(Convert.ToInt32(externalInOutParameter.ElementIndex));
                    CommunicationObjectController.ChangeType(element, CommunicationObjectController.MakeRepresentationalName(linkInfo.Type));
                    // A type that has subtypes but is not fully typed in the image gets the
                    // default (unsigned) subtype rather than a concrete one.
                    if (linkInfo.IsTypeWithSubtype)
                    {
                        if (linkInfo.IsFullyTyped)
                        {
                            CommunicationObjectController.ChangeSubtype(element, CommunicationObjectController.MakeRepresentationalName(linkInfo.Subtype));
                        }
                        else
                        {
                            CommunicationObjectController.ChangeSubtype(element, CommunicationObjectController.MakeRepresentationalName(CommunicationObjectController.Subtype.unsigned));
                        }
                    }

                    if (LogService.Log.IsInfoLogOn())
                    {
                        LogService.Log.LogVerbose(string.Format("{0} created...", externalInOutParameter.DumpIntoString()));
                    }

                    _parameterToElementMapping.Add(externalInOutParameter, element);
                }
            }
        }

        /// <summary>
        /// Returns true when any gate among the entries that the link table reports as linked to
        /// this object has its RightSide on the same link index; entries of other kinds are
        /// ignored. It runs while elements are being created, so it reads the image's link table,
        /// not layout links.
        /// </summary>
        private bool IsLinkedToBidirectionalOutput(int index)
        {
            LinkInfo linkInfo = _imageInfos.LinkInfos.GetLinkInfoForExternalInOut(index);
            ArrayList elementsLinkedToThis = _imageInfos.LinkInfos.GetElementsLinkedToThis(linkInfo);
            foreach (object element in elementsLinkedToThis)
            {
                if (element is GateParameter)
                {
                    GateParameter gateParameter = element as GateParameter;
                    if (gateParameter.RightSide.LinkIndex == linkInfo.LinkIndex)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
