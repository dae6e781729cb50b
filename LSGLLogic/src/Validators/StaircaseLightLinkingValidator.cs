using System.Resources;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic.LSGLValidators
{
	/// <summary>
	/// A staircase light switches the bus object it is fed from: its input can only be linked to
	/// an input object, and its output is not linked to anything (the device writes it back to
	/// that input's object).
	/// </summary>
	public class StaircaseLightLinkingValidator : IValidator
	{
		private static ResourceManager _resources = new ResourceManager( typeof( StaircaseLightLinkingValidator ) );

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
			if( IsStaircaseLight( outPoint.GetElement() ) )
			{
				return new ValidationResult( ValidationResult.ResultEnum.ERROR, _resources.GetString( "OutputCannotBeLinked" ) );
			}
			if( IsStaircaseLight( inPoint.GetElement() )
				&& TemplateDefinitions.GetElementTypeFromTemplateId( outPoint.GetElement().TemplateId ) != TemplateDefinitions.ElementTypes.ElementTypeInput )
			{
				return new ValidationResult( ValidationResult.ResultEnum.ERROR, _resources.GetString( "OnlyInputObjectAsSource" ) );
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

		private static bool IsStaircaseLight( IElement element )
		{
			return TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId ) == TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight;
		}
	}
}
