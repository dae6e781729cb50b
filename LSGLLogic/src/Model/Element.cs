/*
 * Holds one element of a layout, whose points and parameters are added through the internal Add
 * methods, each appended in call order. Lookups by name search the list from the start and return
 * the first match. The getters for points and parameters hand out copies of the lists, so callers
 * cannot change the element through them. The element's links are gathered from the link lists its
 * points keep, which Link.Attach fills when the layout inserts a link.
 */
using System;
using System.Collections;
using LSGLLogicInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// An element of a layout: id, name, template id, in- and out-points in template order and
	/// string parameters.
	/// </summary>
	internal class Element : IElement
	{
		private Layout _layout;
		private ulong _id;
		private Guid _templateId;
		private string _name;
		private ArrayList _inPoints = new ArrayList();
		private ArrayList _outPoints = new ArrayList();
		private ArrayList _parameters = new ArrayList();

		public Element( Layout layout, ulong id, Guid templateId, string name )
		{
			_layout = layout;
			_id = id;
			_templateId = templateId;
			_name = name;
		}

		public Guid TemplateId
		{
			get { return _templateId; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public ulong GetId()
		{
			return _id;
		}

		public string GetName()
		{
			return _name;
		}

		public ILayout GetLayout()
		{
			return _layout;
		}

		public IInPoint GetInPoint( string name )
		{
			// The cast holds because AddInPoint puts only InPoint objects into _inPoints; an
			// unknown name makes FindPoint return null, and casting null gives null.
			return (IInPoint)FindPoint( _inPoints, name );
		}

		public IOutPoint GetOutPoint( string name )
		{
			return (IOutPoint)FindPoint( _outPoints, name );
		}

		public bool HasInPoint( string name )
		{
			return FindPoint( _inPoints, name ) != null;
		}

		public bool HasOutPoint( string name )
		{
			return FindPoint( _outPoints, name ) != null;
		}

		public ICollection GetInPoints()
		{
			return new ArrayList( _inPoints );
		}

		public ICollection GetOutPoints()
		{
			return new ArrayList( _outPoints );
		}

		public ICollection GetLinks()
		{
			// A link with both ends on points of this element shows up at an in-point and again at
			// an out-point. AddNew keeps each link once, in the order first met, with in-points
			// before out-points.
			ArrayList links = new ArrayList();
			foreach( ElementPoint point in _inPoints )
				AddNew( links, point.Links );
			foreach( ElementPoint point in _outPoints )
				AddNew( links, point.Links );
			return links;
		}

		public IElementParameter GetParameter( string name )
		{
			foreach( Parameter parameter in _parameters )
			{
				// Names are compared by exact string equality, so with duplicate names the
				// parameter added first wins.
				if( parameter.Name == name )
					return parameter;
			}
			return null;
		}

		public ICollection GetParameters()
		{
			return new ArrayList( _parameters );
		}

		internal InPoint AddInPoint( string name, string typeId )
		{
			InPoint point = new InPoint( this, name, typeId );
			_inPoints.Add( point );
			return point;
		}

		internal OutPoint AddOutPoint( string name, string typeId )
		{
			OutPoint point = new OutPoint( this, name, typeId );
			_outPoints.Add( point );
			return point;
		}

		internal Parameter AddParameter( string name, string type, string value )
		{
			Parameter parameter = new Parameter( this, name, type, value );
			_parameters.Add( parameter );
			return parameter;
		}

		public override string ToString()
		{
			return string.Format( "{0} (id {1})", _name, _id );
		}

		private static ElementPoint FindPoint( ArrayList points, string name )
		{
			foreach( ElementPoint point in points )
			{
				if( point.Name == name )
					return point;
			}
			return null;
		}

		private static void AddNew( ArrayList toThis, ICollection links )
		{
			foreach( Link link in links )
			{
				// Contains compares with Equals, which Link does not override, so each link object
				// is kept only once.
				if( !toThis.Contains( link ) )
					toThis.Add( link );
			}
		}
	}
}
