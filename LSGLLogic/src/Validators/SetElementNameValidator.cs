using System.Resources;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic.LSGLValidators
{
	/// <summary>
	/// An element needs a name that is not empty. A name used by another element is allowed: the
	/// rename command makes it unique.
	/// </summary>
	public class SetElementNameValidator : IValidator
	{
		private static ResourceManager _resources = new ResourceManager( typeof( SetElementNameValidator ) );

		public ValidationResult CanSetElementName( IElement element, string name )
		{
			if( name == null || name.Trim().Length == 0 )
			{
				return new ValidationResult( ValidationResult.ResultEnum.ERROR, _resources.GetString( "NameIsEmpty" ) );
			}
			return new ValidationResult();
		}

		public ValidationResult CanSetParameterValue( IParameter parameter, string value )
		{
			return new ValidationResult();
		}

		public ValidationResult CanBeLinked( IOutPoint outPoint, IInPoint inPoint )
		{
			return new ValidationResult();
		}

		public ValidationResult CanSetPointInversion( IElementPoint point, bool inverted )
		{
			return new ValidationResult();
		}

		public ValidationResult CanAddElement( ILayout layout, IElementTemplate template )
		{
			return new ValidationResult();
		}
	}
}
