/*
 * Holds the 14-byte download image of one value comparator and converts between that image, the
 * element it describes and readable values. An instance is filled in one of two ways. From an
 * element, the protected getters read the element's parameters and in/out points, and the
 * Initialize methods write them into fixed byte positions. From a larger image, ExtractFromImage
 * copies out one comparator's slice. The static getters and Dump decode a raw image without an
 * instance, while the public properties decode the instance's own bytes. Byte 0 holds the operator
 * and byte 1 the object type. Bytes 2, 4, 6 and 8 start the four link slots, and bytes 10 to 13
 * hold the offset.
 */
using System;
using pelrivik.DownloadImageHelper;
using DeviceCreateImage;
using static LogicTimeDefinitions.ParameterDefinitions;
using static LogicTimeDefinitions.TemplateDefinitions;
using LSGLLogicInterfaces;
using MelriVel;

namespace DownloadComponent.Parameter
{
	/// <summary>
	/// Kapselt alle Formen des Value Comparators
	/// </summary>
	public class ValueComparatorParameter : IDumpable
	{
		/// <summary>
		/// Set only by the element constructor; the protected getters dereference it, so they work
		/// only on instances built from an element.
		/// </summary>
		LSGLLogicInterfaces.IElement _theElement;
		byte[] _image = new byte[ImageSize];
		/// <summary>
		/// Stays -1 for an empty instance; otherwise it holds the element index or the comparator's
		/// position in the full image.
		/// </summary>
		long _index = -1;

		public ValueComparatorParameter()
		{
			InitializeEmpty();
		}

		public ValueComparatorParameter(IElement element)
		{
			_theElement = element;
			_index = DownloadImage.GetElementIndex(_theElement);
			CreateFromElement();
		}

		/// <summary>
		/// Chains to the private constructor with a copied slice, so writes to this instance's
		/// image don't reach completeImage; no element is attached.
		/// </summary>
		public ValueComparatorParameter(byte[] completeImage, int index)
			: this(ExtractFromImage(completeImage, index))
		{
			_index = index;
		}

		private ValueComparatorParameter(byte[] image)
		{
			_image = image;
		}

		public static byte[] ExtractFromImage(byte[] image, int comparatorNumber)
		{
			// Comparators sit back to back in ImageSize steps, so comparator 3 is copied from
			// bytes 42 to 55; Array.Copy throws if the source ends before that.
			byte[] b = new byte[ImageSize];
			Array.Copy(image, comparatorNumber * ImageSize, b, 0, ImageSize);
			return b;
		}

		public static ValueComparerOperator GetComparatorType(byte[] image)
		{
			return (ValueComparerOperator)image[0];
		}
		public static DownloadDefinitions.ValueComparatorObjectTypes GetObjectType(byte[] image)
		{
			return (DownloadDefinitions.ValueComparatorObjectTypes)image[1];
		}
		public static byte[] GetInputE1(byte[] image)
		{
			return StandardIoParameter.ExtractImageAt(image, 2);
		}
		public static byte[] GetInputE2(byte[] image)
		{
			return StandardIoParameter.ExtractImageAt(image, 4);
		}
		public static byte[] GetOutputA(byte[] image)
		{
			return StandardIoParameter.ExtractImageAt(image, 6);
		}
		public static byte[] GetOutputOverflow(byte[] image)
		{
			return StandardIoParameter.ExtractImageAt(image, 8);
		}
		/// <summary>
		/// Reads only the two bytes at 10 and 11 as a little-endian value; bytes 12 and 13 of the
		/// offset field are not included.
		/// </summary>
		public static UInt16 GetOffset(byte[] image)
		{
			return LittleEndian.ByteArrayToUInt16(image, 10);
		}

		public static string Dump(byte[] image)
		{
			string tpl = "ComparatorType={0} ObjectType={1} InputE1=({2}) InputE2=({3}) OutputA=({4}) OutputOverflow=({5}) Offset={6}";
			return string.Format(tpl,
					GetComparatorType(image).ToString(),
					GetObjectType(image).ToString(),
					StandardIoParameter.Dump(GetInputE1(image)),
					StandardIoParameter.Dump(GetInputE2(image)),
					StandardIoParameter.Dump(GetOutputA(image)),
					StandardIoParameter.Dump(GetOutputOverflow(image)),
					GetOffset(image).ToString());
		}

		/// <summary>
		/// Each Initialize method copies a sub-image to its fixed position; this one starts at 6,
		/// where GetOutputA and Output read it back.
		/// </summary>
		protected void InitializeOutputA(StandardIoParameter output)
		{
			for (int i = 0; i < output.AsImage.GetLength(0); i++)
			{
				_image[6 + i] = output.AsImage[i];
			}
		}

		protected void InitializeOutputOverflow(StandardIoParameter output)
		{
			for (int i = 0; i < output.AsImage.GetLength(0); i++)
			{
				_image[8 + i] = output.AsImage[i];
			}
		}

		protected void InitializeInputE1(StandardIoParameter input)
		{
			for (int i = 0; i < input.AsImage.GetLength(0); i++)
			{
				_image[2 + i] = input.AsImage[i];
			}
		}

