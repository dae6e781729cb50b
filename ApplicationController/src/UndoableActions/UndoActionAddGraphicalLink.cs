/*
 * Connects an out point of one element to an in point of another as one undoable step. Do
 * validates the logic add-link command, pushes itself onto the layout's UndoManager and adds the
 * logic link. It then wraps the link in a GraphicalLink whose ends are found by searching the
 * controller's graphical elements for the link's logic ends and matching their graphical points
 * against the stored logic points. The new link is added to the controller and routed, and
 * connector states are refreshed. Undo removes that same GraphicalLink through
 * RemoveWithoutCommand, Redo adds it back, and each fires its UndoRedoEventRegistry event.
 */
using LSGLLogicInterfaces.LSGLUndoInterfaces;
using LSGLLogicInterfaces;

namespace ApplicationController.UndoableActions
{
    public class UndoActionAddGraphicalLink : IUndoable
    {
        /// <summary>
        /// Built in the constructor over the controller's element and link collections and passed
        /// to the GraphicalLink so the link can compute its route.
        /// </summary>
        private LinkRouter _linkRouter;
        private IInPoint _inPoint;
        private IOutPoint _outPoint;
        /// <summary>
        /// Set only after a validated Do; until then Undo and Redo do nothing, and after it a
        /// second Do throws ComandAlreadyExecutedException.
        /// </summary>
        private bool _alreadyExecuted;
        /// <summary>
        /// Created once in Do and reused by every later Undo and Redo, so Redo puts back the
        /// identical graphical object.
        /// </summary>
        private GraphicalLink _link;
        private GraphicLayoutController _controller;

        public UndoActionAddGraphicalLink(GraphicLayoutController controller, IInPoint inPoint, IOutPoint outPoint)
        {
            _inPoint = inPoint;
            _outPoint = outPoint;
            _controller = controller;
            _linkRouter = new LinkRouter(controller.GraphicElements, controller.GraphicLinks);
        }

        #region IUndoable Members

        public ComandResult Do()
        {
            if (!_alreadyExecuted)
            {
                IAddLinkComand linkComand = LogicRegistry.LogicComandFactory.CreateAddLinkComand(_outPoint, _inPoint);
                // If validation fails, nothing is pushed or added and the result is returned with
                // the action still unexecuted.
                ComandResult result = linkComand.Validate();

                if (result.Result == ComandResult.ResultEnum.Ok)
                {
                    // Pop this action on the Undo-Redo stack
                    _controller.LogicLayout.UndoManager.Push(this); 

                    ILink newlyCreatedLink = linkComand.Add();
                    CreateGraphicalLink(newlyCreatedLink);

                    // Updating the states of all ConnectorElements
                      _controller.UpdateLinksConnectorStates();
                    _alreadyExecuted = true;
                }

                return result;
            }
            else
                throw new ComandAlreadyExecutedException();
        }

        public void Undo()
        {
            if (_alreadyExecuted)
            {
                // removing the link (without forming an undo action)
                _controller.RemoveWithoutCommand(_link);

                // Updating the states of all ConnectorElements
                _controller.UpdateLinksConnectorStates();

                // Fire an event
                UndoRedoEventRegistry.FireUndoAddLink(_link);
            }
        }

        public void Redo()
        {
            if (_alreadyExecuted)
            {
                // Populate link again
                _controller.Populate(_link);

                // Updating the states of all ConnectorElements
                _controller.UpdateLinksConnectorStates();

                // Fire an event
                UndoRedoEventRegistry.FireRedoAddLink(_link);
            }
        }

        public bool RedoConflictsWith(IUndoable other)
        {
            return false;
        }

        #endregion

        #region Private Methodes

        /// <summary>
        /// Resolves the link's two logic elements to their graphical elements, then picks on them
        /// the points that match _inPoint and _outPoint. The link is added to the controller first
        /// and only then asked to route.
        /// </summary>
        private void CreateGraphicalLink(ILink link)
        {
            GraphicalElement inElement = GetElementOfLogicElement(link.GetInElement());
            GraphicalElement outElement = GetElementOfLogicElement(link.GetOutElement());

            GraphicalElement.InPoint graphicInPoint = GetGraphicalInPoint(inElement);
            GraphicalElement.OutPoint graphicOutPoint = GetGraphicalOutPoint(outElement);

            _link = new GraphicalLink(link, graphicInPoint, graphicOutPoint, _linkRouter);
            _controller.Populate(_link);
            _link.ReRoute();
        }

        /// <summary>
        /// Scans the element's graphical in points and compares each by reference with the stored
        /// logic in point; returns null when none matches.
        /// </summary>
        private GraphicalElement.InPoint GetGraphicalInPoint(GraphicalElement graphicElement)
        {
            foreach (GraphicalElement.InPoint inPoint in graphicElement.GraphicalInPoints)
            {
                if (inPoint.LogicInPoint == this._inPoint)
                    return inPoint;
            }
            return null;
        }

        private GraphicalElement.OutPoint GetGraphicalOutPoint(GraphicalElement graphicElement)
        {
            foreach (GraphicalElement.OutPoint outPoint in graphicElement.GraphicalOutPoints)
            {
                if (outPoint.LogicOutPoint == this._outPoint)
                    return outPoint;
            }
            return null;
        }

        /// <summary>
        /// Compares by reference over all of the controller's graphical elements; the first match
        /// wins, and null means the logic element has no graphical counterpart.
        /// </summary>
        private GraphicalElement GetElementOfLogicElement(IElement element)
        {
            foreach (GraphicalElement graphicElement in _controller.GraphicElements)
            {
                if (graphicElement.LogicElement == element)
                    return graphicElement;
            }
            return null;
        }
        #endregion
    }
}
