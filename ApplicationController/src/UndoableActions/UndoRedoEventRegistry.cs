/*
 * Static registry of undo/redo listeners. Register ignores a listener that is already present by
 * reference, and Unregister removes it only if present. Each Fire method calls the matching
 * listener callback on every registered listener in registration order. A callback must not
 * register or unregister listeners, because changing the ArrayList during a foreach makes its
 * enumerator throw InvalidOperationException.
 */
using System.Collections;

namespace ApplicationController.UndoableActions
{
	/// <summary>
	/// mediator between UndoRedoEvent listeners and events
	/// </summary>
	public class UndoRedoEventRegistry
	{
		static private ArrayList _listeners = new ArrayList();

		/// <summary>
		/// Instances carry no state; all data and methods are static.
		/// </summary>
		public UndoRedoEventRegistry()
		{
		}

		static public void Register(IUndoRedoEvents listener)
		{
			if (! AlreadyRegistered(listener))
			{
				_listeners.Add(listener);
			}
		}

		static public void Unregister(IUndoRedoEvents listener)
		{
			if (AlreadyRegistered(listener))
			{
				_listeners.Remove(listener);
			}
		}

		static private bool AlreadyRegistered(IUndoRedoEvents listener)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				if (current == listener)
				{
					return true;
				}
			}
			return false;
		}

		static internal void FireRedoAddElement(GraphicalElement element)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				current.OnRedoAddElement(element);
			}
		}

		static internal void FireRedoAddLink(GraphicalLink link)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				current.OnRedoAddLink(link);
			}
		}

		static internal void FireRedoDeleteElement(GraphicalElement element)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				current.OnRedoDeleteElement(element);
			}
		}

		static internal void FireRedoDeleteLink(GraphicalLink link)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				current.OnRedoDeleteLink(link);
			}
		}

		static internal void FireRedoMoveElement(GraphicalElement element)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				current.OnRedoMoveElement(element);
			}
		}

		static internal void FireUndoAddElement(GraphicalElement element)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				current.OnUndoAddElement(element);
			}
		}

		static internal void FireUndoAddLink(GraphicalLink link)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				current.OnUndoAddLink(link);
			}
		}

		static internal void FireUndoDeleteElement(GraphicalElement element)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				current.OnUndoDeleteElement(element);
			}
		}

		static internal void FireUndoDeleteLink(GraphicalLink link)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				current.OnUndoDeleteLink(link);
			}
		}

		static internal void FireUndoMoveElement(GraphicalElement element)
		{
			foreach (IUndoRedoEvents current in _listeners)
			{
				current.OnUndoMoveElement(element);
			}
		}
	}
}
