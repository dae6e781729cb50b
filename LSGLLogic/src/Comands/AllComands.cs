using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLUndoInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic
{
	/// <summary>
	/// The base of the commands: Validate() asks SpecializedValidate() and changes nothing; Do()
	/// validates again (a refusal throws ComandResultException), does the change, pushes the command
	/// on the layout's undo manager and then tells the visitors through OnDone(). Undo() and Redo()
	/// change the layout back and forth without pushing and without telling anyone.
	/// </summary>
	public abstract class AllComands : IComand, IUndoable
	{
		private ILayout _layout;
		private bool _executed;

		protected AllComands( ILayout layout )
		{
			_layout = layout;
		}

		protected ILayout Layout
		{
			get { return _layout; }
		}

		public ComandResult Validate()
		{
			return SpecializedValidate();
		}

		public object Do()
		{
			if( _executed )
				throw new ComandAlreadyExecutedException();
			ComandResult result = SpecializedValidate();
			if( result.Result != ComandResult.ResultEnum.Ok )
				throw new ComandResultException( result );
			object done = SpecializedDo();
			_executed = true;
			_layout.UndoManager.Push( this );
			OnDone();
			return done;
		}

		protected abstract ComandResult SpecializedValidate();

		protected abstract object SpecializedDo();

		/// <summary>
		/// Runs after the command has been pushed; the adding commands tell the visitors here.
		/// </summary>
		protected virtual void OnDone()
		{
		}

		public abstract void Undo();

		public abstract void Redo();

		public virtual bool RedoConflictsWith( IUndoable other )
		{
			return false;
		}

		internal static ComandResult Ok()
		{
			return new ComandResult( ComandResult.ResultEnum.Ok, null );
		}

		internal static ComandResult Failed( string description )
		{
			return new ComandResult( ComandResult.ResultEnum.Failed, description );
		}

		/// <summary>
		/// The validator's answer as a command result; with no validator registered everything is allowed.
		/// </summary>
		internal static ComandResult Ask( System.Func<IValidator, ValidationResult> question )
		{
			IValidator validator = ValidatorRegistry.Validator;
			if( validator == null )
				return Ok();
			ValidationResult result = question( validator );
			if( result.Result == ValidationResult.ResultEnum.OK )
				return Ok();
			return Failed( result.Description );
		}

		/// <returns>true if the other step deletes that element</returns>
		internal static bool Deletes( IUndoable other, IElement element )
		{
			DeleteElementComand delete = other as DeleteElementComand;
			return delete != null && delete.Element == element;
		}
	}
}
