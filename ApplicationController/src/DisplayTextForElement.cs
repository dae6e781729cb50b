/*
 * Builds the multi-line label text shown for a logic element, chosen by the element type derived
 * from its template ID. Most kinds join the element's numbered name with localized short labels
 * from this class's resources. Parameter values such as filter types, additional functions and
 * times are read as strings and converted to integers. Input and output elements instead show a
 * representational name and their group addresses, two per line. Gate, bidirectional gate and
 * comparer labels pad a middle line with spaces, based on the name length, to push a right-hand
 * label outward.
 */
namespace ApplicationController
{
  using System;
  using LSGLLogicInterfaces;
  using LogicTimeDefinitions;
  using MelriVel;
  using System.Resources;
  using System.Collections;

  public class DisplayTextForElement
  {
    public DisplayTextForElement() {}

    /// <summary>
    /// Any element type without a case here throws ArgumentException.
    /// </summary>
    public static string GetTextForElement(IElement element) 
    {
      TemplateDefinitions.ElementTypes elementType = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
      switch (elementType) {
        case TemplateDefinitions.ElementTypes.ElementTypeGate :
          return GetTextForGate(element);
        case TemplateDefinitions.ElementTypes.ElementTypeGatter:
          return GetTextForGatter(element);
        case TemplateDefinitions.ElementTypes.ElementTypeInput:
          return GetTextForInput(element);
        case TemplateDefinitions.ElementTypes.ElementTypeOutput:
          return GetTextForOutput(element);
        case TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight:
          return GetTextForStaircaseLight(element);
        case TemplateDefinitions.ElementTypes.ElementTypeTimer:
          return GetTextForTimer(element);
        case TemplateDefinitions.ElementTypes.ElementTypeWorksheet:
          return GetTextForWorksheet(element);
        case TemplateDefinitions.ElementTypes.ElementTypeValueComparer:
          return GetTextForValueComparer(element);
        case TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate:
          return GetTextForBidirectionalGate(element);
        default:
          throw new ArgumentException("no such element type found");
      }
    }

    /// <summary>
    /// Five lines, each ending in '\n': the name, the filter symbol, then delay on, delay off and
    /// pulse duration, each as short label '=' time. The parameter values must be integer strings,
    /// or Convert.ToInt32 throws.
    /// </summary>
    private static string GetTextForTimer(IElement timer) 
    {
      string returnValue = Naming.MakeNameWithNumber(timer);
      returnValue += '\n';
      returnValue += GetLocalizedFilterTypeSymbol(timer.GetParameter(ParameterDefinitions.TimerParameterNameFilterType()).Value);
      returnValue += '\n';

      int intvalue = Convert.ToInt32(timer.GetParameter(ParameterDefinitions.TimerParameterNameDelayOn()).Value);
      returnValue +=  _resources.GetString("DelayOnShortName");
      returnValue += '=';
      returnValue += GetValueAsTimeString(intvalue);
      returnValue += '\n';

      intvalue = Convert.ToInt32(timer.GetParameter(ParameterDefinitions.TimerParameterNameDelayOff()).Value);
      returnValue += _resources.GetString("DelayOffShortName");
      returnValue += '=';
      returnValue += GetValueAsTimeString(intvalue);
      returnValue += '\n';

      intvalue = Convert.ToInt32(timer.GetParameter(ParameterDefinitions.TimerParameterNamePulseDuration).Value);
      returnValue += _resources.GetString("PulseDurationShortName");
      returnValue += '=';
      returnValue += GetValueAsTimeString(intvalue);
      returnValue += '\n';

      return returnValue;
    }
    
    private static string GetFilterTypeAbbreviation(IElement timer) 
    {
      int intValue = Convert.ToInt32(timer.GetParameter(ParameterDefinitions.TimerParameterNameFilterType()).Value);
      ParameterDefinitions.FilterTypes filterType = (ParameterDefinitions.FilterTypes)intValue;
      switch (filterType) {
        case ParameterDefinitions.FilterTypes.FilterTypeTelegramsWithObjectValue0:
          return "F1";

        case ParameterDefinitions.FilterTypes.FilterTypeTelegramsWithObjectValue1:
          return "F0";

        default:
          return "-";
      }

    }

    /// <summary>
    /// Name line followed by the auto-reset time; unlike the timer text, there is no trailing
    /// newline.
    /// </summary>
    private static string GetTextForStaircaseLight(IElement staircase) 
    {
      string returnValue = Naming.MakeNameWithNumber(staircase);
      returnValue += '\n';

      int intvalue = Convert.ToInt32(staircase.GetParameter(ParameterDefinitions.StaircaseParameterNameAutoreset()).Value);
      returnValue +=  _resources.GetString("AutoResetShortName");
      returnValue += '=';
      returnValue += GetValueAsTimeString(intvalue);
      return returnValue;
    }

