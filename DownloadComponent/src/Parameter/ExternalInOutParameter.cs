using System;
using MelriVel;
using LSGLLogicInterfaces;
using static LogicTimeDefinitions.ParameterDefinitions;
using LogicTimeDefinitions;

namespace DownloadComponent.Parameter
{
	/// <summary>
	/// This class helps handling the external in/outs.
	/// </summary>
	/// <remarks>
	/// The class helps copying the right data to the right position
	/// in the image and reading the image from a device and extract
	/// the data it has to use in the specific object instance.
	/// </remarks>
	public class ExternalInOutParameter : IDumpable
	{
		/// <summary>
		/// Element the parameter refers to.
		/// </summary>
		private IElement _theElement;

		/// <summary>
		/// Image of the In/Out parameter data.
		/// </summary>
		private byte[] _image = new byte[ImageSize];

		/// <summary>
		/// Index of the In/Out in the complete in- and out-list.
		/// </summary>
		private long _index = -1;

		/// <summary>
		/// Creates an empty instance of the external In/Out
		/// </summary>
		public ExternalInOutParameter()
		{
			// Produces the image marked as undefined, as used for unused slots.
			InitializeEmpty();
		}

		/// <summary>
		/// Returns the instance of this class for a specific external In/Out
		/// from a complete image and the values from a given count of the structure.
		/// </summary>
		/// <param name="completeImage">Complete image the data is used from</param>
		/// <param name="index">External In/Out number; If set to -1, the index is not set</param>
		/// <returns>New instance of the class</returns>
		public ExternalInOutParameter(byte[] completeImage, int index)
			: this(ExtractFromImage(completeImage, index))
		{
			// The image is a copy taken from the complete image, so changing it leaves
			// completeImage untouched.
			_index = index;
		}

		/// <summary>
		/// Creates a new class from an image.
		/// </summary>
		/// <param name="image">Image to fill the class with</param>
		private ExternalInOutParameter(byte[] image)
		{
			_image = image;
		}

		/// <summary>
		/// Creates a new object of type "ExternalInOutParameter"
		/// out of a lgt-File element.
		/// The parameters are set from the single sub-
		/// elements of the element (In, Out, InOut).
		/// </summary>
		/// <param name="inOut">The element the parameters shall be generated from</param>
		public ExternalInOutParameter(IElement inOut)
		{
			_theElement = inOut;
			// The index must be set before CreateFromElement, which relies on _theElement already
			// being assigned.
			_index = ObjectNumberByElement;
			CreateFromElement();
		}

		/// <summary>
		/// Extracts the image from a complete image at a given position.
		/// </summary>
		/// <param name="image">Complete image of all external In/Outs</param>
		/// <param name="elementNumber">Number of the external In/Out parameter</param>
		/// <returns>Byte array of the parameter</returns>
		public static byte[] ExtractFromImage(byte[] image, int elementNumber)
		{
			byte[] singleImage = new byte[ImageSize];
			// Records are laid out back to back, ImageSize bytes apiece; entry 3 starts at byte 30
			// and the complete image must reach byte 39.
			Array.Copy(image, elementNumber * ImageSize, singleImage, 0, ImageSize);
			return singleImage;
		}

		/// <summary>
		/// Returns the value of the "SendFlag" parameter.
		/// </summary>
		/// <param name="image">Image the parameter shall be read from</param>
		/// <returns>Value of the SendFlag parameter</returns>
		public static SendType GetSendFlag(byte[] image)
		{
			// Byte 0 layout: bit 0 holds the send flag, bits 1 to 7 hold the object type.
			byte theValue = (byte) (image[0] & 0x01);
			return (SendType) theValue;
		}

		/// <summary>
		/// Returns the <see cref="DownloadDefinitions.ObjectTypes"/> stored in the image.
		/// </summary>
		/// <param name="image">To read the object type from</param>
		/// <returns>Type stored in the image</returns>
		public static DownloadDefinitions.ObjectTypes GetObjectType(byte[] image)
		{
			// A whole byte of 0xFF marks an unused slot and is checked before decoding the shifted
			// type bits.
			if (image[0] == 0xFF)
				return DownloadDefinitions.ObjectTypes.Undefined;

			byte theValue = (byte) (image[0] >> 1);
			return (DownloadDefinitions.ObjectTypes) theValue;
		}

