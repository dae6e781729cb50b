/*
 * Callbacks for undo and redo of adding, deleting and moving graphical elements and of adding and
 * deleting links. Each action has its own undo and redo method, which receives the affected
 * object.
 */
namespace ApplicationController
{
    public interface IUndoRedoEvents
    {
        void OnUndoAddElement(GraphicalElement element);
        void OnRedoAddElement(GraphicalElement element);

        void OnUndoAddLink(GraphicalLink link);
        void OnRedoAddLink(GraphicalLink link);

        void OnUndoDeleteElement(GraphicalElement element);
        void OnRedoDeleteElement(GraphicalElement element);

        void OnUndoDeleteLink(GraphicalLink link);
        void OnRedoDeleteLink(GraphicalLink link);

        void OnUndoMoveElement(GraphicalElement element);
        void OnRedoMoveElement(GraphicalElement element);
    }
}
