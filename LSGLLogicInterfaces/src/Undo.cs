using System.Collections;

namespace LSGLLogicInterfaces.LSGLUndoInterfaces
{
	/// <summary>
	/// A step that can be undone and redone.
	/// </summary>
	public interface IUndoable
	{
		void Undo();
		void Redo();
		/// <returns>true if this step cannot be redone because of the other step, done since</returns>
		bool RedoConflictsWith( IUndoable other );
	}

	/// <summary>
	/// A user step in the undo history.
	/// </summary>
	public interface IUndoMarker
	{
	}

	/// <summary>
	/// A user step in the redo history.
	/// </summary>
	public interface IRedoMarker
	{
	}

	/// <summary>
	/// The undo history of a layout. The steps pushed between OpenUndoMarker and
	/// ApproveUndoMarker form one user step.
	/// </summary>
	public interface IUndoManager
	{
		void Push( IUndoable undoable );
		IUndoMarker OpenUndoMarker( string description );
		void ApproveUndoMarker( IUndoMarker marker );
		void DiscardOpenUndoMarker();
		void Clear();
		/// <summary>The undo markers (IUndoMarker), oldest first.</summary>
		IList UndoMarkers { get; }
		/// <summary>The redo markers (IRedoMarker), oldest first.</summary>
		IList RedoMarkers { get; }
		void UndoTo( IUndoMarker marker );
		void RedoTo( IRedoMarker marker );
		void DisposeAllBefore( IUndoMarker marker );
		void DisposeAllBefore( IRedoMarker marker );
	}
}
