using System;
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
			return FirstRefusal( delegate( IValidator validator ) { return validator.CanSetElementName( element, name ); } );
		}

		public ValidationResult CanSetParameterValue( IParameter parameter, string value )
		{
			return FirstRefusal( delegate( IValidator validator ) { return validator.CanSetParameterValue( parameter, value ); } );
		}

		public ValidationResult CanBeLinked( IOutPoint outPoint, IInPoint inPoint )
		{
			return FirstRefusal( delegate( IValidator validator ) { return validator.CanBeLinked( outPoint, inPoint ); } );
		}

		public ValidationResult CanSetPointInversion( IElementPoint point, bool inverted )
		{
			return FirstRefusal( delegate( IValidator validator ) { return validator.CanSetPointInversion( point, inverted ); } );
		}

		public ValidationResult CanAddElement( ILayout layout, IElementTemplate template )
		{
			return FirstRefusal( delegate( IValidator validator ) { return validator.CanAddElement( layout, template ); } );
		}

		/// <summary>
		/// Asks each validator in turn; the first refusal wins. While suspended everything passes.
		/// </summary>
		private ValidationResult FirstRefusal( Func<IValidator, ValidationResult> ask )
		{
			if( _suspended == 0 )
			{
				foreach( IValidator validator in _validators )
				{
					ValidationResult result = ask( validator );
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
