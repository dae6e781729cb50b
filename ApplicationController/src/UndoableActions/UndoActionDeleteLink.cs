using LSGLLogicInterfaces.LSGLUndoInterfaces;
using LSGLLogicInterfaces;

namespace ApplicationController.UndoableActions
{
    /// <summary>
    /// Removes one link from the drawing and the logic layout; the graphical link object is kept
    /// for Undo and Redo.
    /// </summary>
    public class UndoActionDeleteLink : IUndoable
    {
        private GraphicLayoutController _controller;
        private bool _alreadyExecuted;
        private GraphicalLink _deletedLink;

        public UndoActionDeleteLink(GraphicLayoutController controller, ILink link)
        {
            _controller = controller;
            // Resolved at construction, so the link must be shown in the controller then;
            // otherwise the field stays null.
            _deletedLink = GetGraphicalLink(link);
        }

        #region IUndoable Members

        public ComandResult Do()
        {
            if (!AlreadyExecuted())
            {
                IComand deleteCommand = LogicRegistry.LogicComandFactory.CreateDeleteLinkComand(_deletedLink.LogicLink);
                ComandResult result = deleteCommand.Validate();

                if (result.Result == ComandResult.ResultEnum.Ok)
                {
                // The graphical link is removed only when validation passes.
                _controller.RemoveWithoutCommand(_deletedLink);
                deleteCommand.Do();
                _alreadyExecuted = true;

                // Pop this action on the Undo-Redo stack
                _controller.LogicLayout.UndoManager.Push(this);
                _controller.UpdateLinksConnectorStates();
                }
                return result;
            }
            else
                throw new ComandAlreadyExecutedException();
        }

        public void Undo()
        {
            if (AlreadyExecuted())
            {
                // Populate link again
                _controller.Populate(_deletedLink);

                //just updating the states of all elements connected to this link, but do not redraw
                _controller.UpdateLinksConnectorStates();
                
                // Fire an event
                UndoRedoEventRegistry.FireUndoDeleteLink(_deletedLink);
            }
        }

        public void Redo()
        {
            if (AlreadyExecuted())
            {
                // Do not use RemoveElement, because it would produce an undo-action
                _controller.RemoveWithoutCommand(_deletedLink);

                //just updating the states of all elements connected to this link, but do not redraw
                _controller.UpdateLinksConnectorStates();

                // Fire an event
                UndoRedoEventRegistry.FireRedoDeleteLink(_deletedLink);
            }
        }

        public bool RedoConflictsWith(IUndoable other)
        {
            return false;
        }

        #endregion

        #region Private Methodes

        private GraphicalLink GetGraphicalLink(ILink link)
        {
            foreach (GraphicalLink graphicalLink in _controller.GraphicLinks)
            {
                if (graphicalLink.LogicLink == link)
                    return graphicalLink;
            }
            return null;
        }

        private bool AlreadyExecuted()
        {
            return _alreadyExecuted;
        }

        #endregion
    }
}
