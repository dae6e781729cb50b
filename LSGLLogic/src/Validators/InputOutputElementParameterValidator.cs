/*
 * Checks parameter values only for elements whose template id maps to the input or output element
 * type. For those elements, the parameter name picks either a range check or a number check from
 * ParameterValueCheck. Every other name, every other element and every other request returns the
 * default ValidationResult.
 */
using System.Resources;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic.LSGLValidators
{
	/// <summary>
	/// The parameters of input and output objects must hold values the device takes: the bus
	/// object's number a whole number, the send and start-up modes whole numbers from 0 to 255, and
	/// the start-up values numbers.
	/// </summary>
	public class InputOutputElementParameterValidator : IValidator
	{
		private static ResourceManager _resources = new ResourceManager( typeof( InputOutputElementParameterValidator ) );

		public ValidationResult CanSetElementName( IElement element, string name )
		{
			return new ValidationResult();
		}

		public ValidationResult CanSetParameterValue( IParameter parameter, string value )
		{
			TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId( parameter.Element.TemplateId );
			if( type != TemplateDefinitions.ElementTypes.ElementTypeInput && type != TemplateDefinitions.ElementTypes.ElementTypeOutput )
			{
				return new ValidationResult();
			}
			string name = parameter.Name;
			if( name == ParameterDefinitions.CommunicationObjectUniqueNumberParameterName )
			{
				// Any int is taken, negative ones too: "-5" passes, while "2147483648" is out of
				// range and "1.0" is not an integer form.
				return ParameterValueCheck.WholeNumber( _resources, value, int.MinValue, int.MaxValue );
			}
			if( name == ParameterDefinitions.SendFlagParameterName
				|| name == ParameterDefinitions.HotBootModeParameterName
				|| name == ParameterDefinitions.ColdBootModeParameterName )
			{
				// The three modes share the 0 to 255 range of a byte: "255" passes, and "256" and
				// "-1" fail.
				return ParameterValueCheck.WholeNumber( _resources, value, 0, byte.MaxValue );
			}
			if( name == ParameterDefinitions.HotBootInitialValueParameterName || name == ParameterDefinitions.ColdBootInitialValueParameterName )
			{
				// Only a capital E splits off an exponent, so "1E5" passes, but "1e5" fails
				// because the whole string goes to decimal parsing.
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
