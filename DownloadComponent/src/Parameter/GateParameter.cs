using System;
using LSGLLogicInterfaces;
using LogicTimeDefinitions;
using static LogicTimeDefinitions.ParameterDefinitions;

namespace DownloadComponent.Parameter
{
	/// <summary>
	/// This class helps handling the download parameters of a gate.
	/// </summary>
	public class GateParameter : IDumpable
	{
		/// <summary>
		/// Element the parameter refers to.
		/// </summary>
		private IElement _theElement;

		/// <summary>
		/// Image of the gate parameter data.
		/// </summary>
		private byte[] _image = new byte[ImageSize];

		/// <summary>
		/// Index of the element in the element list.
		/// </summary>
		private long _index = -1;

		/// <summary>
		/// Creates an empty instance of the gate object download parameter
		/// </summary>
		public GateParameter() {
			InitializeEmpty();
		}

		/// <summary>
		/// Returns the instance of this class for a specific gate object
		/// from a complete image and the values from a given count of the structure.
		/// </summary>
		/// <param name="completeImage">Complete image the data is used from</param>
		/// <param name="index">Gate; If set to -1, the index is not set</param>
		/// <returns>New instance of the class</returns>
		public GateParameter(byte[] completeImage, int index)
			: this(ExtractFromImage(completeImage, index)) {
			// The image is a copy of the slot, so changes to this instance stay out of
			// completeImage.
			_index = index;
		}

		/// <summary>
		/// Creates a new class from an image.
		/// </summary>
		/// <param name="image">Image to fill the class with</param>
		private GateParameter(byte[] image) {
			// The array is stored without copying; it must hold ImageSize bytes for the fixed
			// offsets below.
			_image = image;
		}

		/// <summary>
		/// Creates a new object of type "GateParameter"
		/// out of a lgt-File element.
		/// </summary>
		/// <param name="element">
		/// The element the parameters shall be generated from
		/// </param>
		public GateParameter(IElement element) {
			_theElement = element;
			// Index comes from the element's position in the element list, not from a parameter of
			// the element.
			_index = DownloadImage.GetElementIndex(_theElement);
			CreateFromElement();
		}

		/// <summary>
		/// Initializes the image with the <see cref="StandardIoWithNegationParameter"/>
		/// that links at the control input.
		/// </summary>
		/// <param name="controlIn">Standard in with negation at the gate</param>
		protected void InitializeControlIn(StandardIoWithNegationParameter controlIn) {
			// Layout: control in at bytes 0 to 2, left side at 3 and 4, right side at 5 to 7,
			// filter at 8, additional function at 9.
			for (int index = 0; index < controlIn.AsImage.GetLength(0); index++) {
				_image[index] = controlIn.AsImage[index];
			}
		}

		/// <summary>
		/// Initializes the image with the <see cref="StandardIoParameter"/>
		/// at the left side of the gate.
		/// </summary>
		/// <param name="leftSide">Standard input at the left side</param>
		protected void InitializeLeftSide(StandardIoParameter leftSide) {
			for (int index = 0; index < leftSide.AsImage.GetLength(0); index++) {
				// Writes from byte 3 on; a left side part longer than two bytes would overwrite
				// the right side at byte 5.
				_image[3 + index] = leftSide.AsImage[index];
			}
		}

		/// <summary>
		/// Initializes the image with the <see cref="StandardIoWithNegationParameter"/>
		/// that links at the right side of the gate.
		/// </summary>
		/// <param name="rightSide">Standard in with negation at the gate</param>
		protected void InitializeRightSide(StandardIoWithNegationParameter rightSide) {
			for (int index = 0; index < rightSide.AsImage.GetLength(0); index++) {
				// Writes from byte 5 on; a part longer than three bytes would overwrite the filter
				// byte at 8.
				_image[5 + index] = rightSide.AsImage[index];
			}
		}

		/// <summary>
		/// Initializes the image with the filter type.
		/// </summary>
		/// <param name="type">Filter type of the gate</param>
		protected void InitializeFilterType(GateFilterTypes type) {
			// Plain assignment, unlike the OR-based setters of the external in/out image, so the
			// byte is fully replaced.
			_image[8] = (byte) type;
		}

