using System;
using System.Collections;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLUndoInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// A logic layout: its elements, its links and its undo history. Elements and links take their
	/// ids from one counter, so an id names one object of the layout.
	/// </summary>
	internal class Layout : ILayout
	{
		private ArrayList _elements = new ArrayList();
		private ArrayList _links = new ArrayList();
		private UndoManager _undoManager = new UndoManager();
		private ulong _nextId = 1;

		public ICollection GetElements()
		{
			return new ArrayList( _elements );
		}

		public ICollection GetLinks()
		{
			return new ArrayList( _links );
		}

		public IElement GetElement( ulong id )
		{
			foreach( Element element in _elements )
			{
				if( element.GetId() == id )
					return element;
			}
			return null;
		}

		public IUndoManager UndoManager
		{
			get { return _undoManager; }
		}

		internal ulong NewId()
		{
			return _nextId++;
		}

		internal bool Contains( Element element )
		{
			return _elements.Contains( element );
		}

		internal bool Contains( Link link )
		{
			return _links.Contains( link );
		}

		internal void InsertElement( Element element )
		{
			InsertElement( element, _elements.Count );
		}

		/// <summary>
		/// Adds an element at a position of the element list (undo of a delete puts it back where it was),
		/// at the end when the list has shrunk since (redo after later deletes).
		/// </summary>
		internal void InsertElement( Element element, int index )
		{
			_elements.Insert( Math.Min( index, _elements.Count ), element );
			TakeId( element.GetId() );
		}

		/// <returns>the position the element had</returns>
		internal int RemoveElement( Element element )
		{
			int index = _elements.IndexOf( element );
			_elements.Remove( element );
			return index;
		}

		internal void InsertLink( Link link )
		{
			InsertLink( link, _links.Count );
		}

		/// <summary>
		/// Adds a link at a position of the link list (at the end when the list has shrunk since) and
		/// attaches it to both its points.
		/// </summary>
		internal void InsertLink( Link link, int index )
		{
			_links.Insert( Math.Min( index, _links.Count ), link );
			link.Attach();
			TakeId( link.GetId() );
		}

		/// <returns>the position the link had</returns>
		internal int RemoveLink( Link link )
		{
			int index = _links.IndexOf( link );
			_links.Remove( link );
			link.Detach();
			return index;
		}

		private void TakeId( ulong id )
		{
			if( id >= _nextId )
				_nextId = id + 1;
		}
	}
}
