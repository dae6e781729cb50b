/*
 * Manages the Number parameter of numbered element types: per-type maximums, uniqueness within a
 * layout, validation of typed-in numbers, undoable setting and automatic numbering of new
 * elements. Uniqueness spans equivalent types: timers share numbers with staircase lights, and
 * gates share them with bidirectional gates. CollectNumbersInUseFor gathers the number strings of
 * same or equivalent elements, leaving out one given element. NumberAlreadyInUse and
 * FindSmallestUnusedUniqueNumber build on that list. Numbers are compared as strings, so "01" and
 * "1" count as different. Through IPostCreationVisitor, each newly created numbered element gets
 * the smallest free number.
 */
using System;
using System.Xml;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using MelriVel;
using LSGLLogic;
using System.Collections;
using System.Collections.Specialized;
using System.Resources;
using LSGLLogicInternalInterfaces;
using LogicTimeValidators;


namespace ApplicationController
{
	/// <summary>
	/// provides basic domain logic for number parameters a.k.a.  Element numbers A*, L* and GN*
	/// </summary>
	public class NumberParameterManager : IPostCreationVisitor
	{
		/// <summary>
		/// max. number of logiclements in any project
		/// </summary>
		 
		public static long MaximumLogicalElements
		{
			// Upper bound returned by MaxNumberFor for gatter elements.
			get { return 50; }
		}

		/// <summary>
		/// max. number of gates in any project
		/// </summary>
		 
		public static long MaximumGates
		{	
			get { return 50; }
		}

		/// <summary>
		/// max. number of timers in any project
		/// </summary>
		 
		public static long MaximumTimers
		{
			get { return 30; }
		}

		/// <summary>
		/// max. number of Worksheets in any project
		/// </summary>
		 
		public static long MaximumWorksheets
		{
			get { return 200; }
		}

		/// <summary>
		/// Maps an element's type to its highest allowed number; bidirectional gates share the gate
		/// limit. Example: a timer or a staircase light yields 30. Types without a number throw
		/// ArgumentException.
		/// </summary>
		protected static long MaxNumberFor(IElement element)
		{
			TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);

			if (type == TemplateDefinitions.ElementTypes.ElementTypeGatter) 
			{
				return MaximumLogicalElements;
			}
			if (type == TemplateDefinitions.ElementTypes.ElementTypeGate)
			{
				return MaximumGates;
			}
			if (type == TemplateDefinitions.ElementTypes.ElementTypeTimer || type == TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight) 
			{
				return MaximumTimers;
			}
			if (type == TemplateDefinitions.ElementTypes.ElementTypeWorksheet) 
			{
				return MaximumWorksheets;
			}
			if (type == TemplateDefinitions.ElementTypes.ElementTypeValueComparer)
			{
				return LogicTimeValidators.ElementCountValidator.MAX_NUMBER_OF_COUNTCOMPARERS;
			}
			if (type == TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate)
			{
				return MaximumGates;
			}
			throw new ArgumentException("Element: " + element.TemplateId + " has no Number parameter", "element");

		}
		// number are unique for specific TemplateDefinitions.ElementType
		public static void SetNumber(IElement element, string newNumber)
		{
			if (!IsObjectWithNumber(element)) 
			{
				throw new ArgumentException("element has no number: " + element.ToString());
			}
			if (NumberAlreadyInUse(newNumber, element)) 
			{
				throw new ArgumentException(
					string.Format("number {0} is not unique for type {1}", newNumber, element.TemplateId.ToString() ));
			}
			IParameter parameter = element.GetParameter(ParameterDefinitions.AllElementsNumberParameterName);
			IComand undoable = new Undoable(parameter, newNumber);
			undoable.Validate();
			undoable.Do();
		}

		/// <summary>
		/// Sets a number parameter through IParameterInternal and remembers the previous value so
		/// Undo can restore it; it is built on the element's layout.
		/// </summary>
		private class Undoable : AllComands
		{
			IParameter _parameter;
			string _value;
			string _formerValue;

			public Undoable(IParameter parameter, string newValue)
				: base(parameter.Element.GetLayout())
			{
				_parameter =parameter;
				_value = newValue;
			}

			/// <summary>
			/// Without a registered validator the change is accepted. Otherwise an OK result maps
			/// to Ok, and any other result maps to Failed with the validator's description.
			/// </summary>
			protected override ComandResult SpecializedValidate()
			{
					if (LSGLLogicInterfaces.LSGLValidatorInterfaces.ValidatorRegistry.Validator == null) 
				{
					return new ComandResult(ComandResult.ResultEnum.Ok, null);
				}
				
				// validate for conflicts using the Validator
				LSGLLogicInterfaces.LSGLValidatorInterfaces.ValidationResult result1 = 
					((LSGLLogicInterfaces.LSGLValidatorInterfaces.IValidator)(LSGLLogicInterfaces.LSGLValidatorInterfaces.ValidatorRegistry.Validator)).CanSetParameterValue(_parameter, _value);
				switch (result1.Result)
				{
					case LSGLLogicInterfaces.LSGLValidatorInterfaces.ValidationResult.ResultEnum.OK:
						return new ComandResult(ComandResult.ResultEnum.Ok, null);
					case LSGLLogicInterfaces.LSGLValidatorInterfaces.ValidationResult.ResultEnum.ERROR:
						return new ComandResult(ComandResult.ResultEnum.Failed, result1.Description);
					default:
						return new ComandResult(ComandResult.ResultEnum.Failed, result1.Description);
				}
			}

