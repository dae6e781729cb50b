/*
 * Hands any link that touches a gate on either end to ValidatorHelpers.ValidateChainFor and
 * returns that result unchanged; links between other elements and all other edits are accepted
 * with OK.
 */
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using LSGLLogicInterfaces;
using System.Windows.Forms;
using System.Resources;

namespace LogicTimeValidators
{
    public class GateLinkValidator : IValidator
    {
        #region Members
        private static ResourceManager _resources = new ResourceManager(typeof(GateLinkValidator));

        #endregion

        #region IValidator Members

        public ValidationResult CanSetParameterValue(IParameter parameter, string theValue)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanBeLinked(IOutPoint outPoint, IInPoint inPoint)
        {
            // Either end being a gate is enough, so a link from a gate to a non-gate element is
            // checked too.
            if (ValidatorHelpers.IsGate(outPoint.GetElement().TemplateId) || ValidatorHelpers.IsGate(inPoint.GetElement().TemplateId))
            {
                // The in point is passed first and the out point second, the reverse of
                // CanBeLinked's own parameter order.
                return ValidatorHelpers.ValidateChainFor(inPoint, outPoint);
            }
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanSetElementName(IElement element, string name)
        {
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

    }
}
