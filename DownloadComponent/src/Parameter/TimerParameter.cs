namespace DownloadComponent.Parameter
{
	using System;

	using LSGLLogicInterfaces;
	using LogicTimeDefinitions;


	/// <summary>
	///   helper class to interpret and create timer parameter images
	/// </summary>
	/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 2.3.4</remarks>
	public class TimerParameter: IDumpable
	{
		/// <summary>
		/// Layout: [0..1] input link, [2..4] output link with negation, [5] filter type, [6..7]
		/// delay on, [8..9] delay off, [10..11] pulse duration, each delay little-endian.
		/// </summary>
		private byte[] _image = new byte[ImageSize];
		/// <summary>
		/// Must be set before CreateFromElement runs, because the output, filter and delay getters
		/// branch on it.
		/// </summary>
		private bool _isStaircaseLight;
		/// <summary>
		/// -1 for empty timers; the device element index or the position in a read image otherwise.
		/// </summary>
		private long _index = -1;
		private IElement _theElement;



		/// <summary>
		///   Initializes a new instance of the <see cref="TimerParameter"/> class for empty element
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.4.1</remarks>
		public TimerParameter()
		{
			InitializeEmpty();
		}



		/// <summary>
		///   Initializes a new instance of the <see cref="TimerParameter"/> class for a timer element
		/// </summary>
		/// <param name="element">IElement object for which to create a timer download image</param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.4</remarks>
		public TimerParameter(IElement element)
		{
			_theElement = element;
			_index = DownloadImage.GetElementIndex(_theElement);
			// Assigned before CreateFromElement so the staircase branches of the getters already
			// apply while the image is built.
			_isStaircaseLight = (TemplateDefinitions.GetElementTypeFromTemplateId(_theElement.TemplateId) == TemplateDefinitions.ElementTypes.ElementTypeStaircaseLight);
			CreateFromElement();
		}



		/// <summary>
		///   Initializes a new instance of the <see cref="TimerParameter"/> class.
		/// </summary>
		/// <param name="completeImage">Complete timer image read from target</param>
		/// <param name="index">timer number</param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.1</remarks>
		public TimerParameter(byte[] completeImage, int index): this(ExtractFromImage(completeImage, index))
		{
			_index = index;
			// Both views are copies of the 12-byte image just adopted, so AsImage must already be
			// set, which the chained constructor guarantees.
			StandardIoParameter input = new StandardIoParameter(AsImage, 0);
			StandardIoWithNegationParameter output = new StandardIoWithNegationParameter(AsImage, 2);
			// define staircase light as having input and output pointing to same object
			if (input.IsDefined && output.IsDefined &&
				input.LinkIndex == output.LinkIndex &&
				input.LinkType == output.LinkType &&
				Filter == LogicTimeDefinitions.ParameterDefinitions.FilterTypes.FilterTypeNoFilter 
				&& 
				Delay0 == 0 && 
				PulseDuration == 0)
			{
				// The flag is inferred from the bytes because a read-back image carries no element
				// type; the test mirrors how CreateFromElement writes a staircase light.
				_isStaircaseLight = true; 
			}
		}



		private TimerParameter(byte[] image)
		{
			// Adopts the array without copying; the public constructor passes a fresh array from
			// ExtractFromImage.
			_image = image;
		}



		/// <summary>
		///   Extracts byte array with logicalElement_image from image
		/// </summary>
		/// <param name="image">logicalelement image</param>
		/// <param name="timerNumber">logicalelement number 0..13</param>
		/// <returns></returns>
		public static byte[] ExtractFromImage(byte[] image, int timerNumber)
		{
			// Timer n starts at byte n * 12, e.g. timer 13 covers bytes 156..167.
			byte[] logicalElementImage = new byte[ImageSize];

			// copy timer information
			Array.Copy(image, timerNumber * ImageSize, logicalElementImage, 0, ImageSize);
			return logicalElementImage;
		}



		/// <summary>
		///   Extracts input image from timer parameter image
		/// </summary>
		/// <param name="image">timer parameter image</param>
		/// <returns></returns>
		public static byte[] GetInput(byte[] image)
		{
			return StandardIoParameter.ExtractImageAt(image, 0);
		}



		/// <summary>
		///   Extracts output image from timer parameter image
		/// </summary>
		/// <param name="image">timer parameter image</param>
		/// <returns></returns>
		public static byte[] GetOutput(byte[] image)
		{
			return StandardIoWithNegationParameter.ExtractImageAt(image, 2);
		}



		/// <summary>
		///   Extracts staircase light flag from timer parameter image
		/// </summary>
		/// <param name="image">timer parameter image</param>
		/// <returns></returns>
		public static bool GetIsStaircaseLight(byte[] image)
		{
			// dig out input and output image from timer image
			byte[] input = GetInput(image);
			// Input and output are read as separate copies from bytes 0..1 and 2..4.
			byte[] output = GetOutput(image);

			// return true if input's and output's type is logical element and input's element number and
			// output's element number match
			if (
				(StandardIoParameter.GetLinkType(input) == DownloadDefinitions.LinkTypes.Object) &&
				(StandardIoWithNegationParameter.GetLinkType(output) == DownloadDefinitions.LinkTypes.Object) &&
				(StandardIoParameter.GetElementNumber(input) == StandardIoWithNegationParameter.GetElementNumber(output))
				)
			{
				// This test checks only the Object link type and matching numbers; it
				// ignores the filter and delay bytes that the read-back constructor also checks.
				return true;
			}
			return false;
		}



		/// <summary>
		///   Extracts filter type info from timer parameter image
		/// </summary>
		/// <param name="image">timer parameter image</param>
		/// <returns></returns>
		public static ParameterDefinitions.FilterTypes GetFilterType(byte[] image)
		{
			return (ParameterDefinitions.FilterTypes) image[5];
		}



		/// <summary>
		///   Extracts delay on info from timer parameter image
		/// </summary>
		/// <param name="image">timer parameter image</param>
		/// <returns></returns>
		public static UInt16 GetDelayOn(byte[] image)
		{
			// Little-endian, e.g. bytes 0x2C 0x01 at [6],[7] give 300.
			return LittleEndian.ByteArrayToUInt16(image, 6);
		}



		/// <summary>
		///   Extracts delay off info from timer parameter image
		/// </summary>
		/// <param name="image">timer parameter image</param>
		/// <returns></returns>
		public static UInt16 GetDelayOff(byte[] image)
		{
			return LittleEndian.ByteArrayToUInt16(image, 8);
		}



		/// <summary>
		///   Extracts pulse duration info from timer parameter image
		/// </summary>
		/// <param name="image">timer parameter image</param>
		/// <returns></returns>
		public static UInt16 GetPulseDuration(byte[] image)
		{
			return LittleEndian.ByteArrayToUInt16(image, 10);
		}



		/// <summary>
		///   Dumps_timer_parameters
		/// </summary>
		/// <param name="image">image byte array to dump</param>
		/// <returns></returns>
		public static string Dump(byte[] image)
		{
			string type = "Timer";

			if (GetIsStaircaseLight(image))
			{
				type = "StaircaseLight";
			}
            
			return string.Format("Type={0} Input=({1}) Output=({2}) FilterType={3} DelayOn={4} DelayOff={5} PulseDuration={6}", type, StandardIoParameter.Dump(GetInput(image)), StandardIoWithNegationParameter.Dump(GetOutput(image)), GetFilterType(image), GetDelayOn(image), GetDelayOff(image), GetPulseDuration(image));
		}



		/// <value>returns the staircase light flag</value>
		public bool IsStaircaseLight
		{
			get { return _isStaircaseLight; }
		}

        
        

		/// <summary>
		///   Initializes_timer_output
		/// </summary>
		/// <param name="output">StandardIoWithNegationParameter object containing output point information </param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.4.4</remarks>
		protected void InitializeOutput(StandardIoWithNegationParameter output)
		{
			// Copies to offset 2, so the 3-byte output fills bytes 2..4 and does not overlap the
			// 2-byte input.
			for (int i = 0; i < output.AsImage.GetLength(0); i++)
			{
				_image[2+i] = output.AsImage[i];
			}
		}



		/// <summary>
		///   Initializes_timer_input
		/// </summary>
		/// <param name="input">StandardIoParameter object containing input point information </param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.4.4</remarks>
		protected void InitializeInput(StandardIoParameter input)
		{
			for (int i = 0; i < input.AsImage.GetLength(0); i++)
			{
				_image[i] = input.AsImage[i];
			}
		}



		/// <summary>
		///   Initializes_DelayOne_value
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.4.4</remarks>
		protected void InitializeDelayOne(UInt16 theValue)
		{
			// Low byte first: 300 (0x012C) is stored as [6]=0x2C, [7]=0x01, matching GetDelayOn
			// and Delay1.
			byte[] theValueImage = LittleEndian.UInt16ToByteArray(theValue);
			_image[6] = theValueImage[0];
			_image[7] = theValueImage[1];
		}



		/// <summary>
		///   Initializes_DelayZero_value
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.4.4</remarks>
		protected void InitializeDelayZero(UInt16 theValue)
		{
			byte[] theValueImage = LittleEndian.UInt16ToByteArray(theValue);
			_image[8] = theValueImage[0];
			_image[9] = theValueImage[1];
		}



		/// <summary>
		///   Initializes_ImpulsDuration value
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.4.4</remarks>
		protected void InitializeImpulsDuration(UInt16 theValue)
		{
			byte[] theValueImage = LittleEndian.UInt16ToByteArray(theValue);
			_image[10] = theValueImage[0];
			_image[11] = theValueImage[1];
		}



		/// <summary>
		///   Initializes_empty_information
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.4.1</remarks>
		protected void InitializeEmpty()
		{
			_image.Initialize();
			InitializeInput(new StandardIoParameter());
			InitializeOutput(new StandardIoWithNegationParameter());
			// 0xff marks the filter as unset; IsDefined looks only at the input bytes, not at this
			// byte.
			_image[5] = 0xff;
			InitializeDelayOne(0);
			InitializeDelayZero(0);
			InitializeImpulsDuration(0);
		}



		/// <summary>
		///   converts_the_element_into_download_image_parameter
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.4.4</remarks>
		protected void CreateFromElement()
		{
			_image.Initialize();
			// The input is written first because for a staircase light the output getters reuse
			// the input link.
			InitializeInput(new StandardIoParameter(InputLinkType, InputLinkNumber));
			InitializeOutput(new StandardIoWithNegationParameter(OutputLinkType, OutputLinkNumber, OutputNegated));
			_image[5] = FilterType;
			// For a staircase light the delay-on slot carries the autoreset value rather than a
			// delay.
			InitializeDelayOne(DelayOne);
			InitializeDelayZero(DelayZero);
			InitializeImpulsDuration(ImpulsDuration);
		}



		/// <summary>
		///   helper method to get link negation
		/// </summary>
		protected bool OutputNegated
		{
			get
			{
				if (IsStaircaseLight)
				{
					// A staircase light always writes its output as negated and linked back to its
					// own input source.
					return true;
				}
				else
				{
					IOutPoint outPoint = _theElement.GetOutPoint(TemplateDefinitions.TimerOutPointName);
					return outPoint.Inverted;
				}
			}
		}



		/// <summary>
		///   helper method to get link type of output
		/// </summary>
		protected DownloadDefinitions.LinkTypes OutputLinkType
		{
			get
			{
				if (IsStaircaseLight)
				{
					return InputLinkType;
				}
				else
				{
					IOutPoint outPoint = _theElement.GetOutPoint(TemplateDefinitions.TimerOutPointName);
					return DownloadImage.GetLinkTypeForOutPoint(outPoint);
				}
			}
		}



		/// <summary>
		///   helper method to get link number of output
		/// </summary>
		protected short OutputLinkNumber
		{
			get
			{
				if (IsStaircaseLight)
				{
					return InputLinkNumber;
				}
				else
				{
					IOutPoint outPoint = _theElement.GetOutPoint(TemplateDefinitions.TimerOutPointName);
					return (short) DownloadImage.GetElementIndexForOutPoint(outPoint);
				}
			}
		}



		/// <summary>
		///   helper method to get link type of input
		/// </summary>
		protected DownloadDefinitions.LinkTypes InputLinkType
		{
			get
			{
				IInPoint inPoint = _theElement.GetInPoint(TemplateDefinitions.TimerInPointName);
				return DownloadImage.GetLinkTypeForInPoint(inPoint);
			}
		}



		/// <summary>
		///   helper method to get link number of input
		/// </summary>
		protected short InputLinkNumber
		{
			get
			{
				IInPoint inPoint = _theElement.GetInPoint(TemplateDefinitions.TimerInPointName);
				return (short) DownloadImage.GetElementIndexForInPoint(inPoint);
			}
		}



		/// <summary>
		///   helper method to get filter type
		/// </summary>
		protected byte FilterType
		{
			get
			{
				if (IsStaircaseLight)
				{
					return (byte) ParameterDefinitions.FilterTypes.FilterTypeNoFilter;
				}

				// Convert.ToByte throws OverflowException if the stored value is outside 0..255.
				return Convert.ToByte(_theElement.GetParameter(ParameterDefinitions.TimerParameterNameFilterType()).Value);
			}
		}



		/// <summary>
		///   helper method to get delay on
		/// </summary>
		protected UInt16 DelayOne
		{
			get
			{
				if (IsStaircaseLight)
				{
					// Convert.ToUInt16 throws OverflowException for values outside 0..65535.
					return Convert.ToUInt16(_theElement.GetParameter(ParameterDefinitions.StaircaseParameterNameAutoreset()).Value);
				}
				else
				{
					return Convert.ToUInt16(_theElement.GetParameter(ParameterDefinitions.TimerParameterNameDelayOn()).Value);
				}
			}
		}



		/// <summary>
		///   helper method to get delay off
		/// </summary>
		protected UInt16 DelayZero
		{
			get
			{
				if (IsStaircaseLight)
				{
					// Zero delay off and zero pulse duration are part of the pattern the read-back
					// constructor uses to recognise a staircase light.
					return 0;
				}
				else
				{
					return Convert.ToUInt16(_theElement.GetParameter(ParameterDefinitions.TimerParameterNameDelayOff()).Value);
				}
			}
		}



		/// <summary>
		///   helper method to get impuls duration
		/// </summary>
		protected UInt16 ImpulsDuration
		{
			get
			{
				if (IsStaircaseLight)
				{
					return 0;
				}
				else
				{
					return Convert.ToUInt16(_theElement.GetParameter(ParameterDefinitions.TimerParameterNamePulseDuration).Value);
				}
			}
		}



		/// <value>element filter flag</value>
		public ParameterDefinitions.FilterTypes Filter
		{
			get { return (ParameterDefinitions.FilterTypes) AsImage[5]; }
		}



		/// <value>delay on</value>
		public UInt16 Delay1
		{
			// Assembled by hand in the same little-endian order that InitializeDelayOne writes.
			get { return (UInt16) ((AsImage[7] << 8) | AsImage[6]); }
		}



		/// <value>delay off</value>
		public UInt16 Delay0
		{
			get { return (UInt16) ((AsImage[9] << 8) | AsImage[8]); }
		}



		/// <value>impuls duration</value>
		public UInt16 PulseDuration
		{
			get { return (UInt16) ((AsImage[11] << 8) | AsImage[10]); }
		}



		/// <value>returns true if this timer is defined</value>
		public bool IsDefined
		{
			get
			{
				// A timer counts as defined when its input link type byte is not 0xff; the output
				// and filter bytes are not checked.
				StandardIoParameter input = new StandardIoParameter(AsImage, 0);
				return input.IsDefined;
			}
		}



		/// <value>returns input info of timer</value>
		public StandardIoParameter Input
		{
			get { return new StandardIoParameter(AsImage, 0); }
		}



		/// <value>returns output info of timer</value>
		public StandardIoWithNegationParameter Output
		{
			get { return new StandardIoWithNegationParameter(AsImage, 2); }
		}



		/// <value>returns number of bytes in timer image</value>
		public static int ImageSize
		{
			get { return 12; }
		}



		/// <value>returns the logical element this download image is associated with (if any)</value>
		public IElement Element
		{
			get { return _theElement; }
		}



		/// <value>returns_the_timer_as_image</value>
		public byte[] AsImage
		{
			get { return _image; }
		}



		/// <value>element index (based to device object) this image was created from</value>
		public long ElementIndex
		{
			get { return _index; }
		}



        #region IDumpable Members

        /// <summary>
		///   required IDump implementation
		/// </summary>
		public string DumpIntoString()
		{
			return string.Format("Timer {0}: {1}", _index, Dump(_image));
		}

        #endregion
		

    }
}