		/// <summary>
		/// Initializes the image with the additional function.
		/// </summary>
		/// <param name="function">Additional function type of the gate</param>
		protected void InitializeAdditionalFunction(GateAdditionalFunction function) {
			_image[9] = (byte) function;
		}

		/// <summary>
		/// Initializes the object with an empty image
		/// </summary>
		protected void InitializeEmpty() {
			// Array.Initialize leaves byte arrays unchanged; the parts below assign every byte so
			// nothing stale remains.
			_image.Initialize();
			InitializeControlIn(new StandardIoWithNegationParameter());
			InitializeLeftSide(new StandardIoParameter());
			InitializeRightSide(new StandardIoWithNegationParameter());
			InitializeFilterType(GateFilterTypes.FilterTypeNoFilter);
			InitializeAdditionalFunction(GateAdditionalFunction.none);
		}

		/// <summary>
		/// Initializes this instance with the link from the lgt file element.
		/// </summary>
		protected void CreateFromElement() {
			_image.Initialize();
			InitializeControlIn(new StandardIoWithNegationParameter(ControlInLinkType,
				ControlInLinkNumber, ControlInNegated));
			InitializeLeftSide(new StandardIoParameter(LeftSideLinkType, LeftSideLinkNumber));
			InitializeRightSide(new StandardIoWithNegationParameter(RightSideLinkType,
				RightSideLinkNumber, RightSideNegated));
			InitializeFilterType(FilterType);
			InitializeAdditionalFunction(FunctionType);
		}
		/// <summary>
		/// Determines if the control input is inverted
		/// </summary>
		protected bool ControlInNegated {
			get {
				IInPoint controllIn = _theElement.GetInPoint(TemplateDefinitions.GateControlInPointName);
				return controllIn.Inverted;
			}
		}
		/// <summary>
		/// Determines if the right side output is inverted
		/// </summary>
		protected bool RightSideNegated {
			get {
				IOutPoint rightSide = _theElement.GetOutPoint(TemplateDefinitions.GateOutPointName);
				return rightSide.Inverted;
			}
		}

