/*
 * Holds the catalog that XmlTemplateLoader builds. Each ElementTemplate collects its point and
 * parameter templates in the order they are added, and BuildingBlocks files templates by their
 * Guid. The getters return copies of the lists. PointTemplate and ParameterTemplate only carry the
 * name, the type id or type, and the default value read from the file, where a missing attribute
 * arrives as an empty string.
 */
using System;
using System.Collections;
using LSGLLogicInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// A building block: the points and parameters an element made from it gets.
	/// </summary>
	internal class ElementTemplate : IElementTemplate
	{
		private Guid _id;
		private string _name;
		private ArrayList _inPoints = new ArrayList();
		private ArrayList _outPoints = new ArrayList();
		private ArrayList _parameters = new ArrayList();

		public ElementTemplate( Guid id, string name )
		{
			_id = id;
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		public Guid GetId()
		{
			return _id;
		}

		public ICollection GetInPointTemplates()
		{
			return new ArrayList( _inPoints );
		}

		public ICollection GetOutPointTemplates()
		{
			return new ArrayList( _outPoints );
		}

		/// <returns>the parameter templates (ParameterTemplate)</returns>
		public ICollection GetParameterTemplates()
		{
			return new ArrayList( _parameters );
		}

		internal PointTemplate AddInPointTemplate( string name, string typeId )
		{
			// In- and out-point templates are kept in separate lists, each appended in call order,
			// which the loader keeps equal to the order in the file.
			PointTemplate point = new PointTemplate( name, typeId );
			_inPoints.Add( point );
			return point;
		}

		internal PointTemplate AddOutPointTemplate( string name, string typeId )
		{
			PointTemplate point = new PointTemplate( name, typeId );
			_outPoints.Add( point );
			return point;
		}

		internal void AddParameterTemplate( string name, string type, string defaultValue )
		{
			// Unlike the point adders, this returns nothing; parameter templates are reached only
			// through GetParameterTemplates.
			_parameters.Add( new ParameterTemplate( name, type, defaultValue ) );
		}

		public override string ToString()
		{
			return _name;
		}
	}

	/// <summary>
	/// A point of a template.
	/// </summary>
	internal class PointTemplate : IPoint
	{
		private string _name;
		private string _typeId;

		public PointTemplate( string name, string typeId )
		{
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

		public string GetName()
		{
			return _name;
		}
	}

	/// <summary>
	/// A parameter of a template with its default value.
	/// </summary>
	internal class ParameterTemplate
	{
		private string _name;
		private string _type;
		private string _defaultValue;

		public ParameterTemplate( string name, string type, string defaultValue )
		{
			_name = name;
			_type = type;
			_defaultValue = defaultValue;
		}

		public string Name
		{
			get { return _name; }
		}

		public string Type
		{
			get { return _type; }
		}

		public string DefaultValue
		{
			get { return _defaultValue; }
		}
	}

	/// <summary>
	/// The catalog of templates by id.
	/// </summary>
	internal class BuildingBlocks : IBuildingBlocks
	{
		private Hashtable _templates = new Hashtable();

		public IElementTemplate GetTemplate( Guid id )
		{
			// An unknown id gives null, because the Hashtable indexer returns null for a missing
			// key.
			return (IElementTemplate)_templates[id];
		}

		internal void AddTemplate( ElementTemplate template )
		{
			// Assigning by key instead of calling Add means a second template with the same id
			// replaces the first rather than throwing.
			_templates[template.GetId()] = template;
		}
	}
}
