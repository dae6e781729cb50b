/*
 * Holds the state that input and output points share: the owning element, the name, the type id,
 * an inversion flag and the list of links. Link.Attach adds to that list and Link.Detach removes
 * from it. InPoint and OutPoint add nothing but their type, which lets elements and links keep the
 * two kinds apart.
 */
using System.Collections;
using LSGLLogicInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// A named point of an element with the links at it.
	/// </summary>
	internal abstract class ElementPoint : IElementPoint
	{
		private Element _element;
		private string _name;
		private string _typeId;
		private bool _inverted;
		private ArrayList _links = new ArrayList();

		protected ElementPoint( Element element, string name, string typeId )
		{
			_element = element;
			_name = name;
			_typeId = typeId;
		}

		public string Name
		{
			get { return _name; }
		}

		public string TypeId
		{
			get { return _typeId; }
		}

		public bool Inverted
		{
			get { return _inverted; }
			set { _inverted = value; }
		}

		public Element Element
		{
			get { return _element; }
		}

		public string GetName()
		{
			return _name;
		}

		public IElement GetElement()
		{
			return _element;
		}

		public bool IsLinked()
		{
			return _links.Count > 0;
		}

		public ICollection Links
		{
			// A copy is returned, so a caller iterating it while links are attached or detached
			// does not see the list change under it.
			get { return new ArrayList( _links ); }
		}

		internal void AttachLink( Link link )
		{
			_links.Add( link );
		}

		internal void DetachLink( Link link )
		{
			// ArrayList.Remove takes out the first occurrence; detaching a link that is not
			// attached leaves the list unchanged.
			_links.Remove( link );
		}

		public override string ToString()
		{
			return _element.GetName() + "." + _name;
		}
	}

	/// <summary>
	/// An input; it takes one link.
	/// </summary>
	internal class InPoint : ElementPoint, IInPoint
	{
		public InPoint( Element element, string name, string typeId )
			: base( element, name, typeId )
		{
		}
	}

	/// <summary>
	/// An output; it feeds any number of links.
	/// </summary>
	internal class OutPoint : ElementPoint, IOutPoint
	{
		public OutPoint( Element element, string name, string typeId )
			: base( element, name, typeId )
		{
		}
	}
}
