/*
 * Refuses a link that runs straight from an external in element to an external out element,
 * returning an ERROR with a localized message, and accepts every other edit.
 */
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using LSGLLogicInterfaces;
using System.Windows.Forms;
using System.Resources;
using LogicTimeDefinitions;

namespace LogicTimeValidators
{
    public class DirectLinkingExternalInOutValidator : IValidator
    {

        #region IValidator Members

        public ValidationResult CanSetParameterValue(IParameter parameter, string theValue)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanBeLinked(IOutPoint outPoint, IInPoint inPoint)
        {
            // Only this direction is tested: the out point must belong to an external in and the
            // in point to an external out. An external out feeding an external in passes, as does
            // a link from either one to some other element.
            if (ValidatorHelpers.IsExternalIn(outPoint.GetElement().TemplateId) && ValidatorHelpers.IsExternalOut(inPoint.GetElement().TemplateId))
            {
                return new ValidationResult(ValidationResult.ResultEnum.ERROR, _resources.GetString("ExternalInAndExternalOutCanNotBeLinkedDirectly"));
            }
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanSetPointInversion(IElementPoint point, bool inverted)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanAddElement(ILayout layout, IElementTemplate template)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        #endregion

        /// <summary>
        /// An instance field, so each validator object creates its own resource manager.
        /// </summary>
        ResourceManager _resources = new ResourceManager(typeof(DirectLinkingExternalInOutValidator));

        public ValidationResult CanSetElementName(IElement element, string name)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }
    }
}
