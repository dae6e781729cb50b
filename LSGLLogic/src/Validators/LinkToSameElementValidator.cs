/*
 * Refuses a link whose out-point and in-point belong to the same element, giving the localized
 * message "LinkToSameElement". Its other checks return the default ValidationResult.
 */
using System.Resources;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic.LSGLValidators
{
	/// <summary>
	/// An element's output cannot be linked to one of its own inputs.
	/// </summary>
	public class LinkToSameElementValidator : IValidator
	{
		private static ResourceManager _resources = new ResourceManager( typeof( LinkToSameElementValidator ) );

		public ValidationResult CanSetElementName( IElement element, string name )
		{
			return new ValidationResult();
		}

		public ValidationResult CanSetParameterValue( IParameter parameter, string value )
		{
			return new ValidationResult();
		}

		public ValidationResult CanBeLinked( IOutPoint outPoint, IInPoint inPoint )
		{
			// Compares the two element references directly, not their ids, so both points must
			// report the same element object.
			if( outPoint.GetElement() == inPoint.GetElement() )
			{
				return new ValidationResult( ValidationResult.ResultEnum.ERROR, _resources.GetString( "LinkToSameElement" ) );
			}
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
