/*
 * Supplies tooltip text for editor items through one shared ITooltip instance. GetMapper creates a
 * LogicTimeTemplateToTooltipMapper on its first call and returns that same object to every later
 * caller. The mapper names points by their own name and returns an empty string for links and
 * elements. Its helpers split an object number into tens and ones and format each part through the
 * "Object" resource string.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;

namespace LSGLEditor {
	public class TemplateToTooltipMapper {
		private static ITooltip _tooltip;


		public TemplateToTooltipMapper () {

		}

		public static ITooltip GetMapper () {
			
			if ( _tooltip == null ) {

				_tooltip = new LogicTimeTemplateToTooltipMapper();
			}

			return _tooltip;
		}
	}

	public class LogicTimeTemplateToTooltipMapper : ITooltip {

		/// <summary>
		/// Resources are looked up under TemplateToTooltipMapper's type, not this class's type, so
		/// the "Object" string is read from that type's resource set.
		/// </summary>
		ResourceManager _resources = new ResourceManager( typeof( TemplateToTooltipMapper ) );

		public LogicTimeTemplateToTooltipMapper () {

		}

		public string GetTextForElement ( IElement element ) {

			// Every case only breaks, so the method reaches the empty-string return whatever type
			// the template id maps to.
			switch ( TemplateDefinitions.GetElementTypeFromTemplateId( element.TemplateId ) ) {
				// AND and OR gates share one element type in this version.
				case TemplateDefinitions.ElementTypes.ElementTypeGatter:
					break;

				case TemplateDefinitions.ElementTypes.ElementTypeGate:
					break;

				case TemplateDefinitions.ElementTypes.ElementTypeInput:
					break;

				case TemplateDefinitions.ElementTypes.ElementTypeTimer:
					break;

				case TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight:
					break;
			}

			return "";
		}

		public string GetTextForPoint ( IPoint point ) {

			return point.GetName();
		}

		public string GetTextForLink ( ILink link ) {

			return "";
		}

		private string GetTooltipTextForGatter ( IElement element ) {

			return element.GetName();
		}

		private string GetTooltipTextForInput ( IElement element ) {

			string tip = element.GetName();

			tip += "\n";

			return tip;
		}

		private string GetCommunicationObjectNumber ( int objectUniqueNumber ) {

			// Integer division drops the last digit, so 47 gives 4.
			int groupAddress = objectUniqueNumber / 10;
			return string.Format( _resources.GetString("Object"), groupAddress.ToString() );
		}

		private string GetCommunicationObjectType ( int objectUniqueNumber ) {

			// The remainder keeps only the last digit, so 47 gives 7, formatted through the same
			// "Object" resource string.
			int groupAddress = objectUniqueNumber % 10;
			return string.Format( _resources.GetString("Object"), groupAddress.ToString() );
		}
	}
}
