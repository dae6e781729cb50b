/*
 * Decides whether a link that touches a value comparer element may be made, and returns a default
 * result for every other request. When either end of a link is a value comparer, bit-width helpers
 * screen the other end first. Any link they do not settle falls through to the shared chain
 * validation, and links with no value comparer get a default result.
 */
using System.Resources;
using LSGLLogicInterfaces;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;

namespace LogicTimeValidators
{
    public class ValueComparerValidator : IValidator
    {
        #region Public methods

        public ValidationResult CanSetElementName(IElement element, string name)
        {
            return new ValidationResult();
        }

        public ValidationResult CanSetParameterValue(IParameter parameter, string theValue)
        {
            return new ValidationResult();
        }

        public ValidationResult CanBeLinked(IOutPoint outPoint, IInPoint inPoint)
        {
            // With the comparer as the source, a 1-bit-only target or a gate's control input is
            // accepted at once. A staircase light target is not accepted this way and goes on to
            // chain validation instead.
            if (ValidatorHelpers.IsValueComparer(outPoint.GetElement().TemplateId))
            {
                if (ValidatorHelpers.IsOnly1BitCompliant(inPoint.GetElement()) || ValidatorHelpers.IsControlInOfGate(inPoint))
                    if (!ValidatorHelpers.IsStaircaseLight(inPoint.GetElement().TemplateId))
                        return new ValidationResult();
                return ValidateFor(outPoint.GetElement(), outPoint, inPoint);
            }
                
            // With the comparer as the target, a 1-bit-only source is refused with the bit-width
            // mismatch message. So is a source whose object type the comparer does not accept.
            if (ValidatorHelpers.IsValueComparer(inPoint.GetElement().TemplateId))
            {
                if (ValidatorHelpers.IsOnly1BitCompliant(outPoint.GetElement()))
                {
                    string message = _resources.GetString("PointCanNotBeLinkedOnBitWidthMismatch");
                    return new ValidationResult(ValidationResult.ResultEnum.ERROR, message);
                }

                if (ValidatorHelpers.IsElementWithObjectType(outPoint.GetElement()))
                {
                    if (ValidatorHelpers.IsTypeComplientToValueComparator(new MelriVel.ObjectType(outPoint.GetElement())) == false)
                    {
                        string message = _resources.GetString("PointCanNotBeLinkedOnBitWidthMismatch");
                        return new ValidationResult(ValidationResult.ResultEnum.ERROR, message);
                    }
                }

                return ValidateFor(inPoint.GetElement(), outPoint, inPoint);
            }

            	
        	// Neither end is a value comparer, so this validator raises no objection.
        	return new ValidationResult();
        }

        protected ValidationResult ValidateFor(IElement valueComparer, IOutPoint outPoint, IInPoint inPoint)
        {
            // Both comparer directions end here, handing the in point first to the shared chain
            // check.
            return ValidatorHelpers.ValidateChainFor(inPoint, outPoint);
        }

        public ValidationResult CanSetPointInversion(IElementPoint point, bool inverted)
        {
            return new ValidationResult();
        }

        public ValidationResult CanAddElement(ILayout layout, IElementTemplate template)
        {
            return new ValidationResult();
        }

        #endregion
        #region Private fields

        /// <summary>
        /// Error texts are looked up by key in one resource set shared by all instances.
        /// </summary>
        private static readonly ResourceManager _resources =
            new ResourceManager(typeof (GateLinkValidator));

        #endregion
    }
}
