/*
 * Checks edits around bidirectional gates before they are applied, returning OK or an ERROR whose
 * text comes from the class's resource strings. CanBeLinked first asks whether a proposed link
 * touches a bidirectional gate on anything but its control in point. If so, the element at the
 * other end must be an external in or out, and its communication object type must match that of an
 * element already wired to the gate. CanSetPointInversion refuses to invert a bidirectional gate's
 * out point, and the remaining checks accept every request.
 */
using LSGLLogicInterfaces;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using LSGLLogicInterfaces.LSGLValidatorInterfaces;
using LogicTimeDefinitions;
using LSGLIF = LSGLLogicInterfaces;
using System.Resources;
using System.Windows.Forms;
using MelriVel;


namespace LogicTimeValidators
{
    /// <summary>
    /// This validator validates the links and point inversions of bidirectional gates
    /// </summary>
    public class BidirectionalGateValidator : LSGLIF.LSGLValidatorInterfaces.IValidator
    {
        #region IValidator Members

        /// <summary>
        /// IValidator.CanSetElementName
        /// </summary>
        /// <param name="element"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public ValidationResult CanSetElementName(LSGLLogicInterfaces.IElement element, string name)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanSetParameterValue(LSGLLogicInterfaces.IParameter parameter, string theValue)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        /// <summary>
        /// Returns on the first failing rule, so a link to a non-external element reports only
        /// onlyDirectInput even when the types would also differ; links that pass both rules, or
        /// skip them, get OK.
        /// </summary>
        public ValidationResult CanBeLinked(IOutPoint outPoint, IInPoint inPoint)
        {
            if (this.AnyIsNonControllingOfBidirectionalGate(outPoint, inPoint))
            {
                // Picks the end that is not the bidirectional gate; when both ends are gates, the
                // out point's element is taken.
                LSGLLogicInterfaces.IElement element = this.OtherThanBidirectionalGate(outPoint, inPoint);
                if (!ValidatorHelpers.IsExternalIn(element.TemplateId) && !ValidatorHelpers.IsExternalOut(element.TemplateId))
                {
                    string message = _resource.GetString("onlyDirectInput");
                    return new ValidationResult(ValidationResult.ResultEnum.ERROR, message);

                }

                if (this.InAndOutHaveDifferentType(outPoint, inPoint))
                {
                    string message = _resource.GetString("differentTypes");
                    return new ValidationResult(ValidationResult.ResultEnum.ERROR, message);
                }

            }

            return new ValidationResult(ValidationResult.ResultEnum.OK, null);

        }

        /// <summary>
        /// Finds the element already wired to the gate on its out side, or failing that on its gate
        /// in point, and compares its communication object type with that of the element being
        /// linked. For example, linking an external in to a gate whose out point already feeds an
        /// external out returns true when the two objects' types differ; with no such neighbour it
        /// returns false.
        /// </summary>
        protected bool InAndOutHaveDifferentType(IOutPoint outPoint, IInPoint inPoint)
        {
            // Despite its name, this holds the non-gate end of the proposed link, and tempElement
            // below ends up as the bidirectional gate itself.
            LSGLLogicInterfaces.IElement bigate = this.OtherThanBidirectionalGate(outPoint, inPoint);
            LSGLLogicInterfaces.IElement tempElement = outPoint.GetElement();
            if (tempElement == bigate)
                tempElement = inPoint.GetElement();


            LSGLLogicInterfaces.IElement queriedElement = this.QueryRightSidedElement(tempElement);
            if (queriedElement == null)
                queriedElement = this.QueryLeftSidedElement(tempElement);

            if (queriedElement != null)
            {
                if (CommunicationObjectController.GetType(queriedElement) != CommunicationObjectController.GetType(bigate))
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Follows the first link of the element's first out point and returns the element at its
        /// receiving end, or null when that point has no links.
        /// </summary>
        protected LSGLLogicInterfaces.IElement QueryRightSidedElement(LSGLLogicInterfaces.IElement bigate)
        {
            IOutPoint outputPoint = (IOutPoint)this.GetFirstIfAny(bigate.GetOutPoints());
            ILink link = (ILink)this.GetFirstIfAny((outputPoint).Links);
            if (link != null)
                return link.GetInElement();
            return null;
        }

        /// <summary>
        /// Follows the first link on the element's gate in point and returns the element that
        /// drives it, or null when the point is unlinked.
        /// </summary>
        protected LSGLLogicInterfaces.IElement QueryLeftSidedElement(LSGLLogicInterfaces.IElement bigate)
        {
            IInPoint inputPoint = bigate.GetInPoint(TemplateDefinitions.GateInPointName);
            ILink link = (ILink)this.GetFirstIfAny((inputPoint).Links);
            if (link != null)
                return link.GetOutElement();
            return null;
        }


        /// <summary>
        /// True when the in point belongs to a bidirectional gate but is not its control in point,
        /// or when the out point belongs to a bidirectional gate at all; links into a gate's
        /// control in point from other elements skip the rules in CanBeLinked.
        /// </summary>
        protected bool AnyIsNonControllingOfBidirectionalGate(IOutPoint outPoint, IInPoint inPoint)
        {
            if (ValidatorHelpers.IsBidirectionalGate(inPoint.GetElement().TemplateId))
            {
                if (inPoint.GetName() != TemplateDefinitions.GateControlInPointName)
                {
                    return true;
                }
            }
            if (ValidatorHelpers.IsBidirectionalGate(outPoint.GetElement().TemplateId))
            {
                return true;
            }
            return false;
        }

        private LSGLLogicInterfaces.IElement OtherThanBidirectionalGate(IOutPoint outPoint, IInPoint inPoint)
        {

            if (ValidatorHelpers.IsBidirectionalGate(inPoint.GetElement().TemplateId))
            {
                return outPoint.GetElement();
            }
            return inPoint.GetElement();
        }



        #endregion


        /// <summary>
        /// IValidator.CanSetPointInversion
        /// </summary>
        /// <param name="point"></param>
        /// <param name="inverted"></param>
        /// <returns></returns>
        public ValidationResult CanSetPointInversion(IElementPoint point, bool inverted)
        {
            // Not allowed to invert the outpoint of a bidirectional gate
            if (ValidatorHelpers.IsBidirectionalGate(point.GetElement().TemplateId) && point is LSGLLogicInterfaces.IOutPoint)
            {
                string message = _resource.GetString("NoInversionOfOutPoint");
                return new ValidationResult(ValidationResult.ResultEnum.ERROR, message);
            }
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        public ValidationResult CanAddElement(ILayout layout, IElementTemplate template)
        {
            return new ValidationResult(ValidationResult.ResultEnum.OK, null);
        }

        /// <summary>
        /// Returns the first item the collection enumerates, or null when Count is zero, which lets
        /// the query methods report an absent link as null.
        /// </summary>
        private object GetFirstIfAny(ICollection items)
        {
            if (items.Count > 0)
            {
                System.Collections.IEnumerator enumerator = items.GetEnumerator();
                enumerator.Reset();
                enumerator.MoveNext();
                return enumerator.Current;
            }
            return null;
        }


        #region members

        /// <summary>
        /// Static, so one resource manager serves every instance; GetString looks messages up by
        /// key for the current UI culture.
        /// </summary>
        private static ResourceManager _resource = new ResourceManager(typeof(BidirectionalGateValidator));

        #endregion

    }
}
