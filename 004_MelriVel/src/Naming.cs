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
				case TemplateDefinitions.ElementTypes.InputAddress :
				case TemplateDefinitions.ElementTypes.OutputAddress :
					// Addresses have no element number and use the communication object name
					// instead.
					return CommunicationObjectController.MakeRepresentationalName( element );

				case TemplateDefinitions.ElementTypes.Pin :
				{
					string elementNumber = element.GetParameter( ParameterDefinitions.AllElementsNumberParameterName ).Value;
					string name = element.GetName();
					string COName = CommunicationObjectController.MakeRepresentationalName( new ObjectType( element ).Type );
					return string.Format( "{0}, {1} [{2}]", elementNumber, name, COName );
				}
				case TemplateDefinitions.ElementTypes.BaseGatter :
                    {
                        string elementNumber = element.GetParameter(ParameterDefinitions.AllElementsNumberParameterName).Value;
                        string name = element.GetName();
                        String gatterType =  TemplateDefinitions.GetLocalizedNameOfGatterType(TemplateDefinitions.GetGatterTypeFromTemplateId(element.TemplateId));
                        return string.Format("{0}, {1} [{2}]", elementNumber, name, gatterType);
                    }
				case TemplateDefinitions.ElementTypes.BaseTimer :
				case TemplateDefinitions.ElementTypes.BaseTriangle :
				case TemplateDefinitions.ElementTypes.BaseMemory :
				case TemplateDefinitions.ElementTypes.BaseCounter :
				case TemplateDefinitions.ElementTypes.ValueGatter :
					{
						string elementNumber = element.GetParameter( ParameterDefinitions.AllElementsNumberParameterName ).Value;
						string name = element.GetName();
						return string.Format( "{0}, {1}", elementNumber, name );
					}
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
				case TemplateDefinitions.ElementTypes.BaseGatter :
				case TemplateDefinitions.ElementTypes.BaseTimer :
				case TemplateDefinitions.ElementTypes.BaseTriangle :
				case TemplateDefinitions.ElementTypes.BaseMemory :
				case TemplateDefinitions.ElementTypes.BaseCounter :
				case TemplateDefinitions.ElementTypes.Pin:
				case TemplateDefinitions.ElementTypes.ValueGatter :
					{
						string elementNumber = element.GetParameter( ParameterDefinitions.AllElementsNumberParameterName ).Value;
						string name = element.GetName();
						return string.Format( "{0}, {1}", elementNumber, name );
					}

				default:
					return element.GetName();
							
			}
		}
	}
}
