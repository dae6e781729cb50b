using System;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLUndoInterfaces;
using System.Drawing;
using System.Xml;
using LSGLLogicInternalInterfaces;
using LogicTimeDefinitions;
using MelriVel;
using InteropDalralioDom;

namespace ApplicationController.UndoableActions
{
    /// <summary>
    /// Copies an element through the logic clone command, including its communication object data
    /// type, and places the copy at the insertion point.
    /// </summary>
    class UndoActionCloneElement : IUndoable
    {
        private GraphicalElement _elementToClone;
        private GraphicalElement _newlyCreatedElement;
        private bool _alreadyExecuted;
        private GraphicLayoutController _controller;
        /// <summary>
        /// Point.Empty only holds until the constructor sets the insertion point.
        /// </summary>
        private Point _insertionPoint = Point.Empty;

        public UndoActionCloneElement(GraphicLayoutController controller, GraphicalElement elementToClone, Point insertionPoint)
        {
            _elementToClone = elementToClone;
            _controller = controller;
            _insertionPoint = insertionPoint;
        }

        #region IUndoable Members

        public void Undo()
        {
            if (AlreadyExecuted)
            {
                // Do not use RemoveElement
                _controller.RemoveWithoutCommand(_newlyCreatedElement);

                // Updating the states of all ConnectorElements
                _controller.UpdateLinksConnectorStates();

                //select cloned element
                _controller.SelectElement(_elementToClone, true);

                // Fire an event
                UndoRedoEventRegistry.FireUndoAddElement(_newlyCreatedElement);
            }
        }
        public bool RedoConflictsWith(IUndoable other)
        {
            return false;
        }
        public void Redo()
        {
            if (AlreadyExecuted)
            {
                //Populate element again
                _controller.Populate(_newlyCreatedElement);

                // Updating the states of all ConnectorElements
                _controller.UpdateLinksConnectorStates();

                // no element should be selected
                _controller.DeselectElement(_elementToClone);

                // Fire an event
                UndoRedoEventRegistry.FireRedoAddElement(_newlyCreatedElement);
            }
        }

        public ComandResult Do()
        {
            if (!AlreadyExecuted)
            {
                IElement logicElement = _elementToClone.LogicElement;

                // create in controller
                IAddElementComand elementComand = (IAddElementComand)LogicRegistry.LogicComandFactory.CreateCloneElementCommand(_controller.LogicLayout, logicElement);
                ComandResult result = elementComand.Validate();

                if (result.Result == ComandResult.ResultEnum.Ok)
                {
                    // Everything after Add works on the new logic element; a rename failure leaves
                    // it in the layout with no graphical element and the action not marked
                    // executed.
                    IElement newlyCreatedLogicElement = elementComand.Add();

                    // clone the com object properties
                    try
                    {
                        // A negative unique number means no communication object, so the data type
                        // copy is skipped.
                        int objectId = (int)CommunicationObjectController.GetUniqueObjectNumber(logicElement);
                        if (objectId >= 0)
                        {
                            IDeviceCommunicationObject originalCommObject = CommunicationObjectController.GetObjectByUniqueNumber(objectId);
                            if (originalCommObject != null)
                            {
                                EibDataType datatype = originalCommObject.EibDataType;
                                EibDataSubtype subtype = originalCommObject.EibDataSubtype;

                                int newObjectId = (int)CommunicationObjectController.GetUniqueObjectNumber(newlyCreatedLogicElement);
                                if (newObjectId >= 0)
                                {
                                    IDeviceCommunicationObject newCommObject = CommunicationObjectController.GetObjectByUniqueNumber(newObjectId);
                                    if (newCommObject != null)
                                    {
                                        // Only data type and subtype are copied onto the clone's
                                        // own communication object.
                                        newCommObject.EibDataType = datatype;
                                        newCommObject.EibDataSubtype = subtype;
                                    }
                                }
                            }
                        }
                    }
                    catch (ArgumentException)
                    { }

                    // Generating a new unique name
                    IComand renameCommand = LogicRegistry.LogicComandFactory.CreateRenameElementComand(newlyCreatedLogicElement, logicElement.GetName());
                    result = renameCommand.Validate();

                    if (result.Result == ComandResult.ResultEnum.Ok)
                    {
                        renameCommand.Do();

                        // Creating the graphical element
                        _newlyCreatedElement = _controller.CreateGraphicalElementForLogicElement(newlyCreatedLogicElement);

                        // Set new position
                        _newlyCreatedElement.Position = _insertionPoint;

                        // Populating the Graphic Layout Controller
                        _controller.Populate(_newlyCreatedElement);

                        // Updating the states of all ConnectorElements
                        _controller.UpdateLinksConnectorStates();

                        // Pop this action on the Undo-Redo stack
                        _controller.LogicLayout.UndoManager.Push(this);

                        // register already executed
                        _alreadyExecuted = true;
                    }
                }

                return result;
            }
            else
                throw new ComandAlreadyExecutedException();
        }

        /// <summary>
        /// Gets the Number-Parameter of the Element
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private IParameter GetNumberParameter(IElement element)
        {
            return element.GetParameter(ParameterDefinitions.NumberParameterName);
        }

        /// <summary>
        /// Gets the Number of the selected element.
        /// </summary>
        /// <returns>The number of the selected element.</returns>
        private ulong GetNumberOfSource()
        {
            return GetNumber(_elementToClone.LogicElement);
        }

        /// <summary>
        /// Gets the Number of the given Element.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private ulong GetNumber(IElement element)
        {
            string name = GetNumberParameter(element).Value;
            // XmlConvert.ToUInt64 throws on text that is not an unsigned integer, such as an empty
            // value.
            return XmlConvert.ToUInt64(name);
        }
        /// <summary>
        /// Determines whether the element number equal to the Number of the selected element.
        /// </summary>
        /// <param name="element">The element to check</param>
        /// <returns>Values indicates whether the number of the given element is equal to the one of the selected.</returns>
        private bool CanSetNumberToNumberOfSource(IElement element)
        {
            // Returns false as soon as any element in the layout has the source number; the source
            // counts too, since it belongs to that layout.
            ulong number = GetNumberOfSource();
            foreach (IElement nextElement in element.GetLayout().GetElements())
            {
                if (GetNumber(nextElement) == number)
                    return false;
            }
            return true;
        }

        #region properties
        public GraphicalElement NewlyCreatedElement
        {
            get { return _newlyCreatedElement; }
        }
        public bool AlreadyExecuted
        {
            get { return _alreadyExecuted; }
        }

        #endregion

        #endregion
    }
}
