/*
 * Creates a new element on the layout from a template as one undoable step. Do validates and runs
 * the logic add command, names the new logic element after its template's localized name, builds
 * and positions its graphical counterpart, adds it to the controller, refreshes connector states
 * and pushes itself onto the layout's UndoManager. Undo takes the graphical element out of the
 * controller through RemoveWithoutCommand, and Redo adds the same instance back; each fires the
 * matching UndoRedoEventRegistry event. Whether the action has run is read from the graphical
 * element being set, so Undo and Redo do nothing until Do has fully succeeded.
 */
using LSGLLogicInterfaces.LSGLUndoInterfaces;
using LSGLLogicInterfaces;

namespace ApplicationController.UndoableActions
{
    public class UndoActionAddGraphicalElement : IUndoable
    {
        /// <summary>
        /// Stays null until Do completes the whole sequence; AlreadyExecuted reads this field, so
        /// it serves both as the executed flag and as the instance that Redo adds back.
        /// </summary>
        private GraphicalElement _newlyCreatedElement;
        private GraphicLayoutController _controller;
        private IElementTemplate _templateToCreateFrom;
        /// <summary>
        /// Location given to the graphical element once Do has built it.
        /// </summary>
        private System.Drawing.Point _position;

         public UndoActionAddGraphicalElement(GraphicLayoutController controller, IElementTemplate template, System.Drawing.Point position)
         {
             _templateToCreateFrom = template;
             _position = position;
            _controller = controller;
        }
        #region IUndoable Members

        public ComandResult Do()
        {
            if (!AlreadyExecuted())
            {
                // create in controller
                IAddElementComand elementComand = LogicRegistry.LogicComandFactory.CreateAddElementComand(_controller.LogicLayout, this._templateToCreateFrom);
                // If validation fails, Do returns here with nothing added and the action still
                // unexecuted, so Do may be called again.
                ComandResult result = elementComand.Validate();

                if (result.Result == ComandResult.ResultEnum.Ok)
                {

                IElement newlyCreatedLogicElement = elementComand.Add();

                // Generating a new unique name
                IComand renameCommand = LogicRegistry.LogicComandFactory.CreateRenameElementComand(newlyCreatedLogicElement, LogicTimeDefinitions.TemplateDefinitions.GetLocalizedTemplateName(newlyCreatedLogicElement.TemplateId));
                // From here on, result holds the rename validation; the graphical element is built
                // and the action pushed only when this is Ok.
                result = renameCommand.Validate();

                if (result.Result == ComandResult.ResultEnum.Ok)
                {
                    renameCommand.Do();

                    // Creating the graphical element
                    _newlyCreatedElement = _controller.CreateGraphicalElementForLogicElement(newlyCreatedLogicElement);

                    // Set new position
                    _newlyCreatedElement.Position = _position;
                    // Populating the Graphic Layout Controller
                    _controller.Populate(_newlyCreatedElement);

                    // Updating the states of all ConnectorElements
                    _controller.UpdateLinksConnectorStates();

                    // Pop this action on the Undo-Redo stack
                    _controller.LogicLayout.UndoManager.Push(this);
                }
                }
                return result;
            }
            else
                throw new ComandAlreadyExecutedException();
        }

        /// <summary>
        /// Does nothing before a successful Do, because AlreadyExecuted is false while no graphical
        /// element exists.
        /// </summary>
        public void Undo()
        {
            if (AlreadyExecuted())
            {
                // Do not use RemoveElement
                _controller.RemoveWithoutCommand(_newlyCreatedElement);

                // Updating the states of all ConnectorElements
                _controller.UpdateLinksConnectorStates();

                // Fire an event
                UndoRedoEventRegistry.FireUndoAddElement(_newlyCreatedElement);
           } 
        }

        public void Redo()
        {
            if (AlreadyExecuted())
            {
                //Populate element again
                _controller.Populate(_newlyCreatedElement);

                // Updating the states of all ConnectorElements
                _controller.UpdateLinksConnectorStates();

                // Fire an event
                UndoRedoEventRegistry.FireRedoAddElement(_newlyCreatedElement);
            }
        }

        public bool RedoConflictsWith(IUndoable other)
        {
            return false;
        }
        /// <summary>
        /// True exactly when _newlyCreatedElement is non-null, that is, after a Do whose add and
        /// rename commands both validated.
        /// </summary>
        private bool AlreadyExecuted()
        {
            if (_newlyCreatedElement != null)
                return true;
            else
                return false;
        }

        #endregion

        #region properties
        /// <summary>
        /// Null until Do succeeds; after that it gives callers the element that was just placed.
        /// </summary>
        public GraphicalElement NewlyCreatedGraphicalElement
        {
            get { return _newlyCreatedElement; }
        }
        #endregion
    }
}
