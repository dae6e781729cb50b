/*
 * Edits a timer element through a working copy of its name, number, delay-on, delay-off and
 * pulse-duration times, filter type and output inversion, taken from the element at construction.
 * Setters change only this copy and clear the committed flag. CommitChanges then writes back each
 * value that differs from the element, using commands from LogicRegistry.LogicComandFactory and
 * NumberParameterManager. Validation helpers and the static AdjustMaxValues let a form keep
 * hour/minute/second inputs within the range of an unsigned 16-bit count of seconds. The Timer
 * property only hands the element back once the working copy has been committed.
 */
using System;
using LSGLLogicInterfaces;
using System.Windows.Forms;
using LogicTimeDefinitions;
using ApplicationController;
using System.Resources;

namespace VallaVel
{
    /// <summary>
    /// Controller that is used for Editing 
    /// </summary>
    public class TimerParameterEditorController
    {
        #region Attributes
        /// <summary>
        /// Name of the timer
        /// </summary>
        string _name;
        /// <summary>
        /// Delays and pulse duration are held as total seconds, the same unit stored in the
        /// element's parameters and written back by CommitChanges.
        /// </summary>
        int _delayOn;
        int _delayOff;
        int _pulseDuration;
        /// <summary>
        /// An empty string means no number change is pending, so CommitChanges leaves the number
        /// alone.
        /// </summary>
        string _newNumber = "";
        /// <summary>
        /// Replaced by the element's filter type in InitializeFromElement during construction.
        /// </summary>
        ParameterDefinitions.FilterTypes _filterType = (ParameterDefinitions.FilterTypes)255;
        bool _outputNegated;
        IElement _timer;
        /// <summary>
        /// Starts false, so the Timer property throws until CommitChanges has run, even if nothing
        /// was edited.
        /// </summary>
        bool _changesCommitted;
        /// <summary>
        /// Holds the description from the last failed CanSetName check, or null after a successful
        /// one.
        /// </summary>
        string _errorMessageForNameCannotBeSet;
        /// <summary>
        /// Static, so every instance and the static Description property share one resource lookup.
        /// </summary>
        static ResourceManager _resources = new ResourceManager(typeof(TimerParameterEditorController));
        #endregion

        #region Constructor
        /// <summary>
        /// The working copy is filled at once, so later edits leave the element untouched until
        /// CommitChanges.
        /// </summary>
        public TimerParameterEditorController(IElement timer)
        {
            _timer = timer;
            InitializeFromElement(timer);
        }
        /// <summary>
        /// Initialize all attributes from the element object
        /// </summary>
        /// <param name="timer">The element object</param>
        private void InitializeFromElement(IElement timer)
        {
            _name = timer.GetName();
            // Parameter values come back as strings and are parsed to whole seconds here.
            _delayOff = Convert.ToInt32(timer.GetParameter(ParameterDefinitions.TimerParameterNameDelayOff()).Value);
            _delayOn = Convert.ToInt32(timer.GetParameter(ParameterDefinitions.TimerParameterNameDelayOn()).Value);
            _pulseDuration = Convert.ToInt32(timer.GetParameter(ParameterDefinitions.TimerParameterNamePulseDuration).Value);
            _filterType = (ParameterDefinitions.FilterTypes)Convert.ToInt32( timer.GetParameter(ParameterDefinitions.TimerParameterNameFilterType()).Value);
            // The inversion flag of the output point is read through IElementPoint, since
            // IOutPoint alone does not expose it.
            _outputNegated = ((IElementPoint)timer.GetOutPoint("Out")).Inverted;
        }
        #endregion

