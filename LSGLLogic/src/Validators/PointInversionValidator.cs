using System.Resources;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic.LSGLValidators
{
	/// <summary>
	/// A point can be negated only while it is linked, and only where the device can negate it:
	/// the inputs and the output of a logic gate, the control input and the output of a gate or
	/// bidirectional gate, and the output of a timer. Removing a negation is always allowed.
	/// </summary>
	public class PointInversionValidator : IValidator
	{
		private static ResourceManager _resources = new ResourceManager( typeof( PointInversionValidator ) );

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
			return new ValidationResult();
		}

		public ValidationResult CanSetPointInversion( IElementPoint point, bool inverted )
		{
			if( !inverted )
			{
				return new ValidationResult();
			}
			if( !CanBeNegated( point ) )
			{
				return new ValidationResult( ValidationResult.ResultEnum.ERROR,
					string.Format( _resources.GetString( "PointCannotBeNegated" ), point.GetName(), point.GetElement().GetName() ) );
			}
			if( !point.IsLinked() )
			{
				return new ValidationResult( ValidationResult.ResultEnum.ERROR, _resources.GetString( "PointNotLinked" ) );
			}
			return new ValidationResult();
		}

		public ValidationResult CanAddElement( ILayout layout, IElementTemplate template )
		{
			return new ValidationResult();
		}

		private static bool CanBeNegated( IElementPoint point )
		{
			switch( TemplateDefinitions.GetElementTypeFromTemplateId( point.GetElement().TemplateId ) )
			{
				case TemplateDefinitions.ElementTypes.ElementTypeGatter:
					return true;
				case TemplateDefinitions.ElementTypes.ElementTypeGate:
				case TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
					return point is IOutPoint || point.GetName() == TemplateDefinitions.GateControlInPointName;
				case TemplateDefinitions.ElementTypes.ElementTypeTimer:
					return point is IOutPoint;
				default:
					return false;
			}
		}
	}
}
