namespace DownloadComponent.Parameter
{
	using System;

	using LSGLLogicInterfaces;
	using LogicTimeDefinitions;


	/// <summary>
	///   helper class to interpret and create download parameter image (LogicalelementInput)
	/// </summary>
	/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 2.3.3</remarks> 
	public class LogicalElementInputParameter: IDumpable
	{
		/// <summary>
		/// Set only by the IInPoint constructor; it stays null for empty inputs and for images read
		/// back from the target.
		/// </summary>
		private IInPoint   _theInPoint;
		private StandardIoParameter _input = new StandardIoParameter();
		/// <summary>
		/// Layout: [0] link type, [1] index of linked element, [2] logical element number in bits
		/// 0..6 with the negation flag in bit 7.
		/// </summary>
		private byte[] _image = new byte[ImageSize];
		/// <summary>
		/// Stays -1 unless the object was read back from a complete image; DumpIntoString prints it
		/// as the input number.
		/// </summary>
		private long _index = -1;



		/// <summary>
		///   Initializes a new instance of the <see cref="LogicalElementInputParameter"/> class for empty input.
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.1</remarks>
		public LogicalElementInputParameter()
		{
			InitializeEmpty();
		}



		/// <summary>
		///   Initializes a new instance of the <see cref="LogicalElementInputParameter"/> class.
		/// </summary>
		/// <param name="completeImage">Complete logicalelement image read from target</param>
		/// <param name="index">inpoint number 0..2</param>
		public LogicalElementInputParameter (byte[] completeImage, int index): this(ExtractFromImage(completeImage, index))
		{
			// The input number 0..2 is kept only for dumping; the bytes themselves were copied out
			// by ExtractFromImage.
			_index = index;
		}



		/// <summary>
		/// Keeps the passed array as its own image without copying, so callers must hand over an
		/// array nobody else writes to.
		/// </summary>
		private LogicalElementInputParameter(byte[] image)
		{
			_image = image;
		}



		/// <summary>
		///   Initializes a new instance of the <see cref="LogicalElementInputParameter"/> class.
		/// </summary>
		/// <param name="point">The point.</param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.3</remarks>
		public LogicalElementInputParameter(IInPoint point)
		{
			_theInPoint = point;
			CreateFromInPoint();
		}



		/// <summary>
		///   Extracts byte array with logicalElementInput_image from image
		/// </summary>
		/// <param name="image">logicalelement image</param>
		/// <param name="inputNumber">inpoint number 0..2</param>
		/// <returns></returns>
		public static byte [] ExtractFromImage(byte[] image, int inputNumber)
		{
			// A fresh array, so the parameter object never shares storage with the complete image
			// it was cut from.
			byte[] logicalElementInputImage = new byte[ImageSize];
			// copy logicalElementInput information
			Array.Copy(image, inputNumber * ImageSize, logicalElementInputImage, 0, ImageSize);
			// Input n starts at byte n * 3, e.g. input 2 covers bytes 6..8; an image too short for
			// that makes Array.Copy throw.
			return logicalElementInputImage;
		}



		/// <summary>
		///   Dumps logical element input parameters
		/// </summary>
		/// <param name="image">image byte array to dump</param>
		/// <returns></returns>
		public static string Dump(byte[] image)
		{
			return string.Format("Input=({0}) ElementNumber={1} Negated={2}", StandardIoParameter.Dump(GetInput(image)), GetElementNumber(image).ToString(), GetNegated(image).ToString());
		}



		/// <summary>
		///   Extracts input source info
		/// </summary>
		/// <param name="image">logicalElementInput image</param>
		/// <returns></returns>
		public static byte[] GetInput(byte[] image)
		{
			return StandardIoParameter.ExtractImageAt(image, 0);
		}



		/// <summary>
		///   Extracts negation info
		/// </summary>
		/// <param name="image">logicalElementInput image</param>
		/// <returns></returns>
		public static bool GetNegated(byte[] image)
		{
			// Bit 7 of byte [2] is the negation flag; the other bits are the element number.
			if (((image[2] & 0x80) == 0x00))
				return false;
			else
				return true;
		}



