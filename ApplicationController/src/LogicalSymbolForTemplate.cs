/*
 * Static lookups from a template id to its display symbol. Gate templates map to the text "&" for
 * AND, ">=1" for OR and "=1" for XOR. Worksheet templates map to an icon taken from resources. Any
 * other template gives an empty string or null. The private constructor keeps the class from being
 * created.
 */
using System;
using System.Resources;
using System.Drawing;

using LogicTimeDefinitions;

namespace ApplicationController
{
	public class LogicalSymbolForTemplate
	{
		private LogicalSymbolForTemplate()
		{}

		#region Methods

		public static string SymbolFor(Guid templateId)
		{
			TemplateDefinitions.ElementTypes elementType=TemplateDefinitions.GetElementTypeFromTemplateId(templateId);
			switch(elementType)
			{
				case TemplateDefinitions.ElementTypes.ElementTypeGatter:
					return SymbolForGatter(templateId);
				default:
					return "";
			}
		}

		public static Icon IconSymbolFor(Guid templateID)
		{
			TemplateDefinitions.ElementTypes elementType=TemplateDefinitions.GetElementTypeFromTemplateId(templateID);
			switch(elementType)
			{
				case TemplateDefinitions.ElementTypes.ElementTypeWorksheet:
					// The resource object is cast to Icon, so a resource of another type throws
					// InvalidCastException.
					return (Icon)_resources.GetObject("WorkSheetIcon");
				default:
					return null;
			}
		}

		/// <summary>
		/// Gate types other than AND, OR and XOR fall through to the empty string.
		/// </summary>
		private static string SymbolForGatter(Guid templateId)
		{
			TemplateDefinitions.GatterTypes gatterType=TemplateDefinitions.GetGatterTypeFromTemplateId(templateId);
			switch(gatterType)
			{
				case TemplateDefinitions.GatterTypes.GatterTypeAND:
					return "&";
				case TemplateDefinitions.GatterTypes.GatterTypeOR:
					return ">=1";
				case TemplateDefinitions.GatterTypes.GatterTypeXOR:
					return "=1";
			}
			return "";
		}

		#endregion

		private static ResourceManager _resources = new ResourceManager(typeof(LogicalSymbolForTemplate));
	}
}
