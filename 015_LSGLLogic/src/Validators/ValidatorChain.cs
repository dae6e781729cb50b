using System.Collections;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic.LSGLValidators
{
	/// <summary>
	/// Asks its validators in the order they were added; the first one that does not allow the
	/// change gives the answer. While validation is suspended everything is allowed.
	/// </summary>
	public class ValidatorChain : IValidatorChain
	{
		private ArrayList _validators = new ArrayList();
		// Suspend and resume calls may nest; validation is back when each suspend is resumed.
		private int _suspended;

		public void Add( IValidator validator )
		{
			_validators.Add( validator );
		}

		public void SuspendValidation()
		{
			_suspended++;
		}

		public void ResumeValidation()
		{
			if( _suspended > 0 )
			{
				_suspended--;
			}
		}

		public ValidationResult CanSetElementName( IElement element, string name )
		{
			if( _suspended == 0 )
			{
				foreach( IValidator validator in _validators )
				{
					ValidationResult result = validator.CanSetElementName( element, name );
					if( result.Result != ValidationResult.ResultEnum.OK )
					{
						return result;
					}
				}
			}
			return new ValidationResult();
		}

		public ValidationResult CanSetParameterValue( IParameter parameter, string value )
		{
			if( _suspended == 0 )
			{
				foreach( IValidator validator in _validators )
				{
					ValidationResult result = validator.CanSetParameterValue( parameter, value );
					if( result.Result != ValidationResult.ResultEnum.OK )
					{
						return result;
					}
				}
			}
			return new ValidationResult();
		}

		public ValidationResult CanBeLinked( IOutPoint outPoint, IInPoint inPoint )
		{
			if( _suspended == 0 )
			{
				foreach( IValidator validator in _validators )
				{
					ValidationResult result = validator.CanBeLinked( outPoint, inPoint );
					if( result.Result != ValidationResult.ResultEnum.OK )
					{
						return result;
					}
				}
			}
			return new ValidationResult();
		}

		public ValidationResult CanSetPointInversion( IElementPoint point, bool inverted )
		{
			if( _suspended == 0 )
			{
				foreach( IValidator validator in _validators )
				{
					ValidationResult result = validator.CanSetPointInversion( point, inverted );
					if( result.Result != ValidationResult.ResultEnum.OK )
					{
						return result;
					}
				}
			}
			return new ValidationResult();
		}

		public ValidationResult CanAddElement( ILayout layout, IElementTemplate template )
		{
			if( _suspended == 0 )
			{
				foreach( IValidator validator in _validators )
				{
					ValidationResult result = validator.CanAddElement( layout, template );
					if( result.Result != ValidationResult.ResultEnum.OK )
					{
						return result;
					}
				}
			}
			return new ValidationResult();
		}
	}
}