        #region PublicMethods
        public string Number
        {
            get
            {
                // Reads the element itself, so a number passed to SetNumber does not show here
                // until CommitChanges has written it.
                return _timer.GetParameter(ParameterDefinitions.AllElementsNumberParameterName).Value;
            }
        }
        public void GetDelayOnValues(ref int hours, ref int minutes, ref int seconds)
        {
            TimeFromTotalSeconds(_delayOn, ref hours, ref minutes, ref seconds);
        }
        public void GetDelayOffValues(ref int hours, ref int minutes, ref int seconds)
        {
            TimeFromTotalSeconds(_delayOff, ref hours, ref minutes, ref seconds);
        }
        public void GetPulseDurationValues(ref int hours, ref int minutes, ref int seconds)
        {
            TimeFromTotalSeconds(_pulseDuration, ref hours, ref minutes, ref seconds);
        }
        /// <summary>
        /// Splits seconds into clock parts, for example 3725 gives hours 1, minutes (3725-3600)/60
        /// = 2 and seconds 3725 % 60 = 5.
        /// </summary>
        protected void TimeFromTotalSeconds(int totalSeconds, ref int hours,ref int minutes, ref int seconds)
        {
            hours = totalSeconds / 3600;
            minutes = (totalSeconds-hours*3600) /60;
            seconds = totalSeconds % 60;
        }
        /// <summary>
        /// Sets whether the output is negated
        /// </summary>
        public void NegateOutput(bool negated)
        {
            // The committed flag is cleared only when the value really changes, so setting the
            // same value again does not force a new commit.
            if (_outputNegated != negated)
            {
                SetToMustBeCommitted();
                _outputNegated = negated;
            }
        }
        public bool CanNegateOutPoint()
        {
            IOutPoint outPoint = _timer.GetOutPoint(TemplateDefinitions.TimerOutPointName);
            // The command is only validated, never run, to learn whether inverting the output
            // would be accepted.
            IComand negateOutPointCommand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand((IElementPoint)outPoint, true);
            return (negateOutPointCommand.Validate().Result == ComandResult.ResultEnum.Ok);
        }
        public void SetFilterType(ParameterDefinitions.FilterTypes newType)
        {
            if (newType != _filterType)
            {
                SetToMustBeCommitted();
                _filterType = newType;
            }
        }
        public ParameterDefinitions.FilterTypes GetFilterType()
        {
            return _filterType;
        }

        #region Validation
        /// <summary>
        /// Returns true if output is negated
        /// </summary>
        public bool IsOutputNegated()
        {
            return _outputNegated;
        }        
        public string GetDelayOutOfRangeMessageBoxText()
        {
            string delayOutOfRange = _resources.GetString("DelayOutOfRangeWarningText");
            // Each limit is padded to two digits with "d2", for example 18, 12 and 15 become "18",
            // "12" and "15" in the resource text.
            return String.Format(delayOutOfRange, GetMaximumAllowedHoursForDelay().ToString("d2"), GetMaximumAllowedMinutesForDelay().ToString("d2"), GetMaximumAllowedSecondsForDelay().ToString("d2"));
        }
        public static string Description
        {
            get
            {
                return _resources.GetString("Description");
            }
        }
        public string GetDelayOutOfRangeMessageBoxCaption()
        {
            return _resources.GetString("DelayOutOfRangeWarningCaption");
        }