		/// <summary>
		/// Returns the value of the "HotBootMode" parameter.
		/// </summary>
		/// <param name="image">Image the parameter shall be read from</param>
		/// <returns>Value of the "HotBootMode" parameter</returns>
		public static HotBootMode GetInitialTypeHotBoot(byte[] image) {
			// Byte 1 layout: low nibble holds the hot boot mode, high nibble the cold boot mode.
			byte theValue = (byte) (image[1] & 0x0F);
			return (HotBootMode) theValue;
		}

		/// <summary>
		/// Returns the value of the "ColdBootMode" parameter.
		/// </summary>
		/// <param name="image">Image the parameter shall be read from</param>
		/// <returns>Value of the "ColdBootMode" parameter</returns>
		public static ColdBootMode GetInitialTypeColdBoot(byte[] image) {
			 byte theValue = (byte) ((image[1] & 0xF0) >> 4);
			return (ColdBootMode) theValue;
		}

		/// <summary>
		/// Returns the value of the "HotBootInitialValue" parameter.
		/// </summary>
		/// <param name="image">Image the parameter shall be read from</param>
		/// <returns>Value of the "HotBootInitialValue" parameter</returns>
		public static UInt32 GetInitialValueHotBoot(byte[] image) {
			// Bytes 2 to 5 hold the hot boot value and bytes 6 to 9 the cold boot value, each four
			// bytes, low byte first.
			return LittleEndian.ByteArrayToUInt32(image, 2);
		}

		/// <summary>
		/// Returns the value of the "ColdBootInitialValue" parameter.
		/// </summary>
		/// <param name="image">Image the parameter shall be read from</param>
		/// <returns>Value of the "ColdBootInitialValue" parameter</returns>
		public static UInt32 GetInitialValueColdBoot(byte[] image) {
			return LittleEndian.ByteArrayToUInt32(image, 6);
		}

