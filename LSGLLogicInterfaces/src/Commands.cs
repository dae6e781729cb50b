using System;

namespace LSGLLogicInterfaces
{
	/// <summary>
	/// A change of a layout: Validate() tells whether it may be done, without changing anything;
	/// Do() does it and records it on the layout's undo manager.
	/// </summary>
	public interface IComand
	{
		ComandResult Validate();
		object Do();
	}

	public interface IAddElementComand : IComand
	{
		IElement Add();
	}

	public interface IAddLinkComand : IComand
	{
		ILink Add();
	}

	/// <summary>
	/// Makes the commands that change a layout.
	/// </summary>
	public interface ILogicComandFactory
	{
		IAddElementComand CreateAddElementComand( ILayout layout, IElementTemplate template );
		IAddElementComand CreateCloneElementCommand( ILayout layout, IElement element );
		IAddLinkComand CreateAddLinkComand( IOutPoint outPoint, IInPoint inPoint );
		IComand CreateDeleteElementComand( IElement element );
		IComand CreateDeleteLinkComand( ILink link );
		IComand CreateRenameElementComand( IElement element, string name );
		IComand CreateSetParameterComand( IParameter parameter, string value );
		IComand CreateSetPointInversionComand( IElementPoint point, bool inverted );
	}

	/// <summary>
	/// Makes empty layouts.
	/// </summary>
	public interface ILogicFactory
	{
		ILayout CreateLayout();
	}

	/// <summary>
	/// Whether a command may be done, and if not why (a text for the user).
	/// </summary>
	public class ComandResult
	{
		public enum ResultEnum
		{
			Ok,
			Failed
		}

		private ResultEnum _result;
		private string _description;

		public ComandResult( ResultEnum result, string description )
		{
			_result = result;
			_description = description;
		}

		public ResultEnum Result
		{
			get { return _result; }
		}

		public string Description
		{
			get { return _description; }
		}
	}

	/// <summary>
	/// Thrown when a command is done that its validation refuses; the message is the refusal's text.
	/// </summary>
	public class ComandResultException : Exception
	{
		private ComandResult _result;

		public ComandResultException( ComandResult result )
			: base( result.Description )
		{
			_result = result;
		}

		public ComandResult Result
		{
			get { return _result; }
		}
	}

	/// <summary>
	/// Thrown when a command is done a second time.
	/// </summary>
	public class ComandAlreadyExecutedException : Exception
	{
		public ComandAlreadyExecutedException()
			: base( "The command has already been executed." )
		{
		}
	}
}
