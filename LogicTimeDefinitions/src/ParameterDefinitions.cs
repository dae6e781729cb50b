/*
 * Holds the named parameters of logic elements (gates, timers, comparers, boot modes) and turns
 * their enum values into localized display texts and back. A static constructor loads one
 * ResourceManager tied to this type and fills private Stack lists with the values offered for each
 * setting. The Localized… properties walk those stacks to build choice lists, and the
 * …FromLocalizedName methods walk the same stacks and compare each value's text with the chosen
 * string, so both directions see the same values in the same order. The remaining members return
 * fixed, non-localized parameter keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using LSGLLogicInterfaces;
using System.Resources;
using System.Collections.Specialized;

namespace LogicTimeDefinitions
{
    public class ParameterDefinitions
    {
        /// <summary>
        /// The most inputs a logic gate (gatter) has: the templates go from 1 to 8 inputs.
        /// </summary>
        public static int s_max_GatterInputs = 8;

        /// <summary>
        /// Has the same members and numeric values as FilterTypes, and both map to the same
        /// resource texts in GetLocalizedNameOfFilterType.
        /// </summary>
        public enum GateFilterTypes
        {
            FilterTypeTelegramsWithObjectValue0 = 0x00,
            FilterTypeTelegramsWithObjectValue1 = 0x01,
            FilterTypeNoFilter = 0xFF
        }
        public enum FilterTypes
        {
            FilterTypeTelegramsWithObjectValue0 = 0x00,
            FilterTypeTelegramsWithObjectValue1 = 0x01,
            FilterTypeNoFilter = 0xFF
        }

        /// <summary>
        /// bidirectional is never pushed onto s_gateAdditionalFunctions, so it is not offered in
        /// LocalizedGateAdditionalFunctions and can't be returned by
        /// GetGateAdditionalFunctionFromLocalizedName.
        /// </summary>
        public enum GateAdditionalFunction
        {
            none = 0,
            saveWhileBlocking,
            saveValueWithSendTrigger,
            bidirectional,
        }

        public enum NegationFlags
        {
            NegationFlagNotNegated = 0,
            NegationFlagNegated = 1
        }

        /// <summary>
        /// undefined is pushed onto s_sendTypes and can be resolved by name, but LocalizedSendTypes
        /// leaves it out of the choice list.
        /// </summary>
        public enum SendType
        {
            onEachCalculation = 0x00,
            onlyOnAlteration = 0x01,
            undefined = 0xFF
        }

        /// <summary>
        /// undefinied is not in s_valueComparerOperators, and
        /// GetLocalizedName(ValueComparerOperator) throws ArgumentException for it.
        /// </summary>
        public enum ValueComparerOperator
        {
            greater = 0,
            equalGreater,
            smaller,
            equalSmaller,
            equal,
            undefinied = 0xFF
        }

        /// <summary>
        /// Stack enumeration is last-in-first-out, so every list built from these stacks shows
        /// values in reverse push order.
        /// </summary>
        public static Stack s_sendTypes;
        private static Stack s_gateAdditionalFunctions;
        private static Stack s_valueComparerOperators;

        /// <summary>
        /// Values are implicit, 0 through 4, in declaration order.
        /// </summary>
        public enum HotBootMode
        {
            UseInitialValueWithUpdate,
            AskBusForValue,
            UseValueBeforeBusVoltageDroppedWithUpdate,
            UseInitialValueNoUpdate,
            UseValueBeforeBusVoltageDroppedNoUpdate
        }
        private static Stack s_hotBootModes = new Stack();

        /// <summary>
        /// The value 2 is not used by this enum, so its numbers do not run in sequence.
        /// </summary>
        public enum ColdBootMode
        {
            UseInitialValueWithUpdate,
            AskBusForValue,
            UseInitialValueNoUpdate = 0x03
        }
        private static Stack s_coldBootModes = new Stack();

        private static System.Resources.ResourceManager _resources;


        /// <summary>
        /// Runs once before any static member is used, so _resources and the stacks are set before
        /// any lookup. Push order sets display order in reverse: the cold boot list reads
        /// UseInitialValueNoUpdate, UseInitialValueWithUpdate, AskBusForValue.
        /// </summary>
        static ParameterDefinitions()
        {
            _resources = new System.Resources.ResourceManager(typeof(ParameterDefinitions));

            s_coldBootModes.Clear();
            s_coldBootModes.Push(ColdBootMode.AskBusForValue);
            s_coldBootModes.Push(ColdBootMode.UseInitialValueWithUpdate);
            s_coldBootModes.Push(ColdBootMode.UseInitialValueNoUpdate);

            // Listed as UseValueBeforeBusVoltageDroppedNoUpdate, UseInitialValueNoUpdate,
            // UseValueBeforeBusVoltageDroppedWithUpdate, UseInitialValueWithUpdate,
            // AskBusForValue.
            s_hotBootModes.Clear();
            s_hotBootModes.Push(HotBootMode.AskBusForValue);
            s_hotBootModes.Push(HotBootMode.UseInitialValueWithUpdate);
            s_hotBootModes.Push(HotBootMode.UseValueBeforeBusVoltageDroppedWithUpdate);
            s_hotBootModes.Push(HotBootMode.UseInitialValueNoUpdate);
            s_hotBootModes.Push(HotBootMode.UseValueBeforeBusVoltageDroppedNoUpdate);

            s_sendTypes = new Stack();
            s_sendTypes.Push(SendType.onEachCalculation);
            s_sendTypes.Push(SendType.onlyOnAlteration);
            s_sendTypes.Push(SendType.undefined);

            s_gateAdditionalFunctions = new Stack();
            s_gateAdditionalFunctions.Push(GateAdditionalFunction.saveValueWithSendTrigger);
            s_gateAdditionalFunctions.Push(GateAdditionalFunction.saveWhileBlocking);
            s_gateAdditionalFunctions.Push(GateAdditionalFunction.none);

            // Listed as equal, greater, equalGreater, equalSmaller, smaller.
            s_valueComparerOperators = new Stack();
            s_valueComparerOperators.Push(ValueComparerOperator.smaller);
            s_valueComparerOperators.Push(ValueComparerOperator.equalSmaller);
            s_valueComparerOperators.Push(ValueComparerOperator.equalGreater);
            s_valueComparerOperators.Push(ValueComparerOperator.greater);
            s_valueComparerOperators.Push(ValueComparerOperator.equal);
        }

        /// <summary>
        /// The point's neutral name is used directly as the resource key. A null or empty name
        /// gives an empty string without a resource lookup, and a key missing from the resources
        /// makes ResourceManager.GetString return null.
        /// </summary>
        static public string GetLocalizedPointName(IPoint point)
        {
            string neutralName = point.GetName();
            if ((neutralName == null) ||
                (neutralName.Length == 0))
            {
                return "";
            }
            return _resources.GetString(neutralName);
        }

        /// <summary>
        /// Holds the same key, "Send", as SendFlagParameterName.
        /// </summary>
        static public string OutputSendTypeParameterName
        {
            get
            {
                return "Send";
            }
        }

        /// <summary>
        /// Any value outside the three named members throws, so a cast from an unchecked number can
        /// fail here.
        /// </summary>
        static public string GetLocalizedName(ParameterDefinitions.SendType type)
        {
            switch (type)
            {
                case ParameterDefinitions.SendType.onEachCalculation: return _resources.GetString("txtOnEachCalculation");
                case ParameterDefinitions.SendType.onlyOnAlteration: return _resources.GetString("txtOnlyOnAlteration");
                case ParameterDefinitions.SendType.undefined: return _resources.GetString("txtUndefined");
            }
            throw new ArgumentException("unhandled SendType: " + type.ToString(), "type");
        }

        /// <summary>
        /// Walks s_sendTypes in stack order and drops undefined, so the result is the localized
        /// texts of onlyOnAlteration, then onEachCalculation.
        /// </summary>
        public static StringCollection LocalizedSendTypes
        {
            get
            {
                StringCollection localizedTypes = new StringCollection();
                foreach (ParameterDefinitions.SendType aType in s_sendTypes)
                {
                    if (aType != ParameterDefinitions.SendType.undefined) // skip undefined
                    {
                        localizedTypes.Add(GetLocalizedName(aType));
                    }
                }
                return localizedTypes;
            }
        }

        /// <summary>
        /// Gives three texts in the order none, saveWhileBlocking, saveValueWithSendTrigger.
        /// </summary>
        public static StringCollection LocalizedGateAdditionalFunctions
        {
            get
            {
                StringCollection localizedFunctions = new StringCollection();
                foreach (ParameterDefinitions.GateAdditionalFunction aFunction in s_gateAdditionalFunctions)
                {
                    localizedFunctions.Add(GetLocalizedName(aFunction));
                }
                return localizedFunctions;
            }
        }

        /// <summary>
        /// Gives five texts, one for each operator pushed in the static constructor, in stack
        /// order. It is not filtered, so every entry can be resolved by
        /// GetValueComparerOperatorFromLocalizedName.
        /// </summary>
        public static StringCollection ValueComparerOperators
        {
            get
            {
                StringCollection mailStore = new StringCollection();
                foreach (ParameterDefinitions.ValueComparerOperator oper in s_valueComparerOperators)
                {
                    mailStore.Add(GetLocalizedName(oper));
                }
                return mailStore;
            }
        }



        /// <summary>
        /// Each candidate's localized text is built again and compared by exact, case-sensitive
        /// string equality. If two values share a text, the one nearer the top of the stack wins,
        /// and an unmatched name, including null, throws.
        /// </summary>
        public static ParameterDefinitions.GateAdditionalFunction GetGateAdditionalFunctionFromLocalizedName(string name)
        {
            foreach (ParameterDefinitions.GateAdditionalFunction function in s_gateAdditionalFunctions)
            {
                if (GetLocalizedName(function) == name)
                    return function;
            }
            throw new ArgumentException("no GateAdditionalFunction enum for localized name: " + name, "name");
        }

        /// <summary>
        /// undefined is searched too, so its localized text resolves even though LocalizedSendTypes
        /// does not list it.
        /// </summary>
        public static ParameterDefinitions.SendType GetSendTypeFromLocalizedName(string name)
        {
            foreach (ParameterDefinitions.SendType sendtype in s_sendTypes)
            {
                if (GetLocalizedName(sendtype) == name)
                    return sendtype;
            }
            throw new ArgumentException("no SendType enum for localized name: " + name, "name");
        }

        /// <summary>
        /// Scans the five stacked operators, so undefinied is never returned and a text that
        /// matches no operator throws.
        /// </summary>
        public static ParameterDefinitions.ValueComparerOperator GetValueComparerOperatorFromLocalizedName(string name)
        {
            foreach (ParameterDefinitions.ValueComparerOperator oper in s_valueComparerOperators)
            {
                if (GetLocalizedName(oper) == name)
                    return oper;
            }
            throw new ArgumentException("no ValueComparerOperator enum for localized name: " + name, "name");
        }

        public static string ValueComparerOperatorParameterName
        {
            get
            {
                return "Operator";
            }
        }

        public static string ValueComparerOffsetParameterName
        {
            get
            {
                return "Offset";
            }
        }

        public static string ValueComparerTypeParameterName
        {
            get
            {
                return "Type";
            }
        }

        public static string ValueComparerSubtypeParameterName
        {
            get
            {
                return "Subtype";
            }
        }

        /// <summary>
        /// Holds the same key, "Number", as AllElementsNumberParameterName.
        /// </summary>
        public static string NumberParameterName
        {
            get
            {
                return "Number";
            }
        }

        /// <summary>
        /// The key is "WarmBootMode", while the matching cold key is "ColdBootMode".
        /// </summary>
        public static string HotBootModeParameterName
        {
            get
            {
                return "WarmBootMode";
            }
        }

        static public string GetLocalizedName(ValueComparerOperator oper)
        {
            switch (oper)
            {
                case ValueComparerOperator.equalGreater: return _resources.GetString("txtEqualGreater");
                case ValueComparerOperator.greater: return _resources.GetString("txtGreater");
                case ValueComparerOperator.equalSmaller: return _resources.GetString("txtEqualSmaller");
                case ValueComparerOperator.smaller: return _resources.GetString("txtSmaller");
                case ValueComparerOperator.equal: return _resources.GetString("txtEqual");
            }
            throw new System.ArgumentException("unhandled ValueComparerOperator: " + oper.ToString(), "oper");
        }

        /// <summary>
        /// Shares the keys txtAskBusForValue, txtUseInitialValueNoUpdate and
        /// txtUseInitialValueWithUpdate with the ColdBootMode overload, so those modes show the
        /// same text in both lists.
        /// </summary>
        static public string GetLocalizedName(HotBootMode mode)
        {
            switch (mode)
            {
                case HotBootMode.AskBusForValue: return _resources.GetString("txtAskBusForValue");
                case HotBootMode.UseInitialValueNoUpdate: return _resources.GetString("txtUseInitialValueNoUpdate");
                case HotBootMode.UseInitialValueWithUpdate: return _resources.GetString("txtUseInitialValueWithUpdate");
                case HotBootMode.UseValueBeforeBusVoltageDroppedNoUpdate: return _resources.GetString("txtUseValueBeforeBusVoltageDroppedNoUpdate");
                case HotBootMode.UseValueBeforeBusVoltageDroppedWithUpdate: return _resources.GetString("txtUseValueBeforeBusVoltageDroppedWithUpdate");
            }
            throw new System.ArgumentException("unhandled HotBootMode: " + mode.ToString(), "mode");
        }

        /// <summary>
        /// Compares each stacked mode's text with the name in stack order and returns the first
        /// match, so UseValueBeforeBusVoltageDroppedNoUpdate is tested first and AskBusForValue
        /// last.
        /// </summary>
        static public ParameterDefinitions.HotBootMode GetHotBootModeFromLocalizedName(string name)
        {
            foreach (ParameterDefinitions.HotBootMode mode in ParameterDefinitions.s_hotBootModes)
            {
                if (GetLocalizedName(mode) == name)
                    return mode;
            }
            throw new ArgumentException("there is no hot boot mode with name: " + name, "name");
        }

        /// <summary>
        /// Gives all five hot boot texts with nothing filtered, in the same order the lookup above
        /// uses.
        /// </summary>
        public static StringCollection LocalizedHotBootModes
        {
            get
            {
                StringCollection localizedModes = new StringCollection();
                foreach (ParameterDefinitions.HotBootMode aMode in ParameterDefinitions.s_hotBootModes)
                {
                    string s = GetLocalizedName(aMode);
                    localizedModes.Add(s);
                }
                return localizedModes;
            }
        }


        public static string AllElementsNumberParameterName
        {
            get { return "Number"; }
        }

        public static string ColdBootModeParameterName
        {
            get
            {
                return "ColdBootMode";
            }
        }


        /// <summary>
        /// true maps to the GateControlInNegated resource text and false to
        /// GateControlInNotNegated.
        /// </summary>
        public static string GetLocalizedTextForGateControlInNegated(bool negated)
        {
            if (negated)
                return _resources.GetString("GateControlInNegated");
            else
                return _resources.GetString("GateControlInNotNegated");
        }

        /// <summary>
        /// Only an exact match with the negated text gives true. Any other string, including null
        /// or a text that matches no value, gives false without an error.
        /// </summary>
        public static bool GetGateControlInNegationStatusFromLocalizedText(string text)
        {
            if (text == _resources.GetString("GateControlInNegated"))
                return true;
            return false;
        }

        /// <summary>
        /// Any value other than the three named ones, for example a cast 2, throws
        /// ArgumentException.
        /// </summary>
        static public string GetLocalizedName(ColdBootMode mode)
        {
            switch (mode)
            {
                case ColdBootMode.UseInitialValueWithUpdate: return _resources.GetString("txtUseInitialValueWithUpdate");
                case ColdBootMode.UseInitialValueNoUpdate: return _resources.GetString("txtUseInitialValueNoUpdate");
                case ColdBootMode.AskBusForValue: return _resources.GetString("txtAskBusForValue");
            }
            throw new ArgumentException("unhandled ColdBootMode: " + mode.ToString(), "mode");
        }

        /// <summary>
        /// Searches only the three stacked cold modes. A hot-only text such as the one for
        /// UseValueBeforeBusVoltageDroppedNoUpdate throws here.
        /// </summary>
        static public ParameterDefinitions.ColdBootMode GetColdBootModeFromLocalizedName(string name)
        {
            foreach (ParameterDefinitions.ColdBootMode mode in s_coldBootModes)
            {
                if (GetLocalizedName(mode) == name)
                    return mode;
            }
            throw new ArgumentException("there is no cold boot mode with name: " + name, "name");
        }

        /// <summary>
        /// Gives three texts, in the order UseInitialValueNoUpdate, UseInitialValueWithUpdate,
        /// AskBusForValue.
        /// </summary>
        public static StringCollection LocalizedColdBootModes
        {
            get
            {
                StringCollection localizedModes = new StringCollection();
                foreach (ParameterDefinitions.ColdBootMode aMode in s_coldBootModes)
                {
                    localizedModes.Add(GetLocalizedName(aMode));
                }
                return localizedModes;
            }
        }

        /// <summary>
        /// Follows the "WarmBoot" key prefix that HotBootModeParameterName uses.
        /// </summary>
        public static string HotBootInitialValueParameterName
        {
            get
            {
                return "WarmBootInitialValue";
            }
        }

        public static string ColdBootInitialValueParameterName
        {
            get
            {
                return "ColdBootInitialValue";
            }
        }

        public static string InElementDirectionParameterName
        {
            get { return "Direction"; }
        }

        public static string SendFlagParameterName
        {
            get { return "Send"; }
        }

        public static string CommunicationObjectUniqueNumberParameterName
        {
            get { return "CommunicationObjectUniqueNumber"; }
        }


        /// <summary>
        /// The timer filter key is read through a method call, while the gate filter key is
        /// "FilterMode", a different string.
        /// </summary>
        public static string TimerParameterNameFilterType()
        {
            return "FilterType";
        }

        public static string TimerParameterNameDelayOn()
        {
            return "DelayOn";
        }

        public static string TimerParameterNameDelayOff()
        {
            return "DelayOff";
        }
        /// <summary>
        /// Unlike the other timer keys, this one is a property, so callers read it without
        /// parentheses.
        /// </summary>
        public static string TimerParameterNamePulseDuration
        {
            get { return "PulseDuration"; }
        }



        public static string StaircaseParameterNameAutoreset()
        {
            return "Autoreset";
        }

        public static string GateParameterNameFilterType()
        {
            return "FilterMode";
        }

        public static string GateParameterNameAdditionalFunction
        {
            get { return "AddFunction"; }
        }


        /// <summary>
        /// Unlike the other GetLocalizedName methods, this one does not throw on an unnamed value:
        /// it returns the FilterTypeUnknown text, so a cast number such as 5 still gives a
        /// displayable string.
        /// </summary>
        static public string GetLocalizedNameOfFilterType(FilterTypes type)
        {
            switch (type)
            {
                case FilterTypes.FilterTypeNoFilter: return _resources.GetString("FilterTypeNoFilter");
                case FilterTypes.FilterTypeTelegramsWithObjectValue0: return _resources.GetString("FilterTypeFilterWithObjectValue0");
                case FilterTypes.FilterTypeTelegramsWithObjectValue1: return _resources.GetString("FilterTypeFilterWithObjectValue1");
            }
            return _resources.GetString("FilterTypeUnknown");
        }

        /// <summary>
        /// Uses the same four resource keys as the FilterTypes overload, so a gate filter and a
        /// timer filter with equal values show the same text.
        /// </summary>
        static public string GetLocalizedNameOfFilterType(GateFilterTypes type)
        {
            switch (type)
            {
                case GateFilterTypes.FilterTypeNoFilter: return _resources.GetString("FilterTypeNoFilter");
                case GateFilterTypes.FilterTypeTelegramsWithObjectValue0: return _resources.GetString("FilterTypeFilterWithObjectValue0");
                case GateFilterTypes.FilterTypeTelegramsWithObjectValue1: return _resources.GetString("FilterTypeFilterWithObjectValue1");
            }
            return _resources.GetString("FilterTypeUnknown");
        }

        /// <summary>
        /// bidirectional, and any other unnamed value, falls to default and gets the same text as
        /// none. GetGateAdditionalFunctionFromLocalizedName then resolves that text to none,
        /// because none is the only stacked value with it.
        /// </summary>
        static public string GetLocalizedName(GateAdditionalFunction function)
        {
            switch (function)
            {
                case GateAdditionalFunction.none: return _resources.GetString("GateAdditionalFunction.none");
                case GateAdditionalFunction.saveValueWithSendTrigger: return _resources.GetString("GateAdditionalFunction.saveTrigger");
                case GateAdditionalFunction.saveWhileBlocking: return _resources.GetString("GateAdditionalFunction.saveBlocking");
                default: return _resources.GetString("GateAdditionalFunction.none");
            }                
        }

    }
}