		/// <summary>
		/// Dumps an image as a string
		/// </summary>
		/// <param name="image">Image to dump</param>
		/// <returns>Dumped string</returns>
		public static string Dump(byte[] image) {
			string toRet = "Type={0} " +
				"SendFlag={1} " +
				"HotBootMode={2} " +
				"ColdBootMode={3} " +
				"HotBootInitialValue={4} " +
				"ColdBootInitialValue={5}";
			return string.Format(toRet,
				GetObjectType(image).ToString(),
				GetSendFlag(image).ToString(),
				GetInitialTypeHotBoot(image).ToString(),
				GetInitialTypeColdBoot(image).ToString(),
				GetInitialValueHotBoot(image).ToString(),
				GetInitialValueColdBoot(image).ToString());
		}
		/// <summary>
		/// Initializes an empty image
		/// </summary>
		protected void InitializeEmpty() {
			// Array.Initialize does nothing for byte arrays, so the setters below OR their bits
			// into whatever the array already holds; here it is the fresh zeroed field.
			_image.Initialize();
			InitializeObjectType(DownloadDefinitions.ObjectTypes.Undefined);
			// OR-ing 0xFF fills all of byte 0 regardless of the object type, giving the 0xFF
			// marker that GetObjectType reads back as Undefined.
			InitializeSendFlag((SendType) 0xFF);
			InitializeWarmBootType((HotBootMode) 0x0);
			InitializeColdBootType((ColdBootMode) 0x0);
			InitializeColdBootValue(LittleEndian.UInt32ToByteArray(0));
			InitializeWarmBootValue(LittleEndian.UInt32ToByteArray(0));
		}
		/// <summary>
		/// Fills the in awting the initial value of the warm boot start.
		/// </summary>
		/// <param name="theValue">To set as the initial value for warm boot mode</param>
		protected void InitializeWarmBootValue(byte[] theValue) {
			// Copies as many bytes as the array holds; more than four would overwrite the cold
			// boot value at offset 6.
			Array.Copy(theValue, 0, _image, 2, theValue.GetLength(0));
		}
		/// <summary>
		/// Fills the in awting the initial value of the cold boot start.
		/// </summary>
		/// <param name="theValue">To set as the initial value for cold boot mode</param>
		protected void InitializeColdBootValue(byte[] theValue) {
			// Offset 6 plus four bytes fills the ten-byte record exactly; a longer array makes
			// Array.Copy throw.
			Array.Copy(theValue, 0, _image, 6, theValue.GetLength(0));
		}
		/// <summary>
		/// Initializes the object type.
		/// </summary>
		/// <param name="objectType">New <see cref="ObjectTypes"/></param>
		protected void InitializeObjectType(DownloadDefinitions.ObjectTypes objectType) {
			// Uses OR, so it must only run on a zeroed byte 0; setting a second type would merge
			// the bits. Types above 127 lose their top bit in the shift.
			_image[0] |= (byte) (((byte) objectType) << 1);
		}
		/// <summary>
		/// Initializes the SendFlag
		/// </summary>
		/// <param name="sendType">To set the send flag to</param>
		protected void InitializeSendFlag(SendType sendType) {
			// The send type is OR-ed in without masking, so any value above 1 spills into the type
			// bits.
			_image[0] |= (byte) sendType;
		}
		/// <summary>
		/// Initializes the warm boot type
		/// </summary>
		/// <param name="warmBootMode">To set the warm boot type to</param>
		protected void InitializeWarmBootType(HotBootMode warmBootMode) {
			// No mask is applied; a mode above 15 spills into the cold boot nibble.
			_image[1] |= (byte) warmBootMode;
		}
		/// <summary>
		/// Initializes the cold boot type
		/// </summary>
		/// <param name="coldBootMode">To set the cold boot type to</param>
		protected void InitializeColdBootType(ColdBootMode coldBootMode) {
			// Mode values above 15 lose their upper bits in the shift.
			_image[1] |= (byte) (((byte)coldBootMode) << 4);
		}
		/// <summary>
		/// Determines the object type of a given element.
		/// </summary>
		/// <param name="element">Element to get the object type from</param>
		/// <returns>Object type of the element, if it exists; otherwise DownloadDefinitions.ObjectTypes.Undefined is returned</returns>
		protected DownloadDefinitions.ObjectTypes GetObjectType(IElement element) {
			// Order matters: a linked staircase light or bidirectional gate counts as InOut even
			// when its template is an extern in or out.
			if (element == null) {
				return DownloadDefinitions.ObjectTypes.Undefined;
			} else if (CommunicationObjectController.IsInLinkedToStaircaselight(element) ||
				CommunicationObjectController.IsInOutLinkedToBidirectionalGate(element)) {
				return DownloadDefinitions.ObjectTypes.InOut;
			} else if (TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId) ==
				TemplateDefinitions.ElementTypes.ElementTypeInput) {
				return DownloadDefinitions.ObjectTypes.Input;
			} else if (TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId) ==
				TemplateDefinitions.ElementTypes.ElementTypeOutput) {
				return DownloadDefinitions.ObjectTypes.Output;
			}
			// Any element that is not an in, an out or a linked InOut stops image creation instead
			// of writing a slot.
			throw new ArgumentException("Undefined element(" + element.ToString() + ")");
		}
		/// <summary>
		/// Initializes the class with the values from an element in the lgt-file.
		/// </summary>
		protected void CreateFromElement() {
			// Relies on the image still being the zeroed field from construction, because every
			// setter below ORs its bits in.
			_image.Initialize();
			InitializeObjectType(GetObjectType(_theElement));
			InitializeSendFlag((SendType) SendOnChange);
			InitializeWarmBootType((HotBootMode) WarmBootType);
			InitializeColdBootType((ColdBootMode) ColdBootType);
			InitializeColdBootValue(ColdBootInitialValue);
			InitializeWarmBootValue(WarmBootInitialValue);
		}
		/// <summary>
		/// Returns the number of the In/Out as it is set in the lgt-file element.
		/// </summary>
		protected long ObjectNumberByElement {
			get {
				// The unique object number parameter must be numeric, or Convert.ToInt32 throws.
				int uniqueObjectNumber = Convert.ToInt32(_theElement.GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value);
				return DownloadDefinitions.GetObjectNumberFromUniqueObejctNumber(uniqueObjectNumber);
			}
		}
		/// <summary>
		/// Determines the <see cref="ColdBootInitialValue"/> as it is set in the lgt-file element.
		/// </summary>
		protected byte[] ColdBootInitialValue {
			get {
				DownloadDefinitions.ObjectTypes elementType = GetObjectType(_theElement);
				// Outputs and bidirectional InOuts carry no initial value, so zero is written.
				if ((elementType == DownloadDefinitions.ObjectTypes.Output) ||
					(elementType == DownloadDefinitions.ObjectTypes.Undefined)) {
					return LittleEndian.UInt32ToByteArray(0);
				} else if (elementType == DownloadDefinitions.ObjectTypes.InOut &&
					CommunicationObjectController.IsInOutLinkedToBidirectionalGate(_theElement))
				{
					return LittleEndian.UInt32ToByteArray(0);
				}
				string theValue = _theElement.GetParameter(ParameterDefinitions.ColdBootInitialValueParameterName).Value;
				// Floatable values are two bytes only; InitializeColdBootValue then rewrites just
				// bytes 6 and 7, leaving 8 and 9 zero.
				if (CommunicationObjectController.GetSubtype(_theElement) == CommunicationObjectController.Subtype.EIS5) {
					return LittleEndian.FloatableValueToByteArray(FloatableValue.FromString(theValue));
				}
				// Negative text is encoded as an Int32 two's complement: -1 gives FF FF FF FF.
				// Values outside the int and uint ranges throw.
				if (Int64.Parse(theValue) < 0) {
					return LittleEndian.Int32ToByteArray(Int32.Parse(theValue));
				}
				return LittleEndian.UInt32ToByteArray(UInt32.Parse(theValue));
			}
		}
		/// <summary>
		/// Determines the <see cref="WarmBootInitialValue"/> as it is set in the lgt-file element.
		/// </summary>
		protected byte[] WarmBootInitialValue {
			get {
				// Same rules as ColdBootInitialValue, read from the hot boot parameter and written
				// at offset 2.
				DownloadDefinitions.ObjectTypes elementType = GetObjectType(_theElement);
				if ((elementType == DownloadDefinitions.ObjectTypes.Output) ||
					(elementType == DownloadDefinitions.ObjectTypes.Undefined)) {
					return LittleEndian.UInt32ToByteArray(0);
				} else if (elementType == DownloadDefinitions.ObjectTypes.InOut &&
					CommunicationObjectController.IsInOutLinkedToBidirectionalGate(_theElement)) {
					return LittleEndian.UInt32ToByteArray(0);
				}
				string theValue = _theElement.GetParameter(ParameterDefinitions.HotBootInitialValueParameterName).Value;

				if (CommunicationObjectController.GetSubtype(_theElement) == CommunicationObjectController.Subtype.EIS5) {
					// Floatable values fill only bytes 2 and 3; bytes 4 and 5 stay zero.
					return LittleEndian.FloatableValueToByteArray(FloatableValue.FromString(theValue));
				}
				if (Int64.Parse(theValue) < 0) {
					return LittleEndian.Int32ToByteArray(Int32.Parse(theValue));
				}
				return LittleEndian.UInt32ToByteArray(UInt32.Parse(theValue));
			}
		}
		/// <summary>
		/// Determines the <see cref="SendOnChange"/> as it is set in the lgt-file element.
		/// </summary>
		protected byte SendOnChange {
			get {
				DownloadDefinitions.ObjectTypes theObjectType = GetObjectType(_theElement);
				// Inputs always send 0; only the staircase case forces 1 and all other outputs
				// read the configured send type.
				if (theObjectType == DownloadDefinitions.ObjectTypes.Input) {
					return (byte) 0;
				} else if (theObjectType == DownloadDefinitions.ObjectTypes.InOut &&
					CommunicationObjectController.IsInLinkedToStaircaselight(_theElement)) {
					return (byte) 1;  // BITWISE 'OR' WITH 1 (like in V1)
				} else {
					return System.Xml.XmlConvert.ToByte(
						_theElement.GetParameter(ParameterDefinitions.OutputSendTypeParameterName).Value);
				}
			}
		}
		/// <summary>
		/// Determines the <see cref="WarmBootType"/> as it is set in the lgt-file element.
		/// </summary>
		protected byte WarmBootType {
			get {
				DownloadDefinitions.ObjectTypes theObjectType = GetObjectType(_theElement);
				// Only inputs read the configured mode; staircase InOuts use 0 and all others
				// start with UseInitialValueWithUpdate.
				if (theObjectType == DownloadDefinitions.ObjectTypes.Input) {
					return System.Xml.XmlConvert.ToByte(
						_theElement.GetParameter(ParameterDefinitions.HotBootModeParameterName).Value);
				} else if (theObjectType == DownloadDefinitions.ObjectTypes.InOut &&
					CommunicationObjectController.IsInLinkedToStaircaselight(_theElement)) {
					return (byte) 0;
				} else {
					return (byte) HotBootMode.UseInitialValueWithUpdate;
				} 
			}
		}
		/// <summary>
		/// Determines the <see cref="ColdBootType"/> as it is set in the lgt-file element.
		/// </summary>
		protected byte ColdBootType {
			get {
				DownloadDefinitions.ObjectTypes theObjectType = GetObjectType(_theElement);
				// Mirrors WarmBootType, reading the cold boot mode parameter instead.
				if (theObjectType == DownloadDefinitions.ObjectTypes.Input) {
					return System.Xml.XmlConvert.ToByte(
						_theElement.GetParameter(ParameterDefinitions.ColdBootModeParameterName).Value);
				} else if (theObjectType == DownloadDefinitions.ObjectTypes.InOut &&
					CommunicationObjectController.IsInLinkedToStaircaselight(_theElement)) {
					return (byte) 0;
				} else  {
					return (byte) ColdBootMode.UseInitialValueWithUpdate;
				} 
			}
		} 

		/// <summary>
		/// Determines the size of this image part
		/// </summary>
		public static int ImageSize {
			get {
				// 1 flags/type byte + 1 boot mode byte + 4 hot value bytes + 4 cold value bytes.
				return 10;
			}
		}

		/// <summary>
		/// Gives the element associated with this download parameter.
		/// </summary>
		public IElement Element {
			get {
				return _theElement;
			}
		}

		/// <summary>
		/// Gives the image of this download parameter.
		/// </summary>
		public byte[] AsImage {
			get {
				return _image;
			}
		}
		/// <summary>
		/// Gives the element number of this external In/Out
		/// </summary>
		public long ElementIndex {
			get {
				return _index;
			}
		}
		/// <summary>
		/// Determines if the instance is defined.
		/// </summary>
		public bool IsDefined {
			get {
				// Uses the type decoded from the image, so a slot built from an element is defined
				// unless its type decodes as Undefined.
				return !(ObjectType == DownloadDefinitions.ObjectTypes.Undefined);
			}
		}

		/// <summary>
		/// Determines the object type of this parameter.
		/// </summary>
		public DownloadDefinitions.ObjectTypes ObjectType {
			get {
				return GetObjectType(AsImage);
			}
		}

		/// <summary>
		/// Determines if a value shall be sent only or on each change.
		/// </summary>
		public SendType SendType {
			get {
				return GetSendFlag(AsImage);
			}
		}

		/// <summary>
		/// Determines the cold boot mode.
		/// </summary>
		public ColdBootMode ColdBootMode {
			get {
				return GetInitialTypeColdBoot(AsImage);
			}
		}

		/// <summary>
		/// Determines the warm boot mode.
		/// </summary>
		public HotBootMode HotBootMode {
			get {
				return GetInitialTypeHotBoot(AsImage);
			}
		}

		/// <summary>
		/// Determines the initial value for the cold boot condition.
		/// </summary>
		public UInt32 InitialValueColdBoot {
			get {
				return LittleEndian.ByteArrayToUInt32(AsImage, 6);
			}
		}

		/// <summary>
		/// Determines the initial value for the warm boot condition.
		/// </summary>
		public UInt32 InitialValueHotBoot {
			get {
				return LittleEndian.ByteArrayToUInt32(AsImage, 2);
			}
		}
		/// <summary>
		/// Dumps this Object to a String.
		/// </summary>
		/// <returns>Dump of this string</returns>
		public string DumpIntoString() {
			return string.Format("External In/Out ({0}): {1}",
				_index, Dump(_image));
		}
	}
}
