/*
 * Wraps a pair of communication object type and subtype as an immutable value. Both constructors
 * normalize the subtype through CommunicationObjectController.FixSubtype. From the pair it derives
 * the value range, precision and decimal places. AdaptToType uses these to clamp and round a
 * FloatableValue. EIS5 is the special subtype: it has a scaled range of two-decimal base values
 * with an exponent, and its values are converted to float form instead of being clamped.
 */
using System;
using LSGLLogicInterfaces;
using TemplateDefinitions = LogicTimeDefinitions.TemplateDefinitions;
using ParameterDefinitions = LogicTimeDefinitions.ParameterDefinitions;

namespace MelriVel
{
	// ----------------------------------------------------

	/// <summary>
	/// Represents types of ETS oobjects
	/// <remarks>actually represents the outside view of Communication objects</remarks>
	/// </summary>
	public struct ObjectType
	{
		/// <summary> a type representing the absence of any comm. object </summary>
		public static readonly ObjectType none = new ObjectType(CommunicationObjectController.Type._none, CommunicationObjectController.Subtype.none);

		/// <summary> type of 1 ETS object</summary>
		public static readonly ObjectType oneBit = new ObjectType(CommunicationObjectController.Type._1Bit, CommunicationObjectController.Subtype.none);


		// constructor ---------------------------------------

		public ObjectType(LSGLLogicInterfaces.IElement element)
		{
			// For external in/out elements, type and subtype come from the controller. For value
			// comparers, they come from parameters. Unlike the other constructor, the combination
			// is not checked with IsValidSubtypeFor.
			_type = TypeOf(element);
			_subtype = CommunicationObjectController.FixSubtype(_type, SubtypeOf(element));
		}

		public ObjectType(CommunicationObjectController.Type type, CommunicationObjectController.Subtype subtype)
		{
			// Normalize first, so a subtype that FixSubtype corrects is accepted rather than
			// rejected.
			subtype = CommunicationObjectController.FixSubtype(type, subtype);
			if (!CommunicationObjectController.IsValidSubtypeFor(type, subtype)) throw new ArgumentException("invalid combination: " + type.ToString() + " " + subtype.ToString());
			_type = type;
			_subtype = subtype;
		}


		// Equates -------------------------------------------

		public override bool Equals(object obj)
		{
			// Two instances are equal when both the type and the subtype match.
			return _type == ((ObjectType) obj)._type && _subtype == ((ObjectType) obj)._subtype;
		}

		public override int GetHashCode()
		{
			// Equal pairs give equal hashes; for example, type 3 with subtype 2 gives 302.
			return ((int) _type) * 100 + (int) _subtype;
		}

		public static bool operator == (ObjectType left, ObjectType right)
		{
			return left.Equals(right);
		}

		public static bool operator != (ObjectType left, ObjectType right)
		{
			return !(left == right);
		}


		// access --------------------------------------------

		public bool Is1Bit { get { return _type == CommunicationObjectController.Type._1Bit; } }

		public bool IsNone { get { return _type == CommunicationObjectController.Type._none; } }

		public bool IsEIS5 { get { return _subtype == CommunicationObjectController.Subtype.EIS5; } }

		public CommunicationObjectController.Type Type { get { return _type; } }

		public CommunicationObjectController.Subtype Subtype { get { return _subtype; } }


		// data minimum range ---------------------------------------

		public decimal Minimum
		{
			get
			{
				switch (_type)
				{
					case CommunicationObjectController.Type._1Bit:
						return 0;
					case CommunicationObjectController.Type._2Bit:
						return 0;
					case CommunicationObjectController.Type._4Bit:
						return 0;
					case CommunicationObjectController.Type._8Bit:
						// Signed uses the sbyte range of -128..127; otherwise the byte range of
						// 0..255.
						return (_subtype == CommunicationObjectController.Subtype.signed) ? sbyte.MinValue : byte.MinValue;
					case CommunicationObjectController.Type._16Bit:
						if (_subtype == CommunicationObjectController.Subtype.signed) return Int16.MinValue;
						// EIS5 minimum is the smallest base value scaled by 2^15: -20.48 * 32768 =
						// -671088.64.
						if (_subtype == CommunicationObjectController.Subtype.EIS5) return EIS5Ranges.MinBaseValue * (1 << EIS5Ranges.MaxExponent);
						return UInt16.MinValue;
					case CommunicationObjectController.Type._32Bit:
						return (_subtype == CommunicationObjectController.Subtype.signed) ? Int32.MinValue : (decimal)UInt32.MinValue;
					case CommunicationObjectController.Type._none:
						return 0;
					default:
						throw new Exception("not defined for type: " + _type.ToString() + " " + _subtype.ToString());
				}
			}
		}

