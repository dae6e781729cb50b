namespace LSGLLogicInterfaces.LSGLValidatorInterfaces
{
	/// <summary>
	/// Tells whether a change of a layout is allowed.
	/// </summary>
	public interface IValidator
	{
		ValidationResult CanSetElementName( IElement element, string name );
		ValidationResult CanSetParameterValue( IParameter parameter, string value );
		ValidationResult CanBeLinked( IOutPoint outPoint, IInPoint inPoint );
		ValidationResult CanSetPointInversion( IElementPoint point, bool inverted );
		ValidationResult CanAddElement( ILayout layout, IElementTemplate template );
	}

	/// <summary>
	/// Validators asked one after the other; validation can be suspended for a while.
	/// </summary>
	public interface IValidatorChain : IValidator
	{
		void Add( IValidator validator );
		void SuspendValidation();
		void ResumeValidation();
	}

	/// <summary>
	/// Whether a change is allowed, and if not why (a text for the user).
	/// </summary>
	public class ValidationResult
	{
		public enum ResultEnum
		{
			OK,
			ERROR,
			CANCEL
		}

		private ResultEnum _result;
		private string _description;

		public ValidationResult()
			: this( ResultEnum.OK, null )
		{
		}

		public ValidationResult( ResultEnum result, string description )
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
	/// The validator the commands ask; null allows everything.
	/// </summary>
	public static class ValidatorRegistry
	{
		public static IValidatorChain Validator { get; set; }
	}
}
