/*
 * Edits the send type of an output element. The constructor reads the send-type parameter as a
 * short and turns it into a localized name, which the view reads and writes through SendType.
 * SpecializedCommit maps the name back to the enum and stores its integer as a string through a
 * set-parameter command. A name unknown to GetSendTypeFromLocalizedName therefore cannot be
 * stored.
 */
using System.Resources;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;
using System.Xml;
using MelriVel;

namespace ApplicationController
{
	/// <summary>
	/// Output ParameterEditor: intermediary between GUI View and Model 
	/// </summary>
	public class OutputParameterController : ExternalElementBaseController
	{
		string _sendType;

		private static ResourceManager _resources = new ResourceManager(typeof(OutputParameterController));

		public OutputParameterController(IElement element): base(element)
		{
			string number = ParameterDefinitions.OutputSendTypeParameterName;
			short typeAsInt = XmlConvert.ToInt16(Element.GetParameter(number).Value);
			ParameterDefinitions.SendType type = (ParameterDefinitions.SendType)(typeAsInt);
			_sendType = ParameterDefinitions.GetLocalizedName(type);
		}

		public static string Description
		{
			get
			{
				return _resources.GetString("txtEditorDescription");
			}
		}

		public bool TypeIsFrozen
		{
			get
			{
				// Delegated to the communication-object controller, which is given the edited
				// element.
				return MelriVel.CommunicationObjectController.TypeIsFrozen(Element);
			}
		}

		public string SendType
		{
			get
			{
				return _sendType;
			}
			set
			{
				_sendType = value;
			}
		}

		protected override void SpecializedCommit()
		{
			IParameter sendType = Element.GetParameter(ParameterDefinitions.OutputSendTypeParameterName);
			ParameterDefinitions.SendType type = ParameterDefinitions.GetSendTypeFromLocalizedName(_sendType);
			IComand command = LogicRegistry.LogicComandFactory.CreateSetParameterComand(sendType,
				 XmlConvert.ToString( (int)type));

			command.Validate();
			command.Do();
		}
	}
}
