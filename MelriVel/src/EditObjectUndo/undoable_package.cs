/*
 * Wraps commit operations so that applying them also records an entry on the layout's undo
 * manager. The context switch commits its new context and then pushes itself; undoing it commits
 * the original context, and redoing it commits the new one again. The delete wrapper only pushes
 * itself on commit, and its undo commits the context it was given. Neither wrapper reports redo
 * conflicts.
 */
using LSGLLogicInterfaces.LSGLUndoInterfaces;

namespace MelriVel.EditObjectUndo
{
    public class UndoableContextSwitch : LSGLLogicInterfaces.LSGLUndoInterfaces.IUndoable,
        ICommitable
    {
        private ICommitable _originalContext;
        private ICommitable _newContext;

        public UndoableContextSwitch(ICommitable originalContext, ICommitable newContext)
        {
            _originalContext = originalContext;
            _newContext = newContext;
        }

        public void Commit()
        {
            // The new context is committed before the push, so if it throws, no undo entry is
            // recorded.
            _newContext.Commit();
            CoreRepository.Instance.Layout.UndoManager.Push(this);
        }

        public void Undo()
        {
            // Undo works by reapplying the original context as a commit rather than reversing the
            // new one.
            _originalContext.Commit();
        }

        public void Redo()
        {
            _newContext.Commit();
        }

        public virtual bool RedoConflictsWith(LSGLLogicInterfaces.LSGLUndoInterfaces.IUndoable other)
        {
            return false;
        }
    }

    public class UndoableDeleteElement : LSGLLogicInterfaces.LSGLUndoInterfaces.IUndoable,
        ICommitable
    {
        private ICommitable _context;

        public UndoableDeleteElement(ICommitable context)
        {
            _context = context;
        }

        public void Commit()
        {
            // Commit leaves the stored context untouched; that context is committed only when this
            // entry is undone.
            CoreRepository.Instance.Layout.UndoManager.Push(this);
        }

        public void Undo()
        {
            _context.Commit();
        }

        public void Redo()
        {
        }

        public virtual bool RedoConflictsWith(LSGLLogicInterfaces.LSGLUndoInterfaces.IUndoable other)
        {
            return false;
        }
    }
}
