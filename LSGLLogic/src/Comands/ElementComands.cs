using System;
using System.Collections;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLUndoInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// Adds an element made from a template: a new id, the template's points and the parameters
	/// with their default values; then tells the post-creation visitors and command listeners.
	/// </summary>
	public class AddElementComand : AllComands, IAddElementComand
	{
		private IElementTemplate _template;
		private Element _element;
		private int _index;

		internal AddElementComand( ILayout layout, IElementTemplate template )
			: base( layout )
		{
			_template = template;
		}

		/// <summary>The added element, null before Do().</summary>
		public IElement Element
		{
			get { return _element; }
		}

		public IElement Add()
		{
			return (IElement)Do();
		}

		protected override ComandResult SpecializedValidate()
		{
			if( !( Layout is Layout ) )
				return Failed( "The layout does not belong to this logic." );
			if( _template == null )
				return Failed( "There is no template for the element." );
			return Ask( v => v.CanAddElement( Layout, _template ) );
		}

		protected override object SpecializedDo()
		{
			Layout layout = (Layout)Layout;
			_element = CreateElement( layout );
			layout.InsertElement( _element );
			return _element;
		}

		/// <summary>
		/// Makes the new element (not yet in the layout).
		/// </summary>
		internal virtual Element CreateElement( Layout layout )
		{
			ElementTemplate template = _template as ElementTemplate;
			Element element = new Element( layout, layout.NewId(), _template.GetId(), template != null ? template.Name : "" );
			foreach( IPoint point in _template.GetInPointTemplates() )
				element.AddInPoint( point.GetName(), point is PointTemplate ? ( (PointTemplate)point ).TypeId : null );
			foreach( IPoint point in _template.GetOutPointTemplates() )
				element.AddOutPoint( point.GetName(), point is PointTemplate ? ( (PointTemplate)point ).TypeId : null );
			if( template != null )
			{
				foreach( ParameterTemplate parameter in template.GetParameterTemplates() )
					element.AddParameter( parameter.Name, parameter.Type, parameter.DefaultValue );
			}
			return element;
		}

		protected override void OnDone()
		{
			LogicRegistry.FirePostCreation( _element );
		}

		public override void Undo()
		{
			_index = ( (Layout)Layout ).RemoveElement( _element );
		}

		public override void Redo()
		{
			( (Layout)Layout ).InsertElement( _element, _index );
		}
	}

	/// <summary>
	/// Adds a copy of an element: its template, its points and its parameters, without links and
	/// inversions; the visitors are told as for any added element.
	/// </summary>
	internal class CloneElementComand : AddElementComand
	{
		private Element _source;

		internal CloneElementComand( ILayout layout, IElement source )
			: base( layout, TemplateOf( source ) )
		{
			_source = source as Element;
		}

		protected override ComandResult SpecializedValidate()
		{
			if( _source == null )
				return Failed( "The element does not belong to this logic." );
			return base.SpecializedValidate();
		}

		internal override Element CreateElement( Layout layout )
		{
			Element element = new Element( layout, layout.NewId(), _source.TemplateId, _source.GetName() );
			foreach( InPoint point in _source.GetInPoints() )
				element.AddInPoint( point.Name, point.TypeId );
			foreach( OutPoint point in _source.GetOutPoints() )
				element.AddOutPoint( point.Name, point.TypeId );
			foreach( Parameter parameter in _source.GetParameters() )
				element.AddParameter( parameter.Name, parameter.Type, parameter.Value );
			return element;
		}

		/// <summary>
		/// The building block of the element, which the validators are asked about; without
		/// building blocks, one made from the element.
		/// </summary>
		private static IElementTemplate TemplateOf( IElement source )
		{
			if( source == null )
				return null;
			IElementTemplate template = LogicRegistry.BuildingBlocks != null ? LogicRegistry.BuildingBlocks.GetTemplate( source.TemplateId ) : null;
			if( template == null )
			{
				ElementTemplate made = new ElementTemplate( source.TemplateId, source.GetName() );
				foreach( IElementPoint point in source.GetInPoints() )
					made.AddInPointTemplate( point.GetName(), null );
				foreach( IElementPoint point in source.GetOutPoints() )
					made.AddOutPointTemplate( point.GetName(), null );
				template = made;
			}
			return template;
		}
	}

	/// <summary>
	/// Deletes an element: first the links still at it (each as a command of its own), then tells
	/// the command listeners and pre-deletion visitors, then removes it.
	/// </summary>
	internal class DeleteElementComand : AllComands
	{
		private Element _element;
		private int _index;

		internal DeleteElementComand( IElement element )
			: base( element != null ? element.GetLayout() : null )
		{
			_element = element as Element;
		}

		internal IElement Element
		{
			get { return _element; }
		}

		protected override ComandResult SpecializedValidate()
		{
			if( _element == null || !( (Layout)Layout ).Contains( _element ) )
				return Failed( "The element is not in the layout." );
			return Ok();
		}

		protected override object SpecializedDo()
		{
			foreach( ILink link in _element.GetLinks() )
			{
				IComand delete = new DeleteLinkComand( link );
				delete.Validate();
				delete.Do();
			}
			LogicRegistry.FirePreDeletion( _element );
			_index = ( (Layout)Layout ).RemoveElement( _element );
			return null;
		}

		public override void Undo()
		{
			( (Layout)Layout ).InsertElement( _element, _index );
		}

		public override void Redo()
		{
			_index = ( (Layout)Layout ).RemoveElement( _element );
		}

		/// <summary>
		/// The element cannot be deleted again once another step has linked it or deleted it.
		/// </summary>
		public override bool RedoConflictsWith( IUndoable other )
		{
			AddLinkComand add = other as AddLinkComand;
			if( add != null && ( add.OutElement == _element || add.InElement == _element ) )
				return true;
			return Deletes( other, _element );
		}
	}

	/// <summary>
	/// Renames an element; the name is made unique in the layout by a number behind it.
	/// </summary>
	internal class RenameElementComand : AllComands
	{
		private Element _element;
		private string _name;
		private string _formerName;
		private string _newName;

		internal RenameElementComand( IElement element, string name )
			: base( element != null ? element.GetLayout() : null )
		{
			_element = element as Element;
			_name = name;
		}

		protected override ComandResult SpecializedValidate()
		{
			if( _element == null )
				return Failed( "The element does not belong to this logic." );
			string name = UniqueName();
			return Ask( v => v.CanSetElementName( _element, name ) );
		}

		protected override object SpecializedDo()
		{
			_newName = UniqueName();
			_formerName = _element.Name;
			_element.Name = _newName;
			return null;
		}

		public override void Undo()
		{
			_element.Name = _formerName;
		}

		public override void Redo()
		{
			_element.Name = _newName;
		}

		/// <summary>
		/// The name asked for, or, if another element of the layout has it, the first of
		/// "name 2", "name 3", ... that none has.
		/// </summary>
		private string UniqueName()
		{
			if( string.IsNullOrEmpty( _name ) )
				return _name;
			string unique = _name;
			for( int number = 2; IsTaken( unique ); number++ )
				unique = string.Format( "{0} {1}", _name, number );
			return unique;
		}

		private bool IsTaken( string name )
		{
			foreach( IElement element in Layout.GetElements() )
			{
				if( element != _element && element.GetName() == name )
					return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Sets the value of a parameter.
	/// </summary>
	public class SetParameterComand : AllComands
	{
		private IParameter _parameter;
		private string _value;
		private string _formerValue;

		internal SetParameterComand( IParameter parameter, string value )
			: base( parameter != null && parameter.Element != null ? parameter.Element.GetLayout() : null )
		{
			_parameter = parameter;
			_value = value;
		}

		/// <summary>The value the command sets.</summary>
		public string Value
		{
			get { return _value; }
		}

		protected override ComandResult SpecializedValidate()
		{
			if( !( _parameter is Parameter ) )
				return Failed( "The parameter does not belong to this logic." );
			return Ask( v => v.CanSetParameterValue( _parameter, _value ) );
		}

		protected override object SpecializedDo()
		{
			_formerValue = _parameter.Value;
			( (Parameter)_parameter ).Value = _value;
			return null;
		}

		public override void Undo()
		{
			( (Parameter)_parameter ).Value = _formerValue;
		}

		public override void Redo()
		{
			( (Parameter)_parameter ).Value = _value;
		}
	}
}
