using System.Collections;
using LSGLLogicInterfaces.LSGLUndoInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// A user step of the history: the undoables pushed while its marker was open, in push order.
	/// The same object is an undo marker while it can be undone and a redo marker once undone.
	/// </summary>
	internal class UndoMarker : IUndoMarker, IRedoMarker
	{
		private string _description;
		private ArrayList _steps = new ArrayList();

		public UndoMarker( string description )
		{
			_description = description;
		}

		/// <summary>When the step was approved (a running number of the manager).</summary>
		public long Approved;

		/// <summary>The approval number current when the step was last undone.</summary>
		public long UndoneAt;

		public ArrayList Steps
		{
			get { return _steps; }
		}

		public override string ToString()
		{
			return _description;
		}
	}

	/// <summary>
	/// The undo history of a layout. Markers may nest; only the outermost approve makes a step.
	/// A push with no open marker is a step of its own. New steps leave the redo history in place:
	/// a redo is refused when a step approved since the undo conflicts with it, and with it the
	/// redo markers that would follow it.
	/// </summary>
	internal class UndoManager : IUndoManager
	{
		private ArrayList _undoMarkers = new ArrayList();
		private ArrayList _redoMarkers = new ArrayList();
		private UndoMarker _open;
		private int _openDepth;
		private long _approvals;
		private bool _busy;

		public IList UndoMarkers
		{
			get { return ArrayList.ReadOnly( _undoMarkers ); }
		}

		public IList RedoMarkers
		{
			get { return ArrayList.ReadOnly( _redoMarkers ); }
		}

		public void Push( IUndoable undoable )
		{
			// Undoing or redoing a step must not record it again.
			if( _busy )
				return;
			if( _open != null )
			{
				_open.Steps.Add( undoable );
			}
			else
			{
				UndoMarker marker = new UndoMarker( undoable.ToString() );
				marker.Steps.Add( undoable );
				Approve( marker );
			}
		}

		public IUndoMarker OpenUndoMarker( string description )
		{
			if( _open == null )
				_open = new UndoMarker( description );
			_openDepth++;
			return _open;
		}

		public void ApproveUndoMarker( IUndoMarker marker )
		{
			if( _open == null || marker != _open )
				return;
			_openDepth--;
			if( _openDepth > 0 )
				return;
			Approve( _open );
			_open = null;
		}

		/// <summary>
		/// Closes the open marker and forgets what was recorded in it, without undoing it.
		/// </summary>
		public void DiscardOpenUndoMarker()
		{
			_open = null;
			_openDepth = 0;
		}

		public void Clear()
		{
			_undoMarkers.Clear();
			_redoMarkers.Clear();
			DiscardOpenUndoMarker();
		}

		/// <summary>
		/// Undoes the steps from the newest down to and including the marker; they become redo markers.
		/// </summary>
		public void UndoTo( IUndoMarker marker )
		{
			if( _open != null || !_undoMarkers.Contains( marker ) )
				return;
			_busy = true;
			try
			{
				UndoMarker step;
				do
				{
					step = (UndoMarker)_undoMarkers[_undoMarkers.Count - 1];
					for( int i = step.Steps.Count - 1; i >= 0; i-- )
						( (IUndoable)step.Steps[i] ).Undo();
					_undoMarkers.RemoveAt( _undoMarkers.Count - 1 );
					step.UndoneAt = _approvals;
					_redoMarkers.Add( step );
				}
				while( step != marker );
			}
			finally
			{
				_busy = false;
			}
		}

		/// <summary>
		/// Redoes the steps from the next one up to and including the marker; they become undo markers.
		/// </summary>
		public void RedoTo( IRedoMarker marker )
		{
			if( _open != null || !_redoMarkers.Contains( marker ) )
				return;
			_busy = true;
			try
			{
				UndoMarker step;
				do
				{
					step = (UndoMarker)_redoMarkers[_redoMarkers.Count - 1];
					if( ConflictsWithLaterSteps( step ) )
					{
						// What was undone after this step cannot be redone without it either.
						_redoMarkers.RemoveRange( 0, _redoMarkers.Count );
						return;
					}
					foreach( IUndoable undoable in step.Steps )
						undoable.Redo();
					_redoMarkers.RemoveAt( _redoMarkers.Count - 1 );
					_undoMarkers.Add( step );
				}
				while( step != marker );
			}
			finally
			{
				_busy = false;
			}
		}

		/// <summary>
		/// Forgets the marker and every older undo marker.
		/// </summary>
		public void DisposeAllBefore( IUndoMarker marker )
		{
			DisposeUpTo( _undoMarkers, marker );
		}

		/// <summary>
		/// Forgets the marker and every redo marker that would be redone after it.
		/// </summary>
		public void DisposeAllBefore( IRedoMarker marker )
		{
			DisposeUpTo( _redoMarkers, marker );
		}

		private void Approve( UndoMarker marker )
		{
			marker.Approved = ++_approvals;
			_undoMarkers.Add( marker );
		}

		private bool ConflictsWithLaterSteps( UndoMarker step )
		{
			foreach( UndoMarker later in _undoMarkers )
			{
				if( later.Approved <= step.UndoneAt )
					continue;
				foreach( IUndoable undoable in step.Steps )
				{
					foreach( IUndoable other in later.Steps )
					{
						if( undoable.RedoConflictsWith( other ) )
							return true;
					}
				}
			}
			return false;
		}

		private static void DisposeUpTo( ArrayList markers, object marker )
		{
			int index = markers.IndexOf( marker );
			if( index >= 0 )
				markers.RemoveRange( 0, index + 1 );
		}
	}
}