		protected void InitializeInputE2(StandardIoParameter input)
		{
			for (int i = 0; i < input.AsImage.GetLength(0); i++)
			{
				_image[4 + i] = input.AsImage[i];
			}
		}

		protected void InitializeComparatorType(ValueComparerOperator type)
		{
			_image[0] = (byte)type;
		}

		protected void InitializeObjectType(DownloadDefinitions.ValueComparatorObjectTypes objectType)
		{
			_image[1] = (byte)objectType;
		}

		/// <summary>
		/// Copies as many bytes as theValue has, starting at 10. A four-byte value fills bytes 10
		/// to 13; anything longer runs past the 14-byte image and Array.Copy throws.
		/// </summary>
		protected void InitializeOffset(byte[] theValue)
		{
			Array.Copy(theValue, 0, _image, 10, theValue.GetLength(0));
		}

		/// <summary>
		/// Builds the image of an unconnected comparator: undefined operator and object type,
		/// default link slots and a zero offset.
		/// </summary>
		protected void InitializeEmpty()
		{
			_image.Initialize();
			InitializeComparatorType(ValueComparerOperator.undefinied);
			InitializeObjectType(DownloadDefinitions.ValueComparatorObjectTypes.Undefined);
			InitializeInputE1(new StandardIoParameter());
			InitializeInputE2(new StandardIoParameter());
			InitializeOutputA(new StandardIoParameter());
			InitializeOutputOverflow(new StandardIoParameter());

			InitializeOffset(LittleEndian.UInt32ToByteArray(0));
		}

		/// <summary>
		/// Every element-reading getter below is evaluated here. Offset reads
		/// ValueComparatorObjectType again to choose how the offset text is encoded.
		/// </summary>
		protected void CreateFromElement()
		{
			_image.Initialize();
			InitializeComparatorType(ValueComparatorType);
			InitializeObjectType(ValueComparatorObjectType);
			InitializeInputE1(new StandardIoParameter(LinkTypeE1, LinkNumberE1));
			InitializeInputE2(new StandardIoParameter(LinkTypeE2, LinkNumberE2));
			InitializeOutputA(new StandardIoParameter(LinkTypeOutputA, LinkNumberOutputA));
			InitializeOutputOverflow(new StandardIoParameter(LinkTypeOutputOverflow, LinkNumberOutputOverflow));
			InitializeOffset(Offset);

		}

		/// <summary>
		/// Encodes the offset parameter text as little-endian bytes. Missing or empty text gives
		/// four zero bytes. The fixed 16-bit object type is encoded through FloatableValue. Every
		/// other type is written as a signed or unsigned 32-bit integer, chosen by the sign.
		/// </summary>
		protected byte[] Offset
		{
			get
			{
				string offsetAsString = _theElement.GetParameter(ValueComparerOffsetParameterName).Value;
				if (offsetAsString != null && offsetAsString != "")
				{
					if (ValueComparatorObjectType == DownloadDefinitions.ValueComparatorObjectTypes._16BitEIBFixed)
					{
						return LittleEndian.FloatableValueToByteArray(FloatableValue.FromString(offsetAsString));
					}
					else if (Int64.Parse(offsetAsString) < 0)
					{
						// Int64.Parse only tests the sign, so text such as 4000000000, beyond
						// Int32 but within UInt32, takes the unsigned branch; -5 becomes bytes FB
						// FF FF FF.
						return LittleEndian.Int32ToByteArray(Int32.Parse(offsetAsString));
					}
					else
					{
						return LittleEndian.UInt32ToByteArray(UInt32.Parse(offsetAsString));
					}
				}
				return LittleEndian.UInt32ToByteArray(0);

			}
		}

		/// <summary>
		/// The link number is the element index the point connects to, cast to Int16.
		/// </summary>
		protected Int16 LinkNumberOutputOverflow
		{
			get
			{
				IOutPoint outPoint = _theElement.GetOutPoint(ValueComparerOverflowOutName);
				return (Int16)DownloadImage.GetElementIndexForOutPoint(outPoint);
			}
		}

		protected Int16 LinkNumberOutputA
		{
			get
			{
				IOutPoint outPoint = _theElement.GetOutPoint(ValueComparerOutName);
				return (Int16)DownloadImage.GetElementIndexForOutPoint(outPoint);
			}
		}

		/// <summary>
		/// Paired with LinkNumberOutputA to build the output slot; each getter looks the point up
		/// by name on its own.
		/// </summary>
		protected DownloadDefinitions.LinkTypes LinkTypeOutputA
		{
			get
			{
				IOutPoint outPoint = _theElement.GetOutPoint(ValueComparerOutName);
				return DownloadImage.GetLinkTypeForOutPoint(outPoint);
			}
		}

		protected DownloadDefinitions.LinkTypes LinkTypeOutputOverflow
		{
			get
			{
				IOutPoint outPoint = _theElement.GetOutPoint(ValueComparerOverflowOutName);
				return DownloadImage.GetLinkTypeForOutPoint(outPoint);
			}
		}

