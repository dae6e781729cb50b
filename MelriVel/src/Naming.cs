/*
 * Builds display strings for logic elements. Each method first maps the element's TemplateId to an
 * element type, then formats the element number parameter, its name and, for some types, a suffix
 * in brackets. MakeNameFor serves tooltips and the status line and returns an empty string for
 * unknown types. MakeNameWithNumber falls back to the bare name.
 */
using System;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;

namespace MelriVel
{
	/// <summary>
	/// Makes commont names for controls
	/// </summary>
	public class Naming
	{
		protected Naming()
		{
		}
		/// <summary>
		/// Makes a name for tooltipps and statusline
		/// </summary>
		public static string MakeNameFor( IElement element )
		{
			TemplateDefinitions.ElementTypes elementType = TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId );
			switch ( elementType )
			{
				case TemplateDefinitions.ElementTypes.ElementTypeInput :
				case TemplateDefinitions.ElementTypes.ElementTypeOutput :
					// Input and output elements are named by their communication object alone,
					// with no element number.
					return CommunicationObjectController.MakeRepresentationalName( element );

				case TemplateDefinitions.ElementTypes.ElementTypeValueComparer :
				{
					string elementNumber = element.GetParameter( ParameterDefinitions.AllElementsNumberParameterName ).Value;
					string name = element.GetName();
					// For value comparers the bracketed part is the communication object name
					// built from the element's ObjectType. The result looks like "number, name
					// [object name]".
					string COName = CommunicationObjectController.MakeRepresentationalName( new ObjectType( element ).Type );
					return string.Format( "{0}, {1} [{2}]", elementNumber, name, COName );
				}
				case TemplateDefinitions.ElementTypes.ElementTypeGatter :
                    {
                        string elementNumber = element.GetParameter(ParameterDefinitions.AllElementsNumberParameterName).Value;
                        string name = element.GetName();
                        // The bracketed part is the localized name of the gate type taken from the
                        // TemplateId, so number "5" and name "X" give "5, X [localized type]".
                        String gatterType =  TemplateDefinitions.GetLocalizedNameOfGatterType(TemplateDefinitions.GetGatterTypeFromTemplateId(element.TemplateId));
                        return string.Format("{0}, {1} [{2}]", elementNumber, name, gatterType);
                    }
				case TemplateDefinitions.ElementTypes.ElementTypeTimer :
				case TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate :
				case TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight :
				case TemplateDefinitions.ElementTypes.ElementTypeWorksheet :
				case TemplateDefinitions.ElementTypes.ElementTypeGate :
					{
						string elementNumber = element.GetParameter( ParameterDefinitions.AllElementsNumberParameterName ).Value;
						string name = element.GetName();
						return string.Format( "{0}, {1}", elementNumber, name );
					}
				// Types not listed here get an empty string, so a caller shows no text for them.
				default:
					return "";
							
			}
		}
		/// <summary>
		/// Makes a name for the flowpart of state transition logic which is displayed 
		/// in the edit combobox of the StaticPropertyEditor
		/// </summary>
		public static string MakeNameWithNumber( IElement element )
		{
			TemplateDefinitions.ElementTypes elementType = TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId );
			switch ( elementType )
			{
				case TemplateDefinitions.ElementTypes.ElementTypeGatter :
				case TemplateDefinitions.ElementTypes.ElementTypeTimer :
				case TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate :
				case TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight :
				case TemplateDefinitions.ElementTypes.ElementTypeWorksheet :
				case TemplateDefinitions.ElementTypes.ElementTypeValueComparer:
				case TemplateDefinitions.ElementTypes.ElementTypeGate :
					{
						// Here value comparers and gatter elements get just "number, name", with
						// no bracketed suffix as in MakeNameFor.
						string elementNumber = element.GetParameter( ParameterDefinitions.AllElementsNumberParameterName ).Value;
						string name = element.GetName();
						return string.Format( "{0}, {1}", elementNumber, name );
					}

				// Every other type, inputs and outputs included, shows only its name.
				default:
					return element.GetName();
							
			}
		}
	}
}