    /// <summary>
    /// Representational name, a CRLF, then the group address list, which is empty unless the
    /// element uses the external in or external out template.
    /// </summary>
    private static string GetTextForOutput(IElement output) 
    {
      return CommunicationObjectController.MakeRepresentationalName(output)
        + "\r\n" 
        + ListOfGroupAddressesForInOutElement(output);
    }

    private static string GetTextForWorksheet(IElement worksheet) 
    {
      return Naming.MakeNameWithNumber(worksheet);
    }


    /// <summary>
    /// Four lines: the name (ended by its own CRLF), the first input and output labels, the second
    /// input and overflow labels, then the operator and operand type plus, if set, the subtype in
    /// parentheses.
    /// </summary>
    private static string GetTextForValueComparer(IElement comparer) 
    {
      string returnValue = Naming.MakeNameWithNumber(comparer) + "\r\n";

      string comparerOpeation = new ValueComparerController(comparer).Operator;
      string mainType = string.Format("{0}, {1}", 
        comparerOpeation,
        CommunicationObjectController.MakeRepresentationalName(new ObjectType(comparer).Type));
      CommunicationObjectController.Subtype currentOperandSubtype = new ObjectType(comparer).Subtype;
      if (currentOperandSubtype != CommunicationObjectController.Subtype.none) {
        mainType += string.Format(" ({0})", 
          CommunicationObjectController.MakeShortRepresentationalNameForSubtype(currentOperandSubtype));
      }
      // Padding is based on the longer of the name line (CRLF included) and the type line, so the
      // right label ends baseString.Length + padVal characters in. With a base of 12, padVal is 4;
      // a 3-character output label gives a width of 13, so the line is 16 long. A left label
      // already longer than the width gets no padding, and a negative width makes PadRight throw
      // ArgumentOutOfRangeException.
      string baseString = returnValue.Length >= mainType.Length ? returnValue : mainType;
      int padVal = baseString.Length / 3;
      string firstInputText = _resources.GetString("ComparerIn1Name");
      string outText = _resources.GetString("ComparerOutName");
      firstInputText = firstInputText.PadRight(baseString.Length - outText.Length + padVal, ' ') + outText;
      string secondInputText = _resources.GetString("ComparerIn2Name");
      string overflowText = _resources.GetString("ComparerOverflowName");
      secondInputText = secondInputText.PadRight(baseString.Length - overflowText.Length + padVal, ' ') + overflowText;
      return string.Format("{0}{1}\n{2}\n{3}", 
        returnValue, firstInputText, secondInputText, mainType);
    }

    /// <summary>
    /// The same in/out label appears at both ends of the middle line, padded from the gate name
    /// length; the last line is the control input label.
    /// </summary>
    private static string GetTextForBidirectionalGate(IElement bigate) 
    {
      string gateName = Naming.MakeNameWithNumber(bigate);
      string inOutName = _resources.GetString("BiGateInOutName");
      string inOutText = inOutName;
      int padVal = gateName.Length / 3;
      inOutText = inOutText.PadRight(gateName.Length - inOutName.Length + padVal, ' ') + inOutName;
      return string.Format("{0}\n{1}\n{2}", gateName, inOutText, _resources.GetString("GateControlInShortName"));
    }

    private static string GetTextForInput(IElement input) 
    {
      return GetTextForOutput(input);
    }

    private static string GetTextForGatter(IElement gatter) 
    {
      return Naming.MakeNameWithNumber(gatter);
    }

    /// <summary>
    /// The middle line is the gate input text (filter and additional function symbols), padded and
    /// followed by the output label. The width subtracts only the input short name length, and
    /// PadRight never shortens, so an input text longer than the width is kept whole and the output
    /// label follows it directly.
    /// </summary>
    private static string GetTextForGate(IElement gate) 
    {
      string gateName = Naming.MakeNameWithNumber(gate);
      string inputName = _resources.GetString("GateInputShortName");
      string outName = _resources.GetString("GateOutName");
      string inputText = GetGateInputText(gate);
      int padVal = gateName.Length / 3;
      inputText = inputText.PadRight(gateName.Length - inputName.Length + padVal, ' ') + outName;
      return string.Format("{0}\n{1}\n{2}", gateName, inputText, _resources.GetString("GateControlInShortName"));
    }