		protected DownloadDefinitions.LinkTypes LinkTypeE1
		{
			get
			{
				IInPoint inPoint = _theElement.GetInPoint(ValueComparerIn1Name);
				return DownloadImage.GetLinkTypeForInPoint(inPoint);
			}
		}

		protected DownloadDefinitions.LinkTypes LinkTypeE2
		{
			get
			{
				IInPoint inPoint = _theElement.GetInPoint(ValueComparerIn2Name);
				return DownloadImage.GetLinkTypeForInPoint(inPoint);
			}
		}

		protected Int16 LinkNumberE1
		{
			get
			{
				IInPoint inPoint = _theElement.GetInPoint(ValueComparerIn1Name);
				return (Int16)DownloadImage.GetElementIndexForInPoint(inPoint);
			}
		}

		protected Int16 LinkNumberE2
		{
			get
			{
				IInPoint inPoint = _theElement.GetInPoint(ValueComparerIn2Name);
				return (Int16)DownloadImage.GetElementIndexForInPoint(inPoint);
			}
		}

		/// <summary>
		/// Combines the stored type and subtype parameters into the single object type written to
		/// byte 1. Both values must be numeric text that fits a byte, or Convert.ToByte throws.
		/// </summary>
		protected DownloadDefinitions.ValueComparatorObjectTypes ValueComparatorObjectType
		{
			get
			{
				byte objectType = Convert.ToByte(_theElement.GetParameter(ValueComparerTypeParameterName).Value);
				byte objectSubtype = Convert.ToByte(_theElement.GetParameter(ValueComparerSubtypeParameterName).Value);
				return DownloadDefinitions.TypeAndSubtypeToValueComparatorType((CommunicationObjectController.Type)objectType, (CommunicationObjectController.Subtype)objectSubtype);
			}
		}

		protected ValueComparerOperator ValueComparatorType
		{
			get
			{
				byte opType = Convert.ToByte(_theElement.GetParameter(ValueComparerOperatorParameterName).Value);
				return (ValueComparerOperator)opType;
			}
		}

		/// <summary>
		/// The reverse of the mapping used in ValueComparatorObjectType, applied to byte 1;
		/// ObjectType and ObjectSubType each call it and keep one of the two results.
		/// </summary>
		private void GetTypeAndSubtype(out CommunicationObjectController.Type type, out CommunicationObjectController.Subtype subtype)
		{
			DownloadDefinitions.TypeAndSubtypeFromValueComparatorType((DownloadDefinitions.ValueComparatorObjectTypes)AsImage[1], out type, out subtype);
		}

		public StandardIoParameter Input1
		{
			get { return new StandardIoParameter(AsImage, 2); }
		}
		public StandardIoParameter Input2
		{
			get { return new StandardIoParameter(AsImage, 4); }
		}
		public StandardIoParameter Output
		{
			get { return new StandardIoParameter(AsImage, 6); }
		}
		public StandardIoParameter Overflow
		{
			get { return new StandardIoParameter(AsImage, 8); }
		}
		/// <summary>
		/// Assembles bytes 10 to 13 little-endian, so 2C 01 00 00 gives 300. For a 16-bit EIS5
		/// comparator, only the low 16 bits go into Eis5 of a zero FloatableValue; other types use
		/// the full unsigned number, so a stored -5 reads as 4294967291.
		/// </summary>
		public FloatableValue OffsetValue
		{
			get
			{
				UInt32 offset = (UInt32)(((UInt32)AsImage[13] << 24) | (UInt32)((UInt32)AsImage[12] << 16) | (UInt32)((UInt32)AsImage[11] << 8) | (UInt32)AsImage[10]);
				if (ObjectType == CommunicationObjectController.Type._16Bit &&
					ObjectSubType == CommunicationObjectController.Subtype.EIS5)
				{
					FloatableValue flv = FloatableValue.Create(0.0M);
					flv.Eis5 = (UInt16)offset;
					return flv;
				}
				else
				{
					return FloatableValue.Create(offset);
				}
			}
		}
		public ValueComparerOperator OperatorType
		{
			get { return (ValueComparerOperator)(AsImage[0]); }
		}

		/// <summary>
		/// An operator byte of 255 counts as undefined, and any other value as defined.
		/// </summary>
		public bool IsDefined
		{
			get { return AsImage[0] != 255; }
		}

		public CommunicationObjectController.Type ObjectType
		{
			get
			{
				GetTypeAndSubtype(out CommunicationObjectController.Type type, out CommunicationObjectController.Subtype subtype);
				return type;
			}
		}


		public CommunicationObjectController.Subtype ObjectSubType
		{
			get
			{
				GetTypeAndSubtype(out CommunicationObjectController.Type type, out CommunicationObjectController.Subtype subtype);
				return subtype;
			}
		}
		public static int ImageSize	{ get { return 14; } }
		public IElement Element	{ get { return _theElement; } }
		public byte[] AsImage { get { return _image; } }
		public long ElementIndex { get { return _index; } }
		/// <summary>
		/// Prefixes the decoded image with ElementIndex, which is -1 for an empty instance.
		/// </summary>
		public string DumpIntoString()
		{
			return string.Format("ValueComparator {0}: {1}", _index, Dump(_image));
		}
	}
}
