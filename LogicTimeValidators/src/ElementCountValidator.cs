/*
 * Caps how many elements of each kind a layout may hold. CanAddElement maps the new template's id
 * to an element type, counts the matching elements already in the layout by scanning all of them,
 * and returns OK while that count is below the limit for the kind. Otherwise it returns CANCEL
 * with a localized message naming the limit. Some kinds share one limit and are counted together,
 * and the other checks accept every request.
 */
using System;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using LSGLLogicInterfaces;
using System.Windows.Forms;
using System.Resources;
using LogicTimeDefinitions;

namespace LogicTimeValidators
{
    public class ElementCountValidator : IValidator
    {
        /// <summary>
        /// Limit for value comparers, used both in the comparison and in the message; a layout may
        /// hold at most this many, 10.
        /// </summary>
        public static readonly int MAX_NUMBER_OF_COUNTCOMPARERS = 10;

        #region IValidator Members

        public ValidationResult CanSetParameterValue(IParameter parameter, string theValue)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanBeLinked(IOutPoint outPoint, IInPoint inPoint)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanSetPointInversion(IElementPoint point, bool inverted)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanSetElementName(IElement element, string name)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        /// <summary>
        /// A new element is allowed only while the current count is strictly below the limit, so
        /// the limit itself is the largest count reached. For example, with 49 gates and
        /// bidirectional gates already placed a new gate is accepted and makes 50; at 50 the next
        /// one gets CANCEL with 50 in the message.
        /// </summary>
        public ValidationResult CanAddElement(ILayout layout, IElementTemplate template)
        {
            // Stays null unless a limit was hit, and is passed as the message of the final CANCEL.
            string reason = null;
            switch (TemplateDefinitions.GetElementTypeFromTemplateId(template.GetId()))
            {
                case TemplateDefinitions.ElementTypes.ElementTypeGate:
                // Gates and bidirectional gates share one limit of 50, counted together.
                case TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
                    if (GetCurrentGateCount(layout) < 50u)
                        return new ValidationResult(ValidationResult.ResultEnum.OK, null);
                    reason = String.Format(_resources.GetString("MaximumGatesReached"), 50u.ToString());
                    break;

                case TemplateDefinitions.ElementTypes.ElementTypeGatter:
                    if (GetCurrentGatterCount(layout) < 50u)
                        return new ValidationResult(ValidationResult.ResultEnum.OK, null);
                    reason = String.Format(_resources.GetString("MaximumGatterReached"), 50u.ToString());
                    break;

                case TemplateDefinitions.ElementTypes.ElementTypeInput:
                case TemplateDefinitions.ElementTypes.ElementTypeOutput:
                    // Inputs and outputs are counted together: 200 inputs and 54 outputs already
                    // fill the shared limit of 254.
                    if (GetCurrentExternalObjectCount(layout) < 254u)
                        return new ValidationResult(ValidationResult.ResultEnum.OK, null);
                    reason = String.Format(_resources.GetString("MaximumExternalInOutReached"), 254u.ToString());
                    break;

                case TemplateDefinitions.ElementTypes.ElementTypeTimer:
                case TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight:
                    // Timers and staircase lights share the limit of 30.
                    if (GetCurrentTimerCount(layout) < 30u)
                        return new ValidationResult(ValidationResult.ResultEnum.OK, null);
                    reason = String.Format(_resources.GetString("MaximumTimersReached"), 30u.ToString());
                    break;

                case TemplateDefinitions.ElementTypes.ElementTypeWorksheet:
                    if (GetCurrentWorksheetCount(layout) < 200u)
                        return new ValidationResult(ValidationResult.ResultEnum.OK, null);
                    reason = String.Format(_resources.GetString("MaximumWorksheetsReached"), 200u.ToString());
                    break;

                case TemplateDefinitions.ElementTypes.ElementTypeValueComparer:
                    if (GetCurrentValueComparerCount(layout) < MAX_NUMBER_OF_COUNTCOMPARERS)
                        return new ValidationResult(ValidationResult.ResultEnum.OK, null);
                    reason = String.Format(_resources.GetString("MaximumValueComparersReached"), MAX_NUMBER_OF_COUNTCOMPARERS.ToString());
                    break;
            }
            // Reached only after a limit was hit, or for an element type that no case lists; in
            // that second case reason is still null.
            return new ValidationResult(ValidationResult.ResultEnum.CANCEL, reason);

        }

        private uint GetCurrentWorksheetCount(ILayout layout)
        {
            return GetCurrentCountByType(layout, TemplateDefinitions.ElementTypes.ElementTypeWorksheet);
        }

        private uint GetCurrentValueComparerCount(ILayout layout)
        {
            return GetCurrentCountByType(layout, TemplateDefinitions.ElementTypes.ElementTypeValueComparer);
        }

        private uint GetCurrentBidirectionalGateCount(ILayout layout)
        {
            return GetCurrentCountByType(layout, TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate);
        }

        /// <summary>
        /// Sums two scans of the layout, one per type, so both gate kinds count toward the shared
        /// gate limit.
        /// </summary>
        private uint GetCurrentGateCount(ILayout layout)
        {
            uint count = 0;
            count += GetCurrentCountByType(layout, TemplateDefinitions.ElementTypes.ElementTypeGate);
            count += GetCurrentCountByType(layout, TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate);
            return count;
        }

        private uint GetCurrentTimerCount(ILayout layout)
        {
            uint count = 0;
            count += GetCurrentCountByType(layout, TemplateDefinitions.ElementTypes.ElementTypeTimer);
            count += GetCurrentCountByType(layout, TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight);
            return count;
        }

        private uint GetCurrentExternalObjectCount(ILayout layout)
        {
            uint count = 0;
            count += GetCurrentCountByType(layout, TemplateDefinitions.ElementTypes.ElementTypeInput);
            count += GetCurrentCountByType(layout, TemplateDefinitions.ElementTypes.ElementTypeOutput);
            return count;
        }

        private uint GetCurrentGatterCount(ILayout layout)
        {
            return GetCurrentCountByType(layout, TemplateDefinitions.ElementTypes.ElementTypeGatter);
        }

        /// <summary>
        /// Walks every element of the layout and counts those whose template id maps to the given
        /// type; an empty layout gives 0.
        /// </summary>
        private uint GetCurrentCountByType(ILayout layout, TemplateDefinitions.ElementTypes type)
        {
            uint count = 0;
            foreach (IElement element in layout.GetElements())
            {
                if (TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId) == type)
                    count++;
            }
            return count;
        }

        #endregion

        #region Members
        /// <summary>
        /// GetString returns null for an unknown key, and String.Format then throws, so every key
        /// used above needs a resource entry.
        /// </summary>
        private ResourceManager _resources = new ResourceManager(typeof(ElementCountValidator));
        #endregion
    }
}
