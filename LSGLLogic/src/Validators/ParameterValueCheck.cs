using System.Globalization;
using System.Resources;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic.LSGLValidators
{
	/// <summary>
	/// The value forms the download reads parameters in.
	/// </summary>
	internal static class ParameterValueCheck
	{
		/// <summary>
		/// True for a whole number from min to max.
		/// </summary>
		public static bool IsWholeNumber( string value, long min, long max )
		{
			long number;
			if( value == null || !long.TryParse( value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number ) )
			{
				return false;
			}
			return number >= min && number <= max;
		}

		/// <summary>
		/// True for a number, optionally followed by "E" and a whole exponent (as a floating value
		/// of the bus is written, e.g. "21.5" or "2150E-2").
		/// </summary>
		public static bool IsFloatableNumber( string value )
		{
			if( value == null )
			{
				return false;
			}
			string[] parts = value.Split( 'E' );
			decimal mantissa;
			int exponent;
			if( parts.Length > 2 || !decimal.TryParse( parts[0], out mantissa ) )
			{
				return false;
			}
			return parts.Length == 1 || int.TryParse( parts[1], out exponent );
		}

		/// <summary>
		/// Refuses, with the validator's message "NotAWholeNumberInRange", what is no whole number from min to max.
		/// </summary>
		public static ValidationResult WholeNumber( ResourceManager resources, string value, long min, long max )
		{
			if( !IsWholeNumber( value, min, max ) )
			{
				return new ValidationResult( ValidationResult.ResultEnum.ERROR, string.Format( resources.GetString( "NotAWholeNumberInRange" ), value, min, max ) );
			}
			return new ValidationResult();
		}

		/// <summary>
		/// Refuses, with the validator's message "NotANumber", what is no floatable number.
		/// </summary>
		public static ValidationResult FloatableNumber( ResourceManager resources, string value )
		{
			if( !IsFloatableNumber( value ) )
			{
				return new ValidationResult( ValidationResult.ResultEnum.ERROR, string.Format( resources.GetString( "NotANumber" ), value ) );
			}
			return new ValidationResult();
		}
	}
}
