/*
 * Static helpers for an output element: they read and write its send type parameter. The parameter
 * is stored as an integer code and shown as a localized name, and the helpers convert between the
 * two. TypeIsFrozen passes the element to CommunicationObjectController.
 */
using System.Text;
using System.Resources;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;

namespace VallaVel
{
    public class OutputParameterController
    {
        public  OutputParameterController(){}

        static ResourceManager _resources = new ResourceManager(typeof(OutputParameterController));
        public static string Description
        {
			get { return _resources.GetString ("txtEditorDescription"); }
        }

        public static bool TypeIsFrozen(LSGLLogicInterfaces.IElement element)
        {
            return MelriVel.CommunicationObjectController.TypeIsFrozen(element);
        }
        public static string GetSendType(LSGLLogicInterfaces.IElement element)
        {
            string sendTypeKey = ParameterDefinitions.OutputSendTypeParameterName;
            // The stored code is parsed as a 16-bit integer, then cast to SendType.
            ParameterDefinitions.SendType currentSendType = (ParameterDefinitions.SendType)System.Xml.XmlConvert.ToInt16(element.GetParameter(sendTypeKey).Value);
            return ParameterDefinitions.GetLocalizedName(currentSendType);
        }
        public static void SetSendType(LSGLLogicInterfaces.IElement element, string type)
        {
            LSGLLogicInterfaces.IParameter parameter = element.GetParameter(ParameterDefinitions.OutputSendTypeParameterName);
            // The localized name is mapped to its enum and stored as its integer code.
            ParameterDefinitions.SendType newValue = ParameterDefinitions.GetSendTypeFromLocalizedName(type);
            LSGLLogicInterfaces.IComand comand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(parameter, System.Xml.XmlConvert.ToString((int)newValue));
            comand.Validate();
            comand.Do();
        }
    }
}
