/*
 * Buffers edits of a staircase light element until CommitChanges writes them. The constructor
 * copies the name and the autoreset seconds. Setters change only the buffer and mark it
 * uncommitted. Committing sets the number through NumberParameterManager, then renames, then sets
 * autoreset, and the autoreset step runs only when its value changed. StaircaseLight throws until
 * a commit has happened, and the flag starts false, so it also throws before the first commit.
 */
using System;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using MelriVel;
using System.Resources;

namespace ApplicationController
{
	/// <summary>
	/// intermediary between View and Model
	/// </summary>
	public class StaircaseLightParameterEditorController
	{
		bool _changesCommitted;
		string _name;
		int _autoreset;
		/// <summary>
		/// An empty string means that no number change is pending.
		/// </summary>
		string _newNumber = "";
		/// <summary>
		/// Filled by CanSetName with the failed validation's description, and cleared when
		/// validation succeeds.
		/// </summary>
		string _errorMessageForNameCannotBeSet;

		private static ResourceManager _resources = new ResourceManager(typeof(StaircaseLightParameterEditorController));

		IElement _staircase;

		public StaircaseLightParameterEditorController(IElement staircase)
		{
			_staircase = staircase;
			InitializeFromElement(staircase);			
		}

		private void InitializeFromElement(IElement staircase)
		{
			_name = staircase.GetName();
			// Autoreset is held in seconds, as GetAutoReset's divisions by 3600 and 60 show.
			_autoreset = Convert.ToInt32(staircase.GetParameter(ParameterDefinitions.StaircaseParameterNameAutoreset()).Value);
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

		public static string Description
		{
			get 
			{ 
				return _resources.GetString("Description");
			}
		}

		/// <summary>
		/// ValidateNumber throws before anything is stored, so an invalid number leaves the buffer
		/// unchanged.
		/// </summary>
		public void SetNumber(string number)
		{
			NumberParameterManager.ValidateNumber(_staircase, number);
			SetToMustBeCommitted();
			_newNumber = number;
		}

		/// <summary>
		/// Only validates the rename command and never executes it.
		/// </summary>
		public bool CanSetName(string name) 
		{
			IComand command = LogicRegistry.LogicComandFactory.CreateRenameElementComand(_staircase, name);
			ComandResult result = command.Validate();
			if (result.Result == ComandResult.ResultEnum.Ok)
			{
				_errorMessageForNameCannotBeSet = null;
				return true;
			}
			_errorMessageForNameCannotBeSet = result.Description;
			return false;
		}

		public string Number
		{
			get
			{
				return _staircase.GetParameter(ParameterDefinitions.AllElementsNumberParameterName).Value;
			}
		}

		/// <summary>
		/// Example: 3725 seconds gives 3725/3600 = 1 hour, (3725-3600)/60 = 2 minutes and 3725%60 =
		/// 5 seconds.
		/// </summary>
		public void GetAutoReset(ref int hours, ref int minutes, ref int seconds)
		{
			hours =  _autoreset / 3600;		// seconds per hour
			minutes = (_autoreset - hours * 3600) / 60;
			seconds = _autoreset % 60;
		}

		public void SetAutoReset(int hours, int minutes, int seconds)
		{
			if (! CanSetAutoResetToThis(hours, minutes, seconds))
			{
				throw new ArgumentOutOfRangeException("AutoReset", hours * 3600 + minutes * 60 + seconds, string.Format("value must be in range 0 to {0}", UInt16.MaxValue));
			}
			SetToMustBeCommitted();
			_autoreset = hours * 3600 + minutes * 60 + seconds;
		} 
		
		/// <summary>
		/// Only the total counts, so it must fall within 0 to 65535. The maximum delay 18:12:15
		/// equals 64800+720+15 = 65535.
		/// </summary>
		public bool CanSetAutoResetToThis(int hours, int minutes, int seconds)
		{
			int autoreset = hours * 3600 + minutes * 60 + seconds;
			if (autoreset >= 0  && autoreset <= UInt16.MaxValue)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// all changes done via accessors, setters will be committed to the Model.
		/// Sets changesCommitted = true
		/// </summary>
		public void CommitChanges()
		{
			// A second call without new edits does nothing.
			if (! _changesCommitted)
			{
				if (_newNumber.Length > 0)
				{
					NumberParameterManager.SetNumber(_staircase, _newNumber);
				}
				if (_name != _staircase.GetName())
				{
					IComand command = LogicRegistry.LogicComandFactory.CreateRenameElementComand(_staircase, _name);
					command.Validate();
					command.Do();
				}
				IParameter autoreset = _staircase.GetParameter(ParameterDefinitions.StaircaseParameterNameAutoreset());
				if (_autoreset != Convert.ToInt32(autoreset.Value))	// don't trigger undo if not changed
				{
					IComand command = LogicRegistry.LogicComandFactory.CreateSetParameterComand(autoreset, _autoreset.ToString());
					command.Validate();
					command.Do();
				}
				_changesCommitted = true;
			}
		}

		public string GetDelayOutOfRangeMessageBoxText()
		{
			string inText = _resources.GetString("DelayOutOfRangeWarningText");
			// "d2" pads each part to two digits, giving "18", "12" and "15".
			return String.Format(inText, GetMaximumAllowedHoursForDelay().ToString("d2"), GetMaximumAllowedMinutesForDelay().ToString("d2"), GetMaximumAllowedSecondsForDelay().ToString("d2"));
		}

		public string GetDelayOutOfRangeMessageBoxCaption()
		{
			return _resources.GetString("DelayOutOfRangeWarningCaption");
		}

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

		private void SetToMustBeCommitted()
		{
			_changesCommitted = false;
		}

		public string MessageTextNameCannotBeSet
		{
			get { return _errorMessageForNameCannotBeSet;}
		}

		/// <summary>
		/// may be used by Viewmodel to pass on the model to import. MUST NOT transfer authority over the model
		/// </summary>
		public IElement StaircaseLight
		{
			get 
			{
				if (! _changesCommitted)
				{
					throw new ChangesNotCommittedException();
				}
				return _staircase;
			}
		}
	}
}
