using System.Resources;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic.LSGLValidators
{
	/// <summary>
	/// An input object linked into a staircase light or into the data input of a bidirectional gate
	/// is also written by that element, which sets the object's start-up behaviour for it. Only
	/// one such element can write an input object, so a second such link is refused.
	/// </summary>
	public class InputOutputElementLinkValidator : IValidator
	{
		private static ResourceManager _resources = new ResourceManager( typeof( InputOutputElementLinkValidator ) );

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
			if( IsInput( outPoint.GetElement() ) && WritesBack( inPoint ) )
			{
				foreach( ILink link in outPoint.Links )
				{
					if( WritesBack( link.GetInPoint() ) )
					{
						return new ValidationResult( ValidationResult.ResultEnum.ERROR,
							string.Format( _resources.GetString( "InputObjectAlreadyWrittenBack" ), outPoint.GetElement().GetName(), link.GetInElement().GetName() ) );
					}
				}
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

		private static bool IsInput( IElement element )
		{
			return TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId ) == TemplateDefinitions.ElementTypes.ElementTypeInput;
		}

		/// <summary>
		/// True for the input of a staircase light and the data input of a bidirectional gate.
		/// </summary>
		private static bool WritesBack( IInPoint inPoint )
		{
			TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId( inPoint.GetElement().TemplateId );
			if( type == TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight )
			{
				return true;
			}
			return type == TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate
				&& inPoint.GetName() != TemplateDefinitions.GateControlInPointName;
		}
	}
}
