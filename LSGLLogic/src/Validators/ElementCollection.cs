using System.Collections;
using LSGLLogicInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// A set of elements, asked by element id (used to remember the elements already visited while
	/// following links).
	/// </summary>
	public class ElementCollection
	{
		private Hashtable _elementsById = new Hashtable();

		public void Add( IElement element )
		{
			_elementsById[element.GetId()] = element;
		}

		public bool Contains( ulong id )
		{
			return _elementsById.ContainsKey( id );
		}
	}
}