		/// <summary>
		/// Determines the type of filter to use for the analog value.
		/// </summary>
		protected GateFilterTypes FilterType {
			get {
				// Bidirectional gates have no filter parameter, so the fixed value is used before
				// the parameter lookup.
				if (TemplateDefinitions.GetElementTypeFromTemplateId(_theElement.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate) {
					return GateFilterTypes.FilterTypeNoFilter;
				}
				// The parameter text must parse as a byte, or Convert.ToByte throws.
				return (GateFilterTypes) Convert.ToByte(_theElement.GetParameter(ParameterDefinitions.GateParameterNameFilterType()).Value);
			}
		}
		/// <summary>
		/// Determines the additional function of the gate
		/// </summary>
		protected GateAdditionalFunction FunctionType {
			get {
				// bidirectional is also what IsBidirectionalGate reads back from byte 9 to tell the
				// two gate kinds apart.
				if (TemplateDefinitions.GetElementTypeFromTemplateId(_theElement.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeBidirectionalGate) {
					return GateAdditionalFunction.bidirectional;
				}
				return (GateAdditionalFunction) Convert.ToByte(_theElement.GetParameter(ParameterDefinitions.GateParameterNameAdditionalFunction).Value);
			}
		}

		/// <summary>
		/// Determines the link type of the control input linking to this gate
		/// by looking into the the contents of the link.
		/// </summary>
		protected DownloadDefinitions.LinkTypes ControlInLinkType {
			get {
				IInPoint controllIn = _theElement.GetInPoint(TemplateDefinitions.GateControlInPointName);
				return DownloadImage.GetLinkTypeForInPoint(controllIn);
			}
		}
		/// <summary>
		/// Determines the link number of the control input linking to this gate
		/// by looking into the contents of the link
		/// </summary>
		protected short ControlInLinkNumber {
			get {
				IInPoint controllIn = _theElement.GetInPoint(TemplateDefinitions.GateControlInPointName);
				// The index is narrowed to short; values above 32767 would wrap to negative
				// numbers.
				return (short) DownloadImage.GetElementIndexForInPoint(controllIn);
			}
		}

		/// <summary>
		/// Determines the link type of the InPoint at the left side of
		/// this gate by looking into the contents of the link.
		/// </summary>
		protected DownloadDefinitions.LinkTypes LeftSideLinkType {
			get {
				IInPoint leftSide = _theElement.GetInPoint(TemplateDefinitions.GateInPointName);
				return DownloadImage.GetLinkTypeForInPoint(leftSide);
			}
		}
		/// <summary>
		/// Determines the link number of the InPoint at the left side of
		/// this gate by looking into the contents of the link
		/// </summary>
		protected short LeftSideLinkNumber {
			get {
				IInPoint leftSide = _theElement.GetInPoint(TemplateDefinitions.GateInPointName);
				return (short) DownloadImage.GetElementIndexForInPoint(leftSide);
			}
		}

		/// <summary>
		/// Determines the link type of the OutPoint at the right side of
		/// this gate by looking into the contents of the link.
		/// </summary>
		protected DownloadDefinitions.LinkTypes RightSideLinkType {
			get {
				IOutPoint rightSide = _theElement.GetOutPoint(TemplateDefinitions.GateOutPointName);
				return DownloadImage.GetLinkTypeForOutPoint(rightSide);
			}
		}
		/// <summary>
		/// Determines the link number of the OutPoint at the right side of
		/// this gate to this OutPoint by looking into the contents of the link
		/// </summary>
		protected short RightSideLinkNumber {
			get {
				IOutPoint rightSide = _theElement.GetOutPoint(TemplateDefinitions.GateOutPointName);
				return (short) DownloadImage.GetElementIndexForOutPoint(rightSide);
			}
		}

		/// <summary>
		/// Determines the part of the image containing the information about
		/// the link of the control in.
		/// </summary>
		public StandardIoWithNegationParameter ControlIn {
			get {
				// Each call builds a fresh part from the current image, so keeping it does not
				// follow later image changes.
				return new StandardIoWithNegationParameter(AsImage, 0);
			}
		}
		/// <summary>
		/// Determines the part of the image containing the information about
		/// the link of the right side.
		/// </summary>
		public StandardIoWithNegationParameter RightSide {
			get {
				return new StandardIoWithNegationParameter(AsImage, 5);
			}
		}
		/// <summary>
		/// Determines the part of the image containing the information about
		/// the link of the left side.
		/// </summary>
		public StandardIoParameter LeftSide {
			get {
				return new StandardIoParameter(AsImage, 3);
			}
		}

		/// <summary>
		/// Determines if the instance is defined.
		/// </summary>
		public bool IsDefined {
			get {
				// Only the left side decides whether a gate slot is in use; control in and right
				// side are not checked.
				StandardIoParameter leftSide = new StandardIoParameter(AsImage, 3);
				return leftSide.IsDefined;
			}
		}
		/// <summary>
		/// Determines the filter type of this gate.
		/// </summary>
		public GateFilterTypes Filter {
			get {
				return (GateFilterTypes) AsImage[8];
			}
		}
		/// <summary>
		/// Determines if this gate is a bidirectional gate.
		/// </summary>
		public bool IsBidirectional {
			get {
				return IsBidirectionalGate(AsImage);
			}
		}

		/// <summary>
		/// Determines the size of this image part
		/// </summary>
		public static int ImageSize {
			get {
				// 3 bytes control in + 2 bytes left side + 3 bytes right side + filter byte +
				// additional function byte.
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
		/// Gives the element number of this gate
		/// </summary>
		public long ElementIndex {
			get {
				return _index;
			}
		}

		/// <summary>
		/// Determines the type of the additional function of this gate.
		/// </summary>
		public GateAdditionalFunction AdditionalFuntion {
			get {
				return (GateAdditionalFunction) AsImage[9];
			}
		}

		/// <summary>
		/// Extracts the image from a complete image at a given position.
		/// </summary>
		/// <param name="image">Complete image of all gates</param>
		/// <param name="gateNumber">Number of the gate</param>
		/// <returns>Byte array of the parameter</returns>
		public static byte[] ExtractFromImage(byte[] image, int gateNumber) {
			byte[] singleImage = new byte[ImageSize];
			// Gates are stored back to back, 10 bytes each; gate 2 starts at byte 20 and the image
			// must reach byte 29.
			Array.Copy(image, gateNumber * ImageSize, singleImage, 0, ImageSize);
			return singleImage;
		}

		/// <summary>
		/// Dumps an image as string
		/// </summary>
		/// <param name="image">Image to dump</param>
		/// <returns>Dumped string</returns>
		public static string Dump(byte[] image) {
			string theType = "Gate";
			// Decided from byte 9 alone, the same byte FunctionType sets to Bidirected for
			// bidirectional gates.
			if (IsBidirectionalGate(image)) {
				theType = "BidirectionalGate";
			}
			string toRet = "Type={0} " +
				"ControlIn=({1}) " +
				"LeftSide=({2}) " +
				"RightSide=({3}) " +
				"FilterType={4} " +
				"AdditionalFunction={5}";
			return string.Format(toRet,
				theType,
				StandardIoWithNegationParameter.Dump(GetControlIn(image)),
				 StandardIoParameter.Dump(GetLeftSide(image)),
				StandardIoWithNegationParameter.Dump(GetRightSide(image)),
				GetFilterType(image).ToString(),
				GetAdditionalFunction(image).ToString());
		}
		/// <summary>
		/// Determines if an image part is a bidirectional gate.
		/// </summary>
		/// <param name="image">File to check against</param>
		/// <returns>true, if it is a bidirectional gate</returns>
		public static bool IsBidirectionalGate(byte[] image) {
			return GetAdditionalFunction(image) == GateAdditionalFunction.bidirectional;
		}
		/// <summary>
		/// Determines the additional function of the gate from the image.
		/// </summary>
		/// <param name="image">To read from</param>
		/// <returns>Additional function of the gate from the image</returns>
		public static GateAdditionalFunction GetAdditionalFunction(byte[] image) {
			return (GateAdditionalFunction) image[9];
		}
		/// <summary>
		/// Determines the part of the image containing the information about
		/// the link of the control in.
		/// </summary>
		/// <param name="image">Image to get control in value from</param>
		/// <returns>Part of the image containing the control in</returns>
		public static byte[] GetControlIn(byte[] image) {
			// Offsets 0, 3 and 5 must match those the Initialize methods write to, or dumps would
			// show shifted data.
			return StandardIoWithNegationParameter.ExtractImageAt(image, 0);
		}
		/// <summary>
		/// Determines the part of the image containing the information about
		/// the link of the left side.
		/// </summary>
		/// <param name="image">Image to get left side from</param>
		/// <returns>Image part containing the left side link</returns>
		public static byte[] GetLeftSide(byte[] image) {
			return StandardIoParameter.ExtractImageAt(image, 3);
		}

		/// <summary>
		/// Determines the part of the image containing the information about
		/// the link of the right side.
		/// </summary>
		/// <param name="image">Image to get reight side from</param>
		/// <returns>Image part containing the right side link</returns>
		public static byte[] GetRightSide(byte[] image) {
			return StandardIoWithNegationParameter.ExtractImageAt(image, 5);
		}
		/// <summary>
		/// Determines the type of the filter from the image.
		/// </summary>
		/// <param name="image">To read the filter type from</param>
		/// <returns>Filter type of the image</returns>
		public static GateFilterTypes GetFilterType(byte[] image) {
			return (GateFilterTypes) image[8];
		}
		/// <summary>
		/// Dumps this Object to a String.
		/// </summary>
		/// <returns>Dump of this string</returns>
		public string DumpIntoString() {
			return string.Format("Gate {0}: {1}", 
				_index, Dump(_image));
		}
	}
}
