using System;
using System.Collections;

namespace LSGLLogicInterfaces
{
	/// <summary>
	/// A logic layout: the elements and the links between their points, with its own undo history.
	/// </summary>
	public interface ILayout
	{
		/// <returns>the elements (IElement)</returns>
		ICollection GetElements();
		/// <returns>the links (ILink)</returns>
		ICollection GetLinks();
		/// <returns>the element of that id, null if there is none</returns>
		IElement GetElement( ulong id );
		LSGLUndoInterfaces.IUndoManager UndoManager { get; }
	}

	/// <summary>
	/// An element of a layout, made from a template: named in- and out-points and string parameters.
	/// </summary>
	public interface IElement
	{
		Guid TemplateId { get; }
		ulong GetId();
		string GetName();
		ILayout GetLayout();
		/// <returns>the in-point of that name, null if there is none</returns>
		IInPoint GetInPoint( string name );
		/// <returns>the out-point of that name, null if there is none</returns>
		IOutPoint GetOutPoint( string name );
		bool HasInPoint( string name );
		bool HasOutPoint( string name );
		/// <returns>the in-points (IInPoint) in template order</returns>
		ICollection GetInPoints();
		/// <returns>the out-points (IOutPoint) in template order</returns>
		ICollection GetOutPoints();
		/// <returns>every link (ILink) at either end of the element</returns>
		ICollection GetLinks();
		/// <returns>the parameter of that name, null if there is none</returns>
		IElementParameter GetParameter( string name );
		/// <returns>the parameters (IParameter)</returns>
		ICollection GetParameters();
	}

	/// <summary>
	/// Something with a point name: a point of an element or a point of a template.
	/// </summary>
	public interface IPoint
	{
		string GetName();
	}

	/// <summary>
	/// A point of an element.
	/// </summary>
	public interface IElementPoint : IPoint
	{
		IElement GetElement();
		bool Inverted { get; }
		bool IsLinked();
		/// <summary>The links (ILink) at this point.</summary>
		ICollection Links { get; }
	}

	/// <summary>
	/// An input of an element; it takes at most one link.
	/// </summary>
	public interface IInPoint : IElementPoint
	{
	}

	/// <summary>
	/// An output of an element; it may feed many links.
	/// </summary>
	public interface IOutPoint : IElementPoint
	{
	}

	/// <summary>
	/// A link from an out-point to an in-point.
	/// </summary>
	public interface ILink
	{
		ulong GetId();
		IOutPoint GetOutPoint();
		IInPoint GetInPoint();
		IElement GetOutElement();
		IElement GetInElement();
	}

	/// <summary>
	/// A named string value.
	/// </summary>
	public interface IParameter
	{
		string Name { get; }
		string Value { get; }
		IElement Element { get; }
	}

	/// <summary>
	/// A parameter of an element.
	/// </summary>
	public interface IElementParameter : IParameter
	{
	}

	/// <summary>
	/// A building block elements are made from.
	/// </summary>
	public interface IElementTemplate
	{
		Guid GetId();
		/// <returns>the in-point templates (IPoint)</returns>
		ICollection GetInPointTemplates();
		/// <returns>the out-point templates (IPoint)</returns>
		ICollection GetOutPointTemplates();
	}

	/// <summary>
	/// The catalog of element templates.
	/// </summary>
	public interface IBuildingBlocks
	{
		IElementTemplate GetTemplate( Guid id );
	}
}
