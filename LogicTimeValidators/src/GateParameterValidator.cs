/*
 * Guards the filter-type parameter of gates. CanSetParameterValue rejects any value other than the
 * no-filter type when two conditions hold. The gate's in point must be fed by an element that is
 * not a value comparer, and the gate's chain of links must reach an external in or out whose
 * object type is greater than 0. Every other parameter, and all other edits, are accepted.
 */
using System;
using System.Collections.Generic;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using LSGLLogicInterfaces;
using System.Windows.Forms;
using System.Resources;
using LogicTimeDefinitions;

namespace LogicTimeValidators
{
    public class GateParameterValidator : IValidator
    {
        private ResourceManager _resources = new ResourceManager(typeof(GateParameterValidator));

        #region IValidator Members

        public ValidationResult CanSetParameterValue(IParameter parameter, string theValue)
        {
            // The three tests run in this order, so the value string is converted only when the
            // first two hold; Convert.ToInt32 throws FormatException for a non-numeric string that
            // gets that far. For example, a gate fed by a non-comparer element and chained to an
            // external out of object type 1 may only be set to the no-filter value.
            if (IsGateParameterFilterType(parameter) && !IsGateInputLinkedTo1BitComplientOutPointOrUnlinked(parameter.Element))
                 if (IsGateLinkedInChainToExternalObjectWithBitwidthGreater1Bit(parameter.Element))
                    if (Convert.ToInt32(theValue) != (int)ParameterDefinitions.FilterTypes.FilterTypeNoFilter)
                    {
                        string reason = String.Format(_resources.GetString("FilterNotOfTypeNoFilter"), ParameterDefinitions.GetLocalizedNameOfFilterType(ParameterDefinitions.FilterTypes.FilterTypeNoFilter));
                        return new ValidationResult(ValidationResult.ResultEnum.ERROR, reason);
                    }
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanSetElementName(IElement element, string name)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanBeLinked(IOutPoint outPoint, IInPoint inPoint)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanAddElement(ILayout layout, IElementTemplate template)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanSetPointInversion(IElementPoint point, bool inverted)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        #endregion


        bool IsGateParameterFilterType(IParameter parameter)
        {
            if (ValidatorHelpers.IsGate(parameter.Element.TemplateId))
                if (IsParameterToSetFilterType(parameter))
                {
                    return true;
                }

            return false;
        }

        private bool IsParameterToSetFilterType(IParameter parameter)
        {
            // The name comparison ignores letter case by upper-casing both sides.
            if (parameter.Name.ToUpper() == ParameterDefinitions.GateParameterNameFilterType().ToUpper())
                return true;

            return false;
        }


        /// <summary>
        /// True when the gate in point has no link, or when its first link comes from a value
        /// comparer; any other driving element gives false.
        /// </summary>
        bool IsGateInputLinkedTo1BitComplientOutPointOrUnlinked(IElement gate)
        {
            IInPoint inPoint = gate.GetInPoint(TemplateDefinitions.GateInPointName);
            if (inPoint.IsLinked())
            {
                System.Collections.IEnumerator enumerator = inPoint.Links.GetEnumerator();
                enumerator.MoveNext();
                IOutPoint outPoint = (enumerator.Current as ILink).GetOutPoint();
                if (ValidatorHelpers.IsValueComparer(outPoint.GetElement().TemplateId))
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        bool IsGateLinkedInChainToExternalObjectWithBitwidthGreater1Bit(IElement gate)
        {
            // Each search gets its own new empty ElementCollection, and the gate qualifies if
            // either the external out or the external in found has an object type above 0.
            IElement externalOut = ValidatorHelpers.FindExternalOutInChainOfLinks(gate, new LSGLLogic.ElementCollection());
            IElement externalIn = ValidatorHelpers.FindExternalInInChainOfLinks(gate, new LSGLLogic.ElementCollection());
            if (externalOut != null && ValidatorHelpers.GetObjectType(externalOut) > 0)
                return true;
            if (externalIn != null && ValidatorHelpers.GetObjectType(externalIn) > 0)
                return true;
            return false;
        }
    }
}