			protected override object SpecializedDo()
			{
				// The former value is taken at execution time, so Redo captures the current value
				// again before overwriting.
				_formerValue = _parameter.Value;
				((IParameterInternal)_parameter).Value = _value;
				return null;
			}

			public override void Undo()
			{
				((IParameterInternal)_parameter).Value = _formerValue;
			}

			public override void Redo()
			{
				SpecializedDo();
			}

			/// <summary>
			/// Reports a clash when another set-parameter command or Undoable carries the same
			/// value string. It also clashes when an added element of the same or equivalent type
			/// would receive this value as its smallest free number. Example: this value is "3",
			/// and a timer is added to a layout whose timers use 1 and 2. That timer would get "3",
			/// so the method returns true.
			/// </summary>
			public override bool RedoConflictsWith(LSGLLogicInterfaces.LSGLUndoInterfaces.IUndoable other)
			{
				if (other is LSGLLogic.SetParameterComand && ((LSGLLogic.SetParameterComand)other).Value == _value)
				{
					return true;
				}
				if (other is Undoable && ((Undoable)other).Value == _value)
				{
					return true;
				}
				if (other is AddElementComand)
				{
					IElement addedElement = ((LSGLLogic.AddElementComand) other).Element;	
					if (addedElement != _parameter.Element)
					{
						TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId(_parameter.Element.TemplateId);
						TemplateDefinitions.ElementTypes addedType = TemplateDefinitions.GetElementTypeFromTemplateId(addedElement.TemplateId);
						if (IsOfTypeOrEquivalent(addedType, CollectCheckTypesIncludingEquivalentTypesFor(type)))
						{
							string addedNumber = FindSmallestUnusedUniqueNumber(addedElement.GetLayout(), addedType, addedElement);
							if (addedNumber == _value)
							{
								return true;
							}
						}
					}
				}
				return false;
			}

			public string Value
			{	
				get {return _value;}
			}
		}

		/// <summary>
		/// Accepts the same seven types that MaxNumberFor and Visit handle.
		/// </summary>
		public static bool IsObjectWithNumber(IElement element)
		{
			TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);

