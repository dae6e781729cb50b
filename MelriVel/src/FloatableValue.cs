/*
 * Holds a decimal that is either a plain number or a 16-bit EIS5 float, made of a mantissa in
 * hundredths and a power-of-two exponent. Creating a float instance passes the value through the
 * Eis5 getter and then the setter, so it keeps only what the 16-bit form can hold. An exponent
 * outside 0 to 15 makes the getter pick the smallest exponent that fits. The getter clamps values
 * that do not fit and records this both in the instance flag and in the static Overflow field. The
 * text form is the value, optionally followed by "E" and the exponent.
 */
using System;

namespace MelriVel
{
  public struct FloatableValue
  {
    public static FloatableValue Create(decimal value)
    {
      return new FloatableValue(value);
    }
    public static FloatableValue CreateFloat(decimal value, int exponent)
    {
      return new FloatableValue(value,exponent);
    }
    public static FloatableValue FromString(string value)
    {
      return new FloatableValue(value);
    }
    /// <summary>
    /// Largest magnitude the float format can hold: base value × 2^max exponent.
    /// </summary>
    public static decimal MaxFloat
    {
      get { return ( (decimal)ObjectType.EIS5Ranges.MaxBaseValue * Convert.ToDecimal(Math.Pow(2.0,ObjectType.EIS5Ranges.MaxExponent)));}
    }
    public static decimal MinFloat
    {
      // Uses the minimum base value with the same maximum exponent as MaxFloat.
      get { return ((decimal)ObjectType.EIS5Ranges.MinBaseValue * Convert.ToDecimal(Math.Pow(2.0,ObjectType.EIS5Ranges.MaxExponent)));}
    }
    public static FloatableValue CreateFloatForFixedExponent(decimal value,int exponent)
    {
      return new FloatableValue(value,exponent);
    }
    public static FloatableValue CreateFloatBestMatching(decimal value)
    {
      // An exponent of -1 is outside 0 to 15, so the Eis5 getter chooses the exponent.
      return new FloatableValue(value,-1);
    }
    private FloatableValue(decimal value)
    {
      _value = value;
      _exp = 0;
      _isFloat = false;
      _overflowed = false;
    }
    private FloatableValue(decimal value, int exponent)
    {
      _value = value;
      _exp = exponent;
      _isFloat = true;
      _overflowed = false;
      // assigning the value does compress it to the correct format
      ushort val = Eis5;
      // For example CreateFloatBestMatching(50.004) gives 5000.4 hundredths, exponent 2 and
      // mantissa 1250, which reads back as 50.00.
      Eis5 = val;
    }
    private FloatableValue(string fromString)
    {
      _value = new decimal(0);
      _exp = 0;
      _isFloat = false;
      _overflowed = false;
      if(fromString!=string.Empty && fromString.Length> 0)
      {
        // For example "12.5E3" gives value 12.5 and exponent 3 without compressing; more than one
        // 'E' throws, and decimal.Parse uses the current culture.
        string[] vals = fromString.Split(new char[1]{'E'});
        if (vals.Length > 2)
          throw new ArgumentException("is not a valid FloatableValue: " + fromString);
        _value = decimal.Parse(vals[0]);
        if(vals.Length==2)
        {
          _exp = int.Parse(vals[1]); 
          _isFloat = true;
        }
      }
    }
    public void ConvertToEIS5()
    {
      if (!_isFloat)
      {
        // The integer part is taken as a raw 16-bit word and decoded by the setter; a decimal
        // outside the ushort range throws OverflowException on the cast.
        Eis5 = (ushort)(_value);
        _isFloat = true;
      }
    }
    public override string ToString()
    {
      if(IsFloat)
      {
        return _value.ToString() + "E" + _exp.ToString();
      }
      else 
        return _value.ToString();
    }
    public bool IsFloat
    {
      get { return _isFloat; }
    }
    public decimal Value
    {
      get { return _value; }
    }
    public int Exponent
    {
      get {return _exp;}
    }
    public bool IsBiggerThan(decimal other)
    {
      return (_value > other);
    }
    public bool IsSmallerThan(decimal other)
    {
      return (_value < other);
    }
    /// <summary>
    /// Drops the exponent and the float flag but keeps the decoded value.
    /// </summary>
    public FloatableValue AsDecimal
    {
      get
      {
        if (!_isFloat)
          return this;
        else
          return new FloatableValue(_value);
      }
    }
    public ushort Eis5
    {
      get
      {
        // The getter changes _exp and _overflowed, so reading Eis5 on a copy of the struct does
        // not update the original.
        _overflowed = false;
        // correct exponent etc. so that the corresponding
        // value does not overflow
        if (_exp < 0 || _exp> 15)
        {
          _exp = 0;
          decimal dval = _value * 100; // bits are defined in cent
          if (dval != 0)
          {
            // Halves the hundredths until they fit in -2048..2047, for example 5000 becomes 2500
            // and then 1250, giving exponent 2.
            while (_exp < 15)
            {
              if (dval >= -2048 && dval <= 2047)
                break;
              dval = dval / 2;
              ++_exp;
            }
          }
        }
        // With a fixed exponent 0 and value 30, 3000 exceeds 2047, so the mantissa is clamped to
        // 2047 and the value reads back as 20.47.
        float fval = ((float)(_value*100))/(1 << _exp);
        if (fval > 0)
        {
          if (fval <= 2047)
            fval = fval + 0.5f;
          else
          {
            fval = 2047;
            _overflowed = true;
            Overflow = true;
          }
        }
        else if (fval < 0)
        {
          if (fval >= -2048)
            fval = fval - 0.5f;
          else
          {
            fval= - 2048;
            _overflowed = true;
            Overflow = true;
          }
        }
        // For mantissa 1250 and exponent 2 this gives 1250 | 4096 = 5346.
        return (ushort)(((short)fval & 34815) |  (_exp<<11));
      }
      set
      {
        // Decoding 5346 gives exponent 4096 >> 11 = 2, mantissa 1250 shifted left by 2 to 5000,
        // then divided by 100 to 50.
        _exp = (value & 30720) >> 11;
        uint uval = value;
        // When bit 32768 is set, the mantissa is sign-extended by filling the upper bits with
        // ones.
        if ((uval & 32768) != 0)
          uval |= 0xFFFFF800;
        else
          uval &= 2047;
        // the values are calculated in cent so for displaying we have to make sure that we divide
        // by 100 in order to get the correct decimal value
        uval <<= _exp;
        _value = (int)uval / (decimal)100 ;
      }
    }
    public bool Overflowed
    {
      get { return _overflowed;}
    }
    public FloatableValue Rounded(int decimalPlacesOfPrecision)
    {
      if (IsFloat)
        return FloatableValue.CreateFloat(Math.Round(Value,decimalPlacesOfPrecision),Exponent);
      else
      {
        return FloatableValue.Create(Math.Round(Value,decimalPlacesOfPrecision));
      }
    }
    public override bool Equals(object obj)
    {
      // Only the value is compared, not the exponent or the float flag; any other object goes
      // through Convert.ToInt32, so 3 equals the int 3.
      if (obj is FloatableValue)
        return _value == ((FloatableValue)obj)._value;
      else
        return _value == Convert.ToInt32(obj);
    }
    public override int GetHashCode()
    {
      try
      {
        return (int)(_value);
      }
      catch (System.Exception )
      {
        // Values beyond the int range make the cast throw, and all of them hash to -1.
        return -1;
      }
    }
    // global variable for tracking the correct assignment of EIS5 format values
    public static bool Overflow = false;
    private decimal _value;
    private int _exp;
    private bool _isFloat;
    private bool _overflowed;
  }
}
