/*
 * Implements every validator check by returning OK with a null message, so this validator never
 * blocks a name, parameter value, link, inversion or new element.
 */
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using LSGLLogicInterfaces;
using System.Windows.Forms;
using System.Resources;

namespace LogicTimeValidators
{
    /// <summary>
    /// Holds no state, so instances are interchangeable.
    /// </summary>
    public class CircleLinksValidator : IValidator
    {

        #region IValidator Members

        public ValidationResult CanSetElementName(IElement element, string name)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanSetParameterValue(IParameter parameter, string theValue)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        /// <summary>
        /// Any pair of points is accepted; nothing about the existing links of either element is
        /// read.
        /// </summary>
        public ValidationResult CanBeLinked(IOutPoint outPoint, IInPoint inPoint)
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