		public decimal Maximum
		{
			get
			{
				switch (_type)
				{
					case CommunicationObjectController.Type._1Bit:
						return 1;
					case CommunicationObjectController.Type._2Bit:
						return 3;
					case CommunicationObjectController.Type._4Bit:
						return 15;
					case CommunicationObjectController.Type._8Bit:
						return (_subtype == CommunicationObjectController.Subtype.signed) ? sbyte.MaxValue : byte.MaxValue;
					case CommunicationObjectController.Type._16Bit:
						if (_subtype == CommunicationObjectController.Subtype.signed) return Int16.MaxValue;
						// EIS5 maximum: 20.47 * 32768 = 670760.96.
						if (_subtype == CommunicationObjectController.Subtype.EIS5) return EIS5Ranges.MaxBaseValue * (1 << EIS5Ranges.MaxExponent);
						return UInt16.MaxValue;
					case CommunicationObjectController.Type._32Bit:
						return (_subtype == CommunicationObjectController.Subtype.signed) ? Int32.MaxValue : (decimal)UInt32.MaxValue;
					case CommunicationObjectController.Type._none:
						// The none type has an empty range of 0..0.
						return 0;
					default:
						throw new Exception("not defined for type: " + _type.ToString() + " " + _subtype.ToString());
				}
			}
		}

		public decimal Precision
		{
			get
			{
				// EIS5 base values carry two decimal places, so the step is 0.01. All other types
				// are integral.
				if (_subtype == CommunicationObjectController.Subtype.EIS5) return 0.01m;
				return 1;
			}
		}

		public int DecimalPlacesOfPrecision
		{
			get
			{
				if (_subtype == CommunicationObjectController.Subtype.EIS5) return 2;
				return 0;
			}
		}

		/// <summary>
		/// For non-EIS5 types, values outside the range are replaced by the bound. For example, 200
		/// on a signed 8-bit type becomes 127, and -5 on an unsigned one becomes 0. Values inside
		/// the range are rounded to DecimalPlacesOfPrecision, which is 0 here. EIS5 values are
		/// never clamped: a float passes through unchanged, and any other value is converted by
		/// CreateFloatBestMatching.
		/// </summary>
		public FloatableValue AdaptToType(FloatableValue value)
		{
			if (_subtype == CommunicationObjectController.Subtype.EIS5)
			{
				if (value.IsFloat) return value;
				else return FloatableValue.CreateFloatBestMatching(value.Value);
			}
			else
			{
				decimal dvalue = value.Value;
				if (dvalue < Minimum) return CreateMinValue();
				if (dvalue > Maximum) return CreateMaxValue();
				return value.Rounded(DecimalPlacesOfPrecision);
			}
		}


		// private ---------------------------------------


		private FloatableValue CreateMaxValue()
		{
			if (_subtype == CommunicationObjectController.Subtype.EIS5)
			{
				// Builds the largest base value with exponent 15, the same bound that Maximum
				// computes as a decimal.
				return FloatableValue.CreateFloat(EIS5Ranges.MaxBaseValue, EIS5Ranges.MaxExponent);
			}
			else return FloatableValue.Create(Maximum);
		}

		private FloatableValue CreateMinValue()
		{
			if (_subtype == CommunicationObjectController.Subtype.EIS5)
			{
				// Smallest base value with exponent 15, matching Minimum.
				return FloatableValue.CreateFloat(EIS5Ranges.MinBaseValue, EIS5Ranges.MaxExponent);
			}
			else return FloatableValue.Create(Minimum);
		}

		private static CommunicationObjectController.Type TypeOf(IElement element)
		{
			if (IsExternalInOrOut(element)) return CommunicationObjectController.GetType(element);
			// The comparer's type parameter is converted to an int and cast to the enum. The value
			// is not range-checked here.
			if (element.TemplateId == TemplateDefinitions.s_templateIdValueComparer) return (CommunicationObjectController.Type) System.Convert.ToInt32(element.GetParameter(ParameterDefinitions.ValueComparerTypeParameterName).Value);
			// Any template other than external in/out or value comparer has no type and is
			// rejected.
			throw new ArgumentException("Element " + element.TemplateId + " does not have a Type");
		}

		private static bool IsExternalInOrOut(IElement element)
		{
			return element.TemplateId == TemplateDefinitions.s_templateIdExternalIn || element.TemplateId == TemplateDefinitions.s_templateIdExternalOut;
		}

		private static CommunicationObjectController.Subtype SubtypeOf(IElement element)
		{
			if (IsExternalInOrOut(element)) return CommunicationObjectController.GetSubtype(element);
			if (element.TemplateId == TemplateDefinitions.s_templateIdValueComparer) return (CommunicationObjectController.Subtype) System.Convert.ToInt32(element.GetParameter(ParameterDefinitions.ValueComparerSubtypeParameterName).Value);
			throw new ArgumentException("Element " + element.TemplateId + " does not have a Subtype");
		}


		private readonly CommunicationObjectController.Type _type;
		private readonly CommunicationObjectController.Subtype _subtype;


		// nasty details: overflow EIS5 values--------------------------


		public struct EIS5Ranges
		{
			/// <summary>
			/// decimal(lo, mid, hi, isNegative, scale): 2048 with scale 2 and negative sign gives
			/// -20.48.
			/// </summary>
			public static readonly decimal MinBaseValue = new decimal(2048, 0, 0, true, 2);
			/// <summary>
			/// 2047 with scale 2 gives 20.47. Together with 366, this sets the base value range to
			/// -20.48..20.47 in steps of 0.01.
			/// </summary>
			public static readonly decimal MaxBaseValue = new decimal(2047, 0, 0, false, 2);
			public static readonly int MinExponent = 0;
			/// <summary>
			/// Exponents run from 0 to 15. Minimum and Maximum scale by 1 &lt;&lt; 15 = 32768.
			/// </summary>
			public static readonly int MaxExponent = 15;
		}
	}
}
