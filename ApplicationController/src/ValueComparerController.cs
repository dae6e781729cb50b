/*
 * Holds the editable settings of a value-comparer logic element: an operator, a communication
 * object type and subtype, and an offset. The constructor reads them from the element's
 * parameters, the dialog properties change them in memory, and SpecializedCommit writes all four
 * back as set-parameter commands. Static helpers configure and read the WinForms controls for the
 * offset. For the EIS5 subtype these are a float up-down and an exponent combo box whose first
 * item is "auto"; for other subtypes a single numeric up-down bounded by the type's range is used.
 * A shared ResourceManager supplies the localized texts. Offset is adapted to the current
 * ObjectType only when it is assigned, so the type should be settled before the offset.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Resources;
using System.Xml;

using System.Windows.Forms;

using ApplicationController;
using LogicTimeDefinitions;
using MelriVel;
using LSGLLogicInterfaces;
using LSGLLogic;

namespace ApplicationController
{
	public class ValueComparerController : ApplicationController.StandardController
	{
        /// <summary>
        /// The edited element, read in the constructor, written in SpecializedCommit and checked
        /// for links by TypeIsFrozen.
        /// </summary>
        private IElement _element;
        /// <summary>
        /// Working copies of the settings; they reach the element only when SpecializedCommit runs.
        /// </summary>
        private ParameterDefinitions.ValueComparerOperator _operator;
        private ObjectType _type;
        private FloatableValue _offset;

		public ValueComparerController(IElement element) : base(element)
        {
            _element = element;

            // Enum parameters are stored as integer text, parsed with Convert.ToInt32 and cast;
            // the cast does not check that the number is a defined member.
            _operator = (ParameterDefinitions.ValueComparerOperator) Convert.ToInt32(_element.GetParameter(ParameterDefinitions.ValueComparerOperatorParameterName).Value);
            
            MelriVel.CommunicationObjectController.Type type = (MelriVel.CommunicationObjectController.Type) Convert.ToInt32(_element.GetParameter(ParameterDefinitions.ValueComparerTypeParameterName).Value);
            MelriVel.CommunicationObjectController.Subtype subtype = (MelriVel.CommunicationObjectController.Subtype) Convert.ToInt32(_element.GetParameter(ParameterDefinitions.ValueComparerSubtypeParameterName).Value);
            _type = new ObjectType(type, subtype);

            // Must come after _type is assigned, because the Offset setter adapts the value
            // through ObjectType.
            Offset = FloatableValue.FromString(_element.GetParameter(ParameterDefinitions.ValueComparerOffsetParameterName).Value);
        }

        #region Methods for UI

        /// <summary>
        /// For EIS5 the exponent comes from the selected combo item. Only an exponent within the
        /// EIS5 range gives a float with that fixed exponent. Any other exponent, or a selection
        /// that cannot be read, falls back to CreateFloatBestMatching. Other subtypes take the
        /// plain numeric control value.
        /// </summary>
        public static FloatableValue GetValueFromControls(NumericUpDown numericValue, NumericUpDown floatValue, ComboBox floatExponent, ObjectType type)
        {
            if (type.Subtype == MelriVel.CommunicationObjectController.Subtype.EIS5)
            {
                int exponent = 0;

                bool autoIsSelected = true;
                // A null selection or an item of another class throws here, and autoIsSelected
                // stays true.
                try		
                {
                    exponent = ((ExponentComboBoxItem)floatExponent.SelectedItem).Exponent;

                    if (exponent <= ObjectType.EIS5Ranges.MaxExponent
                        && exponent >= ObjectType.EIS5Ranges.MinExponent)
                    {
                        autoIsSelected = false;
                    }
                }
                catch (Exception)
                {
                }

                if (autoIsSelected)
                {
                    return FloatableValue.CreateFloatBestMatching(floatValue.Value);
                }

                return(FloatableValue.CreateFloatForFixedExponent(floatValue.Value, exponent));
            }
            else
            {
                return FloatableValue.Create(numericValue.Value);
            }
        }

        /// <summary>
        /// The localized message gets the type's Minimum as argument 0 and Maximum as argument 1.
        /// </summary>
        public static string GetMessageForOffsetOutOfRange(ObjectType type)
        {
            return string.Format(_resource.GetString("messageOffsetOutOfRange"), type.Minimum, type.Maximum);
        }

        /// <summary>
        /// Detects the auto entry by comparing the displayed text with the localized auto text, not
        /// by exponent.
        /// </summary>
        private static bool IsFloatTypeAutoFromComboBox(ComboBox floatExponent)
        {
            return floatExponent.Text == _resource.GetString("foatTypeAuto");
        }

        /// <summary>
        /// The auto entry is recognised by its text, so it is valid whatever exponent it carries.
        /// Other items are valid only if the exponent lies within the inclusive EIS5 range. A null
        /// item throws.
        /// </summary>
        public static bool IsValidExponent(ExponentComboBoxItem comboBoxItem)
        {
            if (comboBoxItem.ToString() == _resource.GetString("foatTypeAuto"))
                return true;

            int exponent = comboBoxItem.Exponent;

            if (exponent <= ObjectType.EIS5Ranges.MaxExponent
                && exponent >= ObjectType.EIS5Ranges.MinExponent)
            {
                return true;
            }
            else 
            {
                return false;
            }
        }

        /// <summary>
        /// Fills only an empty list, so calling it again keeps the user's current selection. Index
        /// 0 is always the auto item with exponent -1, which SelectAuto relies on. It is followed
        /// by one item per exponent from MinExponent to MaxExponent inclusive, giving MaxExponent -
        /// MinExponent + 2 items.
        /// </summary>
        private static void EnsureDropDownListFilled(ComboBox floatExponent)
        {
            if (floatExponent.Items.Count == 0)
            {
                floatExponent.Items.Add(new ExponentComboBoxItem(-1, _resource.GetString("foatTypeAuto")));

                for (int i = ObjectType.EIS5Ranges.MinExponent; i <= ObjectType.EIS5Ranges.MaxExponent; i++)
                {
                    string text = i.ToString();
                    // Exponent 3 gets an extra localized label after its number.
                    if (i == 3) // Special cases
                    {
                        text += string.Format(" {0}", _resource.GetString("floatTypeTemperatur"));
                    }
                    floatExponent.Items.Add(new ExponentComboBoxItem(i, text));
                }

                // Always true after the auto item is added, so auto is the initial selection.
                if (floatExponent.Items.Count > 0)
                {
                    floatExponent.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Selects the first item whose exponent equals the value's. If none matches, the previous
        /// selection stays.
        /// </summary>
        public static void SelectExponent(ComboBox floatExponent, FloatableValue value)
        {
            foreach (ExponentComboBoxItem item in floatExponent.Items)
            {
                if (item.Exponent == value.Exponent)
                {
                    floatExponent.SelectedItem = item;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Shows auto (index 0) when the value is not a float, or when CreateFloatBestMatching
        /// would pick the same exponent for the same number, because auto then reproduces the
        /// value. Otherwise the stored exponent is selected explicitly. An empty list is left
        /// untouched.
        /// </summary>
        public static void SelectAuto(ComboBox floatExponent, FloatableValue value)
        {
            if (floatExponent.Items.Count > 0)
            {
                bool hit = true;
                if (value.IsFloat)
                {
                    if (FloatableValue.CreateFloatBestMatching(value.Value).Exponent != value.Exponent)
                    {
                        // Display type auto was choose even if unneccesarry
                        hit = false;
                    }
                }

                if (hit)
                {
                    floatExponent.SelectedIndex = 0;
                }
                else
                {
                    SelectExponent(floatExponent, value);
                }
            }
        }

        /// <summary>
        /// Switches between the EIS5 layout and the plain numeric layout for the given type; any
        /// control passed as null is skipped. Hidden up-downs are reset to 0. Values are rounded to
        /// the type's decimal places of precision before they are assigned. In the EIS5 branch the
        /// float bounds come from FloatableValue.MinFloat and MaxFloat, not from the type.
        /// </summary>
        public static void AdjustControls(NumericUpDown numericValue, NumericUpDown floatValue, ComboBox floatExponent, Label floatLabel, ObjectType type, FloatableValue value)
        {
            if (type.Subtype == MelriVel.CommunicationObjectController.Subtype.EIS5)
            {
                if (numericValue != null)
                {
                    numericValue.Visible = false;
                    numericValue.Value = 0;
                }
                if (floatValue != null)
                {
                    floatValue.Minimum = FloatableValue.MinFloat;
                    floatValue.Maximum = FloatableValue.MaxFloat;
                    floatValue.Increment = type.Precision;
                    floatValue.DecimalPlaces = type.DecimalPlacesOfPrecision;
                    floatValue.Value = Math.Round(value.Value, type.DecimalPlacesOfPrecision);
                    floatValue.Visible = true;
                }
                if (floatLabel != null)
                {
                    floatLabel.Visible = true;
                }
                if (floatExponent != null)
                {
                    EnsureDropDownListFilled(floatExponent);
                    floatExponent.Visible = true;
                    // Without a float up-down the combo box prefers auto where it matches; with
                    // one, the value's exact exponent is shown.
                    if (floatValue == null)
                    {
                        SelectAuto(floatExponent, value);
                    }
                    else
                    {
                        SelectExponent(floatExponent, value);
                    }
                }
            }
            else
            {
                if (numericValue != null)
                {
                    // Minimum and Maximum are set before Value, so the value is checked against
                    // the new type's range. A value outside that range makes NumericUpDown throw
                    // ArgumentOutOfRangeException.
                    numericValue.Minimum = type.Minimum;
                    numericValue.Maximum = type.Maximum;
                    numericValue.Increment = type.Precision;
                    numericValue.DecimalPlaces = type.DecimalPlacesOfPrecision;
                    
                    numericValue.Value = Math.Round(value.Value, type.DecimalPlacesOfPrecision);
                    numericValue.Visible = true;
                    // A type whose IsNone is true leaves the value visible but not editable.
                    numericValue.Enabled = !type.IsNone;
                }
                if (floatValue != null)
                {
                    floatValue.Visible = false;
                    floatValue.Value = 0;
                }
                if (floatLabel != null)
                {
                    floatLabel.Visible = false;
                }
                if (floatExponent != null)
                {
                    floatExponent.Visible = false;
                    // The list is emptied so that a later switch back to EIS5 refills it, because
                    // EnsureDropDownListFilled only fills an empty list.
                    floatExponent.Items.Clear();
                    floatExponent.Text = "";
                }
            }
        }
        #endregion

        #region Access methods for the settings dialog

        public static string Description
        {
            get
            {
                return _resource.GetString("description");
            }
        }

        public ObjectType ObjectType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// The getter gives the representational name of the type. Setting it replaces _type with
        /// the new type and that type's default subtype. The old subtype is dropped, and the offset
        /// is not re-adapted.
        /// </summary>
        public string Type
        {
            get
            {
                return CommunicationObjectController.MakeRepresentationalName(_type.Type);
            }
            set
            {
                if(!CommunicationObjectController.IsValidType(value))
                    throw new ArgumentException("is not a valid type: "+value);
                
                _type = new ObjectType(
                    CommunicationObjectController.GetTypeFromRepresentationalName(value),
                    ExternalElementBaseController.GetDefaultFor(CommunicationObjectController.GetTypeFromRepresentationalName(value)));
            }
        }
		
        /// <summary>
        /// The new subtype is checked against the current type, so Type has to be set first when
        /// both change.
        /// </summary>
        public string Subtype
        {
            get
            {
                return CommunicationObjectController.MakeRepresentationalName(_type.Subtype);
            }
            set
            {
                if(!CommunicationObjectController.IsValidSubtypeFor(_type.Type, CommunicationObjectController.GetSubtypeFromRepresentationalName(value)))
                    throw new ArgumentException("is not a valid subtype: "+value);
                
                _type = new ObjectType(
                    _type.Type, 
                    CommunicationObjectController.GetSubtypeFromRepresentationalName(value));
            }
        }
		        
        public static bool IsValidType(string type)
        {
            return ExternalElementBaseController.IsValidType(type);
        }


        public bool IsValidSubtype(string subtype)
        {
            return CommunicationObjectController.IsValidSubtypeFor(_type.Type, CommunicationObjectController.GetSubtypeFromRepresentationalName(subtype));
        }

        /// <summary>
        /// Builds a new collection on each call, holding every known subtype name that
        /// IsValidSubtype accepts for the current type.
        /// </summary>
        public ICollection ValidSubtypes
        {
            get
            {
                StringCollection result = new StringCollection();
                foreach (string subtype in CommunicationObjectController.ObjectSubtypes)
                {
                    if (IsValidSubtype(subtype))
                    {
                        result.Add(subtype);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// True as soon as the element has at least one link.
        /// </summary>
        public bool TypeIsFrozen
        {
            get
            {
                return _element.GetLinks().Count > 0;
            }
        }

        /// <summary>
        /// Setting a value not fitting the object type may result in an exception, perform checks for you.
        /// </summary>
        public FloatableValue Offset
        {
            get
            {
                return _offset;
            }
            set
            {
                _offset = this.ObjectType.AdaptToType(value);
            }
        }

        #endregion


        /// <summary>
        /// Runs four set-parameter commands in this order: operator, type, subtype, offset. Each
        /// one is validated and then executed. Enums are written as integers through XmlConvert,
        /// the same form the constructor parses. If any Validate or Do throws, the later commands
        /// are not run, and the earlier ones stay done.
        /// </summary>
        protected override void SpecializedCommit()
        {
            IComand comand;

            comand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(_element.GetParameter(ParameterDefinitions.ValueComparerOperatorParameterName),
                XmlConvert.ToString((int)_operator));
            comand.Validate();
            comand.Do();

            comand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(_element.GetParameter(ParameterDefinitions.ValueComparerTypeParameterName),
                XmlConvert.ToString((int)_type.Type));
            comand.Validate();
            comand.Do();

            comand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(_element.GetParameter(ParameterDefinitions.ValueComparerSubtypeParameterName),
                XmlConvert.ToString((int)_type.Subtype));
            comand.Validate();
            comand.Do();

            comand = LogicRegistry.LogicComandFactory.CreateSetParameterComand(_element.GetParameter(ParameterDefinitions.ValueComparerOffsetParameterName),
                _offset.ToString());
            comand.Validate();
            comand.Do();
        }

        /// <summary>
        /// Localized operator names; the Operator setter accepts only names from this list.
        /// </summary>
        public static StringCollection Operators
        {
            get
            {
                return ParameterDefinitions.ValueComparerOperators;
            }
        }

        public string Operator
        {
            get
            {
                return ParameterDefinitions.GetLocalizedName(_operator);
            }
            set
            {
                if(!IsValidOperator(value))
                    throw new ArgumentException("is not a valid operator: "+value);
                
                _operator = ParameterDefinitions.GetValueComparerOperatorFromLocalizedName(value);
            }
        }

        /// <summary>
        /// Uses an exact, case-sensitive string comparison against each localized name.
        /// </summary>
        protected bool IsValidOperator(string oper)
        {
            foreach (string val in ParameterDefinitions.ValueComparerOperators)
            {
                if (val == oper)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Shared by all the static UI helpers; looks up resources for this class's type.
        /// </summary>
        private static ResourceManager _resource = new ResourceManager(typeof(ValueComparerController));

        /// <summary>
        /// Pairs an exponent with its display text. ToString returns the text, so the ComboBox
        /// displays it and IsValidExponent can compare it.
        /// </summary>
        public class ExponentComboBoxItem
        {
            private int _exponent;
            private string _text;

            public ExponentComboBoxItem(int exponent, string text)
            {
                _exponent = exponent;
                _text = text;
            }

            public override string ToString()
            {
                return _text;
            }

            public int Exponent
            {
                get
                {
                    return _exponent;
                }
            }
        }
    }
}