		/// <summary>
		///   Extracts logic element number info
		/// </summary>
		/// <param name="image">logicalElementInput image</param>
		/// <returns></returns>
		public static int GetElementNumber(byte[] image)
		{
			// 0xff is passed through whole as 255 rather than masked to 127, so a dump can tell it
			// apart from element 127.
			if (image[2] == 0xff)
				return image[2];
			else
				return image[2] & 0x7f;
		}



		/// <summary>
		///   Initializes_image_for_empty_info
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.1</remarks>
		protected void InitializeEmpty()
		{
			_image.Initialize();
			// Bytes [0] and [1] come from an empty StandardIoParameter, so link type Undefined and
			// link index 0xff.
			_image[0] = _input.AsImage[0];
			_image[1] = _input.AsImage[1];
			// Byte [2] is 0x8f: bit 7 set, so GetNegated reads true, and element number 15 in the
			// low bits.
			_image[2] = 0x8f;
		}



		/// <summary>
		///   Initializes _image_from_found_elements
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.3</remarks>
		protected void CreateFromInPoint()
		{
			_image.Initialize();
			// The link is fetched first because bytes [0] and [1] are copied from this new
			// parameter's image.
			_input = new StandardIoParameter(LinkType, LinkedTo);
			_image[0] = _input.AsImage[0];						// [0] = link type
			_image[1] = _input.AsImage[1];						// [1] = index of linked element
			// The index is OR-ed under the shifted flag, e.g. element 5 negated gives 0x85; an
			// index above 127 would overlap bit 7.
			_image[2] = (byte) (LogicalElementIndex | (byte) (Negated << 7));	// [2] = index of element in logical element area + Negation as MSB
		}



		/// <summary>
		///   helper method to get index of linked element
		/// </summary>
		protected short LinkedTo
		{
			get { return (short) DownloadImage.GetElementIndexForInPoint(_theInPoint); }
		}



		/// <summary>
		///   helper method to get link type
		/// </summary>
		protected DownloadDefinitions.LinkTypes LinkType
		{
			get { return DownloadImage.GetLinkTypeForInPoint(_theInPoint); }
		}



		/// <summary>
		///   helper method to get negation flag
		/// </summary>
		protected byte Negated
		{
			get { return DownloadDefinitions.NegationFlagAsByte(_theInPoint.Inverted); }
		}



		/// <summary>
		///   helper method to get logical element index
		/// </summary>
		protected byte LogicalElementIndex
		{
			// Convert.ToByte throws OverflowException for an index outside 0..255.
			get { return Convert.ToByte(DownloadImage.GetElementIndex(_theInPoint.GetElement())); }
		}



		/// <value>number of bytes in a logicalElementInput image</value>
		public static int ImageSize
		{
			get { return 3; }
		}



		/// <value>The InPoint this object was created from</value>
		public IInPoint InPoint
		{
			get { return _theInPoint; }
		}



		/// <value>Return downloadable input image</value>
		public byte[] AsImage
		{
			get { return _image; }
		}



		/// <value>logic element index this input object was created from</value>
		public long ElementIndex
		{
			get { return _index; }
		}



		/// <value>logic element index associated with this logic element input</value>
		public int LogicElementIndex
		{
			// Decoded from the image each time, so it reflects byte [2] and not the IInPoint.
			get { return GetElementNumber(AsImage); }
		}
        


		/// <value>returns negation information</value>
		public bool Inverted
		{
			get { return GetNegated(AsImage); }
		}



		/// <value>Input info of logical element input</value>
		public StandardIoParameter Input
		{
			// A new copy on each call; changing it does not alter this image.
			get { return new StandardIoParameter(AsImage, 0); }
		}



		/// <summary>
		///   required IDump implementation
		/// </summary>
		public string DumpIntoString()
		{
			return string.Format("LogicalElementInput {0}: {1}", _index, Dump(_image));
		}
    }
}
