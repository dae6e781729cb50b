/*
 * Edits a gate element's name, number, filter type, additional function and the inversion of its
 * control input and output. It buffers pending values and writes them back as commands. The
 * constructor copies the element's current state into private fields. Setters change those fields
 * and reset the committed flag only when the value differs; SetNumber resets it every time.
 * CommitChanges compares each pending value with the element and issues a rename, set-parameter or
 * point-inversion command only where they differ, applying the number first. The Can... methods
 * build trial commands that are validated but never executed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Resources;

using LSGLLogicInterfaces;

using VallaVel;
using ApplicationController;

using ParameterDefs = LogicTimeDefinitions.ParameterDefinitions;

namespace VallaVel
{
    public class GateParameterEditorController
    {
        /// <summary>
        /// Starts false, so the Gate getter throws until CommitChanges has run at least once, even
        /// when nothing was edited; any setter that records a different value makes it false again.
        /// </summary>
        private bool _changesCommitted;
        private string _name;

        private bool _controlInputNegated;
        private bool _outputNegated;

        /// <summary>
        /// Holds the pending value. Stays FilterTypeNoFilter when the element stores a value outside the
        /// known range.
        /// </summary>
        private ParameterDefs.GateFilterTypes _filterType = ParameterDefs.GateFilterTypes.FilterTypeNoFilter;
        /// <summary>
        /// Read from the element as an integer and cast straight to the enum, without the clamp
        /// applied to the filter type.
        /// </summary>
        ParameterDefs.GateAdditionalFunction _additionalFunction;

        private IElement _gate;

        /// <summary>
        /// Empty means no number change is pending, and CommitChanges skips the number step. A
        /// commit does not clear it, so every later commit passes the same number to SetNumber
        /// again.
        /// </summary>
        private string _newNumber = "";

        public GateParameterEditorController(IElement gate)
        {
            _gate = gate;
            InitializeFromElement(gate);
        }

        private void InitializeFromElement(IElement gate)
        {
            _name = gate.GetName();

            // Casting to uint lets one upper-bound check also catch negative values. For example,
            // -1 becomes 4294967295, which is above the limit and falls back to FilterTypeNoFilter.
            uint filterType = (uint)(System.Convert.ToInt32(gate.GetParameter(ParameterDefs.GateParameterNameFilterType()).Value));
            // Any stored value up to and including the integer value of FilterTypeNoFilter is kept
            // as it is; anything above it is replaced by FilterTypeNoFilter.
            if (filterType > (uint)ParameterDefs.GateFilterTypes.FilterTypeNoFilter)
            {
                filterType = (uint)ParameterDefs.GateFilterTypes.FilterTypeNoFilter;
            }

            _filterType = (ParameterDefs.GateFilterTypes)filterType;

            _additionalFunction = (ParameterDefs.GateAdditionalFunction)System.Convert.ToInt32(gate.GetParameter(ParameterDefs.GateParameterNameAdditionalFunction).Value);

            // The point names "ControlIn" and "Out" are also used by the Can... probes and by
            // CommitChanges, so all of these must use the same names.
            _controlInputNegated = ((IElementPoint)gate.GetInPoint("ControlIn")).Inverted;
            _outputNegated = ((IElementPoint)gate.GetOutPoint("Out")).Inverted;
        }

        public static ICollection AdditionalFunctions
        {
            get
            {
                return ParameterDefs.LocalizedGateAdditionalFunctions;
            }
        }

        public string Number
        {
            get
            {
                // Reads the number stored on the element, not the pending value from SetNumber, so
                // it changes only after a commit writes the number.
                return _gate.GetParameter(ParameterDefs.AllElementsNumberParameterName).Value;
            }
        }

        public void SetName(string newName)
        {

            if (newName != _name)
            {
                _name = newName;
                SetToMustBeCommitted();
            }
        }

        public string GetName()
        {
            return _name;
        }

        public void NegateControlInput(bool negated)
        {
            if (negated != _controlInputNegated)
            {
                _controlInputNegated = negated;
                SetToMustBeCommitted();
            }
        }

        public bool IsControlInputNegated()
        {
            return _controlInputNegated;
        }

        public void NegateOutput(bool negated)
        {
            if (_outputNegated != negated)
            {
                _outputNegated = negated;
                SetToMustBeCommitted();
            }
        }

        public static string Description
        {
            get
            {
                return _resources.GetString("Description");
            }
        }

        public bool IsOutputNegated()
        {
            return _outputNegated;
        }

        public void SetFilterType(ParameterDefs.GateFilterTypes newType)
        {
            if (newType != _filterType)
            {
                _filterType = newType;
                SetToMustBeCommitted();
            }
        }

        public bool CanSetFilterType()
        {
            IParameter filterParam = _gate.GetParameter(ParameterDefs.GateParameterNameFilterType());

            // Validates trial commands for 255, 0 and 1 in that order and stops at the first
            // result that is not Ok; it returns true only when all three validate. None of the
            // commands is executed, so the element is not changed.
            IComand cmd = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(filterParam, ((Int32)(255)).ToString());
            if (ComandResult.ResultEnum.Ok == cmd.Validate().Result)
            {
                cmd = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(filterParam, ((Int32)(0)).ToString());
                if (ComandResult.ResultEnum.Ok == cmd.Validate().Result)
                {
                    cmd = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(filterParam, ((Int32)(1)).ToString());
                    if (ComandResult.ResultEnum.Ok == cmd.Validate().Result)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool CanNegateControlInPoint()
        {
            IInPoint point = _gate.GetInPoint("ControlIn");
            // Passes true whatever the point's current inversion is, and only checks whether that
            // command would validate; the command is never run.
            IComand cmd = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetPointInversionComand((IElementPoint)point, true);
            return ComandResult.ResultEnum.Ok == cmd.Validate().Result;
        }

        public bool CanNegateOutPoint()
        {
            IOutPoint point = _gate.GetOutPoint("Out");
            // Same probe as for the control input, applied to the output point.
            IComand cmd = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetPointInversionComand((IElementPoint)point, true);
            return ComandResult.ResultEnum.Ok == cmd.Validate().Result;
        }

        public ParameterDefs.GateFilterTypes GetFilterType()
        {
            return _filterType;
        }

        public string AdditionalFunction
        {
            get
            {
                // Turns the pending enum value into its localized display name.
                return ParameterDefs.GetLocalizedName(_additionalFunction);
            }
            set
            {
                // The comparison uses the mapped enum value, not the text, so the editor is marked
                // for commit only when the function itself differs.
                ParameterDefs.GateAdditionalFunction newValue = ParameterDefs.GetGateAdditionalFunctionFromLocalizedName(value);

                if (newValue != _additionalFunction)
                {
                    _additionalFunction = newValue;
                    SetToMustBeCommitted();
                }
            }
        }

        public void CommitChanges()
        {
            // When already committed this does nothing, so a second call with no edits in between
            // issues no commands.
            if (!_changesCommitted)
            {
                // IMPORTANT: Changes of element number might change the filter mode of the gate
                // => change of number has to be done first!!!

                if (_newNumber.Length > 0)
                {
                    ApplicationController.NumberParameterManager.SetNumber(_gate, _newNumber);
                }

                // Name

                if (_name != _gate.GetName())
                {
                    // The pending name is compared with the element's current name, so a name that
                    // is changed and then changed back issues no rename.
                    IComand renameComand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateRenameElementComand(_gate, _name);
                    renameComand.Validate();
                    renameComand.Do();
                }

                // Filter Type

                {
                    IParameter filterTypeParam = _gate.GetParameter(ParameterDefs.GateParameterNameFilterType());

                    // Compares as integers with the stored value. A stored value above the range
                    // was clamped to FilterTypeNoFilter at construction, so the first commit
                    // writes FilterTypeNoFilter back even if the filter type was never edited.
                    if ((int)_filterType != Convert.ToInt32(filterTypeParam.Value))
                    {
                        IComand filterTypeComand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(filterTypeParam, ((Int32)_filterType).ToString());
                        filterTypeComand.Validate();
                        filterTypeComand.Do();
                    }
                }

                // Additional Function

                IParameter functionParam = _gate.GetParameter(ParameterDefs.GateParameterNameAdditionalFunction);

                // The parameter is read again at this point, after the filter type step, and a
                // command is built only when the stored integer differs.
                if ((int)_additionalFunction != Convert.ToInt32(functionParam.Value))
                {
                    IComand functionComand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetParameterComand(functionParam, ((Int32)_additionalFunction).ToString());
                    functionComand.Validate();
                    functionComand.Do();
                }

                // Negation of controller in point

                {
                    IInPoint inPoint = _gate.GetInPoint("ControlIn");
                    // An inversion command is built only when the pending flag differs from the
                    // point's current Inverted value.
                    if (_controlInputNegated != ((IElementPoint)inPoint).Inverted)
                    {
                        IComand negationComand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetPointInversionComand((IElementPoint)inPoint, _controlInputNegated);
                        negationComand.Validate();
                        negationComand.Do();
                    }
                }

                // Negation of output

                {
                    IOutPoint outPoint = _gate.GetOutPoint("Out");
                    if (_outputNegated != ((IElementPoint)outPoint).Inverted)
                    {
                        IComand negationComand = LSGLLogicInterfaces.LogicRegistry.LogicComandFactory.CreateSetPointInversionComand((IElementPoint)outPoint, _outputNegated);
                        negationComand.Validate();
                        negationComand.Do();
                    }
                }

                // Set only after all steps have run, which opens the Gate getter until the next
                // setter reports a change.
                _changesCommitted = true;
            }
        }

        public void SetNumber(string number)
        {
            // The number is checked against the element here but written only by CommitChanges, in
            // its first step.
            ApplicationController.NumberParameterManager.ValidateNumber(_gate, number);
            // This resets the commit flag, so a number set after a commit is applied by the next
            // commit.
            _newNumber = number;
            SetToMustBeCommitted();
        }

        private void SetToMustBeCommitted()
        {
            _changesCommitted = false;
        }

        public IElement Gate
        {
            get
            {
                // Blocks access to the element while pending edits have not been written back.
                if (!_changesCommitted)
                {
                    throw new ChangesNotCommittedException();
                }
                return _gate;
            }
        }

        /// <summary>
        /// Looks up resources whose base name is this class's full name in the class's assembly;
        /// Description reads its "Description" entry from here.
        /// </summary>
        private static ResourceManager _resources = new ResourceManager(typeof(GateParameterEditorController));

    }
}