			if (type == TemplateDefinitions.ElementTypes.ElementTypeGatter || type == TemplateDefinitions.ElementTypes.ElementTypeTimer || type == TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight || type == TemplateDefinitions.ElementTypes.ElementTypeGate || type == TemplateDefinitions.ElementTypes.ElementTypeWorksheet || type == TemplateDefinitions.ElementTypes.ElementTypeValueComparer || type == TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Supplies the "txtNumberDes" and "txtNotUnique" message formats used by ValidateNumber.
		/// </summary>
		private static ResourceManager _resource = new ResourceManager(typeof(NumberParameterManager));

		public static string GetNumber(IElement element)
		{
			if (!IsObjectWithNumber(element))
			{
				throw new ArgumentException("element has no number: " + element.ToString());
			}
			IParameter parameter = element.GetParameter(ParameterDefinitions.AllElementsNumberParameterName);
			return parameter.Value;
		}

		/// <summary>
		/// Throws ValidationException for three cases: unparsable text, a number outside 1 to the
		/// type maximum, or a number already used by another element of the same or equivalent
		/// type. Null, format and overflow errors give the same range message as an out-of-range
		/// value. Example: for a gate, "0" or "51" yields the range message with 50. "7" yields the
		/// not-unique message when a bidirectional gate in the layout already has 7.
		/// </summary>
		public static void ValidateNumber(IElement element, string numberAsString)
		{
			long number = 0;
			try
			{
				number = XmlConvert.ToInt32(numberAsString);
			}
			catch (ArgumentNullException)
			{
				throw new ValidationException(string.Format(_resource.GetString("txtNumberDes"), MaxNumberFor(element)));
			}
			catch (FormatException)
			{
				throw new ValidationException(string.Format(_resource.GetString("txtNumberDes"), MaxNumberFor(element)));
			}
			catch (OverflowException)
			{
				throw new ValidationException(string.Format(_resource.GetString("txtNumberDes"), MaxNumberFor(element)));
			}


			if (number < 1 || number > MaxNumberFor(element))
			{
				throw new ValidationException(string.Format(_resource.GetString("txtNumberDes"), MaxNumberFor(element)));
			}
			// The original string is checked, not the parsed number, because numbers in use are
			// stored as strings.
			if (NumberAlreadyInUse(numberAsString, element))
			{
				throw new ValidationException(string.Format(_resource.GetString("txtNotUnique")));
			}
		}

		protected static string FindSmallestUnusedUniqueNumber(ILayout layout, TemplateDefinitions.ElementTypes type, IElement excludeFromCollectingIfNotNull)
		{
			System.Collections.Specialized.StringCollection inUseNumbers= CollectNumbersInUseFor(layout, type, excludeFromCollectingIfNotNull);
			return FindSmallestNumberNotIn(inUseNumbers);
		}

		/// <summary>
		/// Excludes the element itself, so keeping its current number never counts as a clash.
		/// </summary>
		protected static bool NumberAlreadyInUse(string number, IElement element)
		{
			TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
			if (CollectNumbersInUseFor(element.GetLayout(), type, element).Contains(number))
			{
				return true;
			}
			return false;
		}

		protected static StringCollection CollectNumbersInUseFor(ILayout layout, TemplateDefinitions.ElementTypes type, IElement excludeFromCollectingIfNotNull)
		{
			StringCollection inUseNumbers = new StringCollection();
			foreach (IElement element in layout.GetElements())
			{
				// Excludes by reference; elements whose number parameter is null add nothing.
				if (excludeFromCollectingIfNotNull == null || excludeFromCollectingIfNotNull != element)
				{
					TemplateDefinitions.ElementTypes currentType = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
					if (IsOfTypeOrEquivalent(currentType, CollectCheckTypesIncludingEquivalentTypesFor(type)))
					{
						IParameter param = element.GetParameter(ParameterDefinitions.AllElementsNumberParameterName);
						if (param != null)
						{
							inUseNumbers.Add(param.Value);
						}
					}
				}
			}
			return inUseNumbers;
		}

		protected static bool IsOfTypeOrEquivalent(TemplateDefinitions.ElementTypes type, ArrayList listOfTypes)
		{
			foreach (TemplateDefinitions.ElementTypes currentType in listOfTypes)
			{
				if (currentType == type)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the type itself, plus its partner for the symmetric pairs timer/staircase light
		/// and gate/bidirectional gate; other types stay alone.
		/// </summary>
		protected static ArrayList CollectCheckTypesIncludingEquivalentTypesFor(TemplateDefinitions.ElementTypes type)
		{
			ArrayList checkTypes = new ArrayList();
			checkTypes.Add(type);
			switch(type)
			{
				case TemplateDefinitions.ElementTypes.ElementTypeTimer:
					checkTypes.Add(TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight);
					break;
				case TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight:
					checkTypes.Add(TemplateDefinitions.ElementTypes.ElementTypeTimer);
					break;
				case TemplateDefinitions.ElementTypes.ElementTypeGate:
					checkTypes.Add(TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate);
					break;
				case TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
					checkTypes.Add(TemplateDefinitions.ElementTypes.ElementTypeGate);
					break;
			}

			return checkTypes;
		}

		/// <summary>
		/// Tries 1, 2, 3 and so on in XmlConvert format and returns the first missing one, ignoring
		/// any per-type maximum. Example: {"1","2","4"} gives "3", and an empty collection gives
		/// "1".
		/// </summary>
		protected static string FindSmallestNumberNotIn(StringCollection numbers)
		{
			for(int i = 1; i < Int32.MaxValue; i++)
			{
				if (! numbers.Contains(System.Xml.XmlConvert.ToString(i)))
				{
					return XmlConvert.ToString(i);
				}
			}
			throw new ArgumentException("the numbers collection contains all defined positiv Int32 values");
		}

		#region IPostCreationVisitor Members

		/// <summary>
		/// Links have no number parameter, so nothing is assigned.
		/// </summary>
		void IPostCreationVisitor.Visit(ILink newLink)
		{
			// forget this post creation: links don't have Number parameters 
		}

		/// <summary>
		/// Assigns the smallest free number directly through IParameterInternal, with no command,
		/// so the assignment adds no undo step. Example: if timers 1 and 2 and staircase light 3
		/// exist, a new timer gets "4".
		/// </summary>
		void IPostCreationVisitor.Visit(IElement newElement)
		{
			// establish V2 Number parameter for all elements that have one
			TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId(newElement.TemplateId);
		    switch(type)
		    {
		        case TemplateDefinitions.ElementTypes.ElementTypeGatter:
				case TemplateDefinitions.ElementTypes.ElementTypeTimer:
				case TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight:
				case TemplateDefinitions.ElementTypes.ElementTypeGate:
				case TemplateDefinitions.ElementTypes.ElementTypeWorksheet:
				case TemplateDefinitions.ElementTypes.ElementTypeValueComparer:
				case TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
					IParameter parameter = newElement.GetParameter(ParameterDefinitions.AllElementsNumberParameterName);
					string smallestNumber = FindSmallestUnusedUniqueNumber(newElement.GetLayout(),  type, newElement);
					((IParameterInternal)parameter).Value = smallestNumber;
					break;
			}
		}

		#endregion
	}
}