        /// <summary>
        /// Together the three limits give 18*3600 + 12*60 + 15 = 65535 seconds, which is
        /// UInt16.MaxValue, the upper bound used by DelayInsideValidRange.
        /// </summary>
        public int GetMaximumAllowedHoursForDelay()
        {
            return 18;
        }
        public int GetMaximumAllowedMinutesForDelay()
        {
            return 12;
        }
        public int GetMaximumAllowedSecondsForDelay()
        {
            return 15;
        }
        /// <summary>
        /// Delay-on, delay-off and pulse duration all share the same total-seconds range check.
        /// </summary>
        public bool CanSetDelayOnToThis(int hours, int minutes, int seconds)
        {
            return DelayInsideValidRange(hours, minutes, seconds);
        }
        public bool CanSetDelayOffToThis(int hours, int minutes, int seconds)
        {
            return DelayInsideValidRange(hours, minutes, seconds);
        }
        public bool CanSetPulseDurationToThis(int hours, int minutes, int seconds)
        {
            return DelayInsideValidRange(hours, minutes, seconds);
        }
        public bool CanSetName(string name)
        {
            // The rename command is only validated here; CommitChanges builds and runs a new one.
            IComand renameComand = LogicRegistry.LogicComandFactory.CreateRenameElementComand(_timer, name);
            ComandResult result = renameComand.Validate();
            if (result.Result == ComandResult.ResultEnum.Ok)
            {
                _errorMessageForNameCannotBeSet = null;
                return true;
            }
            else
            {
                // Callers read this text through MessageTextNameCannotBeSet after a false result,
                // so CanSetName must be called first.
                _errorMessageForNameCannotBeSet = result.Description;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Static so a form can call it on its own NumericUpDown controls whenever a value changes,
        /// without a controller instance.
        /// </summary>
        public static void AdjustMaxValues(NumericUpDown hours, NumericUpDown minutes, NumericUpDown seconds)
        {
            // At 18 hours only up to 12 minutes and then 15 seconds remain before 65535 seconds is
            // reached.
            if ((int)hours.Value >= 18)
            {
                //If hours maximun then Max delay is 18h12min15s
                minutes.Maximum = 12;
                
                // Lowering a NumericUpDown Maximum also lowers a larger Value, so minutes above 12
                // have become 12 by this check and seconds are capped too.
                if ((int)minutes.Value >= 12)
                {
                    seconds.Maximum = 15;
                }
                else
                {
                    seconds.Maximum = 59;
                }
            }
            else
            {
                // Below 18 hours every minute and second value keeps the total under 65535
                // seconds.
                minutes.Maximum = 59;
                seconds.Maximum = 59;
            }
        }
        public void SetDelayOnValue(int hours, int minutes, int seconds)
        {
            if (!CanSetDelayOnToThis(hours, minutes, seconds))
            {
                // The exception carries the computed total seconds, for example 19h gives 68400,
                // which exceeds 65535.
                throw new ArgumentOutOfRangeException("DelayOn", hours * 3600 + minutes * 60 + seconds, "value must be in range 0 to " + UInt16.MaxValue);
            }
            // Unlike the other setters, the delay setters clear the committed flag even when the
            // value stays the same.
            SetToMustBeCommitted();
            _delayOn = hours * 3600 + minutes * 60 + seconds;
        }
        public void SetPulseDurationValue(int hours, int minutes, int seconds)
        {
            if (!CanSetDelayOnToThis(hours, minutes, seconds))
            {
                throw new ArgumentOutOfRangeException("PulseDuration",hours * 3600 + minutes * 60 + seconds, "value must be in range 0 to " + UInt16.MaxValue);
            }
            SetToMustBeCommitted();
            _pulseDuration = hours * 3600 + minutes * 60 + seconds;
        }
        public void SetDelayOffValue(int hours, int minutes, int seconds)
        {
            if (!CanSetDelayOnToThis(hours, minutes, seconds))
            {
                throw new ArgumentOutOfRangeException("DelayOff", hours * 3600 + minutes * 60 + seconds, "value must be in range 0 to " + UInt16.MaxValue);
            }
            SetToMustBeCommitted();
            _delayOff = hours * 3600 + minutes * 60 + seconds;
        }        
        public string GetName()
        {
            return _name;
        }

        public void SetName(string newName)
        {
            if (_name != newName)
            {
                SetToMustBeCommitted();
                _name = newName;
            }
        }
        /// <summary>
        /// Write back all changes and generate
        /// </summary>
        public void CommitChanges()
        {
            // Once committed, further calls do nothing until a setter clears the flag again.
            if (!_changesCommitted)
            {
                // The number is written first, directly through NumberParameterManager rather than
                // through a command.
                if (_newNumber.Length > 0)
                {
                    ApplicationController.NumberParameterManager.SetNumber(_timer, _newNumber);
                }
                IComand renameComand;
                // The rename runs only when the edited name differs from the element's current
                // name.
                if (_name != _timer.GetName())
                {
                    renameComand = LogicRegistry.LogicComandFactory.CreateRenameElementComand(_timer, _name);
                    renameComand.Validate();
                    renameComand.Do();
                }
                IParameter parameter = _timer.GetParameter(ParameterDefinitions.TimerParameterNameDelayOff());
                IComand setParameterComand;
                // Each parameter is compared with the element's current value, so a command is
                // made only for values that really changed.
                if (_delayOff != Convert.ToInt32(parameter.Value))
                {
                    setParameterComand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(parameter, _delayOff.ToString());
                    setParameterComand.Validate();
                    setParameterComand.Do();
                }
                parameter = _timer.GetParameter(ParameterDefinitions.TimerParameterNameDelayOn());
                if (_delayOn != Convert.ToInt32(parameter.Value))
                {
                    setParameterComand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(parameter, _delayOn.ToString());
                    setParameterComand.Validate();
                    setParameterComand.Do();
                }
                parameter = _timer.GetParameter(ParameterDefinitions.TimerParameterNamePulseDuration);
                if (_pulseDuration != Convert.ToInt32(parameter.Value))
                {
                    setParameterComand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(parameter, _pulseDuration.ToString());
                    setParameterComand.Validate();
                    setParameterComand.Do();
                }
                parameter = _timer.GetParameter(ParameterDefinitions.TimerParameterNameFilterType());
                if ((int)_filterType != Convert.ToInt32(parameter.Value))
                {
                    setParameterComand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(parameter, ((int)_filterType).ToString());
                    setParameterComand.Validate();
                    setParameterComand.Do();
                }
                // The inversion is compared with the output point's current state and a command is
                // issued only when they differ.
                IOutPoint outPoint = _timer.GetOutPoint("Out");
                if (_outputNegated != ((IElementPoint)outPoint).Inverted)
                {
                    IComand setPointInversionComand = LogicRegistry.LogicComandFactory.CreateSetPointInversionComand((IElementPoint)outPoint, _outputNegated);
                    setPointInversionComand.Validate();
                    setPointInversionComand.Do();
                }
                // Marking the copy committed lets the Timer property return the element.
                _changesCommitted = true;
            }
        }
        #endregion

        #region PrivateMethods
        /// <summary>
        /// Return true if the hours, minutes and seconds are converted to insede valid ranges 
        /// </summary>
        private bool DelayInsideValidRange(int hours, int minutes, int seconds)
        {
            // For example 18h 12m 15s gives 64800 + 720 + 15 = 65535, the largest accepted total,
            // while one second more is rejected.
            int totalSeconds = hours * 3600 + minutes * 60 + seconds;
            if (totalSeconds >= 0 && totalSeconds <= UInt16.MaxValue)
            {
                return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Marks the changes as not yet committed
        /// </summary>
        private void SetToMustBeCommitted()
        {
            // Called by every setter, so any edit requires another CommitChanges before Timer can
            // be read.
            _changesCommitted = false;
        }
        


        public void SetNumber(string number)
        {
            // The number is checked by NumberParameterManager before it is stored for the commit.
            ApplicationController.NumberParameterManager.ValidateNumber(_timer, number);
            SetToMustBeCommitted();
            _newNumber = number;
        }
        public string MessageTextNameCannotBeSet
        {
            get
            {
                return _errorMessageForNameCannotBeSet;
            }
        }

        public IElement Timer
        {
            get
            {
                // This guard ensures callers only get the element after the working copy has been
                // written back.
                if (!_changesCommitted)
                {
                    throw new ApplicationController.ChangesNotCommittedException();
                }
                return _timer;
            }
        }
    }
}
