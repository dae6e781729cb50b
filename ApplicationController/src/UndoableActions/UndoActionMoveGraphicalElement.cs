/*
 * Moves a graphical element to a new position as one undoable step and keeps its links routed. The
 * constructor records the element's current position and the target; Do places the element at the
 * target, re-routes the links that touch it, refreshes connector states and pushes itself onto the
 * UndoManager. Undo and Redo both swap the element's current position with the stored one, so they
 * rely on being called alternately, with Undo first. Re-routing finds links by comparing each
 * link's logic in and out points with the element's own logic points.
 */
using LSGLLogicInterfaces.LSGLUndoInterfaces;
using LSGLLogicInterfaces;

namespace ApplicationController.UndoableActions
{
    public class UndoActionMoveGraphicalElement : IUndoable
    {
        private GraphicalElement _element;
        /// <summary>
        /// Holds the position to return to; each TogglePosition swaps it with the element's current
        /// position, so after an Undo it holds the moved-to position.
        /// </summary>
        private System.Drawing.Point _oldPosition;
        /// <summary>
        /// Read only by Do; after that, moves go through the position swapped in _oldPosition.
        /// </summary>
        private System.Drawing.Point _positionToMoveTo;
        private LinkRouter _linkRouter;
        private GraphicLayoutController _controller;

        /// <summary>
        /// If the <see cref="UndoActionMoveGraphicalElement"/> is executed redo and undo work in the same way,
        /// because the position of the element gets toggled.
        /// </summary>
        private bool _alreadyExecuted;

        public UndoActionMoveGraphicalElement(GraphicLayoutController controller, GraphicalElement element, System.Drawing.Point newPosition)
        {
            _element = element;
            // Captured at construction, so the element must still be at its starting place when
            // the action is created.
            _oldPosition = element.Position;
            _positionToMoveTo = newPosition;
            _controller = controller;
            _linkRouter = new LinkRouter(controller.GraphicElements, controller.GraphicLinks);
        }

        #region IUndoable Members

        public ComandResult Do()
        {
            try
            {
                if (!AlreadyExecuted)
                {
                    _element.Position = _positionToMoveTo;
                    ReRouteLinks();

                    // Pop this action on the Undo-Redo stack
                    _controller.LogicLayout.UndoManager.Push(this);

                    // A move has no logic command to validate, so this path returns Ok with no
                    // further data.
                    return new ComandResult(ComandResult.ResultEnum.Ok, null);
                }
                else
                    throw new ComandAlreadyExecutedException();
            }
            finally
            {
                // Runs on every call, including the one that throws because the action has already
                // run.
                AlreadyExecuted = true;
            }
        }

        public void Undo()
        {
            if (AlreadyExecuted)
            {
                // Example: an element created at (10,20) and moved by Do to (50,60) has
                // _oldPosition (10,20); Undo places it at (10,20) and stores (50,60), and the
                // following Redo swaps it back to (50,60) with (10,20) stored.
                TogglePosition();
                ReRouteLinks();
                
                // Fire an event
                UndoRedoEventRegistry.FireUndoMoveElement(_element);
            }
        }

        public void Redo()
        {
            if (AlreadyExecuted)
            {
                TogglePosition();
                ReRouteLinks();

                // Fire an event
                UndoRedoEventRegistry.FireRedoMoveElement(_element);
            }
        }

        public bool RedoConflictsWith(IUndoable other)
        {
            return false;
        }

        #endregion

        #region LinkReRouting

        /// <summary>
        /// Toggles the position of the element.
        /// </summary>
        private void TogglePosition()
        {
            System.Drawing.Point oldPosition = _element.Position;
            _element.Position = _oldPosition;
            _oldPosition = oldPosition;
        }

        #region Helper methods
        /// <summary>
        /// Finds the graphical element of the point's logic element, then scans its graphical in
        /// points by reference; returns null when no point matches.
        /// </summary>
        private GraphicalElement.InPoint GetGraphicalInPointFromLogicInPoint(IInPoint inPoint)
        {
            GraphicalElement computedElement = GetGraphicalElementOfLogicElement(inPoint.GetElement());
            foreach (GraphicalElement.InPoint graphicalInPoint in computedElement.GraphicalInPoints)
            {
                if (graphicalInPoint.LogicInPoint == inPoint)
                    return graphicalInPoint;
            }
            return null;
        }
        private GraphicalElement.OutPoint GetGraphicalOutPointFromLogicOutPoint(IOutPoint outPoint)
        {
            GraphicalElement computedElement = GetGraphicalElementOfLogicElement(outPoint.GetElement());
            foreach (GraphicalElement.OutPoint graphicalOutPoint in computedElement.GraphicalOutPoints)
            {
                if (graphicalOutPoint.LogicOutPoint == outPoint)
                    return graphicalOutPoint;
            }
            return null;
        }
        /// <summary>
        /// Searches the controller's graphical elements linearly by reference; returns null when
        /// none wraps the logic element.
        /// </summary>
        private GraphicalElement GetGraphicalElementOfLogicElement(IElement logicElement)
        {
            foreach (GraphicalElement graphicElement in _controller.GraphicElements)
            {
                if (graphicElement.LogicElement == logicElement)
                    return graphicElement;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Gets or sets the already executed.
        /// </summary>
        /// <value>The already executed.</value>
        private bool AlreadyExecuted
        {
            get { return _alreadyExecuted; }
            set { _alreadyExecuted = value; }
        }

        
        /// <summary>
        /// Refinds the links in the list of links for this element. 
        /// The ReRoute()- Method of the links gets called then to re-draw all connections correctly.
        /// </summary>
        private void ReRouteLinks()
        {
            #region For all inPoints
            // The first pass re-routes every link whose in point belongs to this element, that is,
            // every link that enters it.
            foreach (GraphicalLink link in _controller.GraphicLinks)
            {
                IInPoint InPointOfLink = link.LogicLink.GetInPoint();
                IOutPoint LogicOutPointOfLink = link.LogicLink.GetOutPoint();

                foreach (IInPoint inPoint in _element.LogicElement.GetInPoints())
                {
                    if (inPoint == InPointOfLink)
                    {
                        link.ReRoute();
                    }
                }

            }
            #endregion
            #region For all outPoints
            // The second pass handles links that leave the element; a link from one of its out
            // points to one of its own in points matches in both passes and is routed twice.
            foreach (GraphicalLink link in _controller.GraphicLinks)
            {
                IOutPoint outPointOfLink = link.LogicLink.GetOutPoint();
                IInPoint LogicInPointOfLink = link.LogicLink.GetInPoint();

                foreach (IOutPoint outPoint in _element.LogicElement.GetOutPoints())
                {
                    if (outPoint == outPointOfLink)
                    {
                        link.ReRoute();
                    }
                }

            }
            #endregion 
            // Updating the states of all ConnectorElements
            _controller.UpdateLinksConnectorStates();  
        }
        #endregion LinkReRouting

        #region properties
        /// <summary>
        /// The element given to the constructor; Undo and Redo move this same instance.
        /// </summary>
        public GraphicalElement MovedElement
        {
            get { return _element; }
        }
        #endregion
    }
}