    /// <summary>
    /// Treats the value as seconds: 3725 gives hours 1, minutes (3725 - 3600) / 60 = 2 and seconds
    /// 3725 % 60 = 5. These are passed as "01", "02" and "05" to the localized TimestampLayout
    /// format string.
    /// </summary>
    private static string GetValueAsTimeString(int intValue) 
    {
      int hours = intValue / 3600;
      int minutes = (intValue - hours * 3600) / 60;
      int seconds = intValue % 60;
      return string.Format(_resources.GetString("TimestampLayout"), 
        hours.ToString("d2"), minutes.ToString("d2"), seconds.ToString("d2"));
    }

    /// <summary>
    /// With neither a known filter nor an additional function, both symbols are "-", so the text is
    /// the input short name followed by " -/- ".
    /// </summary>
    private static string GetGateInputText(IElement gate) {
      System.Text.StringBuilder returnBuilder = new System.Text.StringBuilder();
      returnBuilder.Append(_resources.GetString("GateInputShortName"));
      returnBuilder.Append(' ');
      returnBuilder.Append(GetLocalizedFilterTypeSymbol(gate.GetParameter(ParameterDefinitions.GateParameterNameFilterType()).Value));
      returnBuilder.Append('/');
      returnBuilder.Append(GetLocalizedAdditionalFunctionTypeSymbol(gate.GetParameter(ParameterDefinitions.GateParameterNameAdditionalFunction).Value));
      returnBuilder.Append(' ');
      return returnBuilder.ToString();
    }

    /// <summary>
    /// Values outside the enumeration fall to the default case and show "-", just like none.
    /// </summary>
    private static string GetLocalizedAdditionalFunctionTypeSymbol(string theValue) 
    {
      int intVal = Convert.ToInt32(theValue);
      ParameterDefinitions.GateAdditionalFunction addFunction = 
        (ParameterDefinitions.GateAdditionalFunction)intVal;
      switch (addFunction) {
        case ParameterDefinitions.GateAdditionalFunction.saveWhileBlocking :
          return _resources.GetString("GateAdditionalFunctionSaveWhileBlocking");
        case ParameterDefinitions.GateAdditionalFunction.saveValueWithSendTrigger :
          return _resources.GetString("GateAdditionalFunctionSaveWithSendTrigger");
        case ParameterDefinitions.GateAdditionalFunction.none:
          return "-";
        default :
          return "-";
      }
    }

    /// <summary>
    /// Only the two object-value filters get localized symbols; every other integer, including no
    /// filter, shows "-".
    /// </summary>
    private static string GetLocalizedFilterTypeSymbol(string stringvalue) 
    {
      int intVal = Convert.ToInt32(stringvalue);
      if (intVal == (int)ParameterDefinitions.FilterTypes.FilterTypeTelegramsWithObjectValue0) {
        return _resources.GetString("FilterTypeObjectsValue0");
      } else if (intVal == (int)ParameterDefinitions.FilterTypes.FilterTypeTelegramsWithObjectValue1) {
        return _resources.GetString("FilterTypeObjectsValue1");
      } else {
        return "-";
      }
    }

    /// <summary>
    /// Sending associations are inserted at the front, so they come first in reverse order,
    /// followed by the rest in their original order. For A (send), B, C (send), the list is C, A, B
    /// and the text is "C A\r\nB ": a CRLF follows every second address and a space follows the
    /// others.
    /// </summary>
    private static string ListOfGroupAddressesForInOutElement(IElement element) 
    {
      ArrayList groupAddresses = new ArrayList();
      if ((element.TemplateId == TemplateDefinitions.s_templateIdExternalIn) ||
        (element.TemplateId == TemplateDefinitions.s_templateIdExternalOut) ) {
        foreach (CommunicationObjectController.Association obj 
          in CommunicationObjectController.EditObjectContext.Create(element).Associations) {
          string groupAddress = obj.GroupAddress.Address;
          if (obj.Send) {
            groupAddresses.Insert(0, groupAddress);
          } else {
            groupAddresses.Add(groupAddress);
          }
        }
      }

      string returnValue = "";
      int i = 0;
      foreach (string injectionAddress in groupAddresses) {
      	i++;
        returnValue += injectionAddress;
        if (i%2 == 0) {
          returnValue += "\r\n";
        } else {
          returnValue += " ";
        }
      }
      return returnValue;
    }


    /// <summary>
    /// Looks up strings in the resources tied to this type for the current UI culture; GetString
    /// returns null for a missing key.
    /// </summary>
    private static ResourceManager _resources = new ResourceManager(typeof(DisplayTextForElement));
  }
}
