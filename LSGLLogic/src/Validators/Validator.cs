using System.Resources;
using System.Xml;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LSGLLogic.LSGLValidators
{
	/// <summary>
	/// The general rule for names and parameter values: they are kept in the layout file, so they
	/// must be text the file can hold (not null, no control characters other than tab and line
	/// breaks).
	/// </summary>
	public class Validator : IValidator
	{
		private static ResourceManager _resources = new ResourceManager( typeof( Validator ) );

		public ValidationResult CanSetElementName( IElement element, string name )
		{
			return CheckText( name );
		}

		public ValidationResult CanSetParameterValue( IParameter parameter, string value )
		{
			return CheckText( value );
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

		private static ValidationResult CheckText( string text )
		{
			if( text == null )
			{
				return new ValidationResult( ValidationResult.ResultEnum.ERROR, _resources.GetString( "TextMissing" ) );
			}
			try
			{
				XmlConvert.VerifyXmlChars( text );
			}
			catch( XmlException )
			{
				return new ValidationResult( ValidationResult.ResultEnum.ERROR, _resources.GetString( "TextHasInvalidCharacters" ) );
			}
			return new ValidationResult();
		}
	}
}
