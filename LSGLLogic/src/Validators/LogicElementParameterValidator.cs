using System.Resources;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic.LSGLValidators
{
	/// <summary>
	/// The parameters of the logic elements (everything but input and output objects) must hold
	/// values the device takes: the element number a whole number, times (delays, pulse duration,
	/// automatic reset) whole numbers from 0 to 65535, the selections (filter, additional function,
	/// operator, object type and subtype) whole numbers from 0 to 255, and the comparer's offset a
	/// number.
	/// </summary>
	public class LogicElementParameterValidator : IValidator
	{
		private static ResourceManager _resources = new ResourceManager( typeof( LogicElementParameterValidator ) );

		public ValidationResult CanSetElementName( IElement element, string name )
		{
			return new ValidationResult();
		}

		public ValidationResult CanSetParameterValue( IParameter parameter, string value )
		{
			TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId( parameter.Element.TemplateId );
			if( type == TemplateDefinitions.ElementTypes.ElementTypeInput || type == TemplateDefinitions.ElementTypes.ElementTypeOutput )
			{
				return new ValidationResult();
			}
			string name = parameter.Name;
			if( name == ParameterDefinitions.AllElementsNumberParameterName )
			{
				return ParameterValueCheck.WholeNumber( _resources, value, 0, int.MaxValue );
			}
			if( name == ParameterDefinitions.TimerParameterNameDelayOn()
				|| name == ParameterDefinitions.TimerParameterNameDelayOff()
				|| name == ParameterDefinitions.TimerParameterNamePulseDuration
				|| name == ParameterDefinitions.StaircaseParameterNameAutoreset() )
			{
				return ParameterValueCheck.WholeNumber( _resources, value, 0, ushort.MaxValue );
			}
			if( name == ParameterDefinitions.TimerParameterNameFilterType()
				|| name == ParameterDefinitions.GateParameterNameFilterType()
				|| name == ParameterDefinitions.GateParameterNameAdditionalFunction
				|| name == ParameterDefinitions.ValueComparerOperatorParameterName
				|| name == ParameterDefinitions.ValueComparerTypeParameterName
				|| name == ParameterDefinitions.ValueComparerSubtypeParameterName )
			{
				return ParameterValueCheck.WholeNumber( _resources, value, 0, byte.MaxValue );
			}
			if( name == ParameterDefinitions.ValueComparerOffsetParameterName )
			{
				return ParameterValueCheck.FloatableNumber( _resources, value );
			}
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
