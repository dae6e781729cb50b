namespace DownloadComponent.Parameter
{
	using System;
	using System.Collections;

	using LSGLLogicInterfaces;
	using LogicTimeDefinitions;


	/// <summary>
	///   helper class to interpret and create logical element parameters image
	/// </summary>
	/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 2.3.2</remarks>
	public class LogicalElementParameter: IDumpable
	{
		/// <summary>
		/// Layout: [0] gate type (0xff means no element), [1..3] output link as a
		/// StandardIoWithNegationParameter image.
		/// </summary>
		private byte[] _image = new byte[ImageSize];
		/// <summary>
		/// -1 for empty elements; set from DownloadImage for designed elements or from the position
		/// for read-back ones.
		/// </summary>
		private long _index = -1;
		private IElement _theElement;
		/// <summary>
		/// Keyed by input name, so InPoints enumerates in name order, and two inputs with the same
		/// name make Add throw.
		/// </summary>
		private SortedList _inPoints = new SortedList();



		/// <summary>
		///   Initializes a new instance of the <see cref="LogicalElementParameter"/> class for empty element
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.1</remarks>
		public LogicalElementParameter()
		{
			InitializeEmpty();
		}



		/// <summary>
		///   Initializes a new instance of the <see cref="LogicalElementParameter"/> class for an element
		/// </summary>
		/// <param name="element">IElement object for which to create a logical element download image</param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.4</remarks>
		public LogicalElementParameter(IElement element)
		{
			_theElement = element;
			// The element image is built before the inputs; InitializeInPoints only fills
			// _inPoints and leaves _image alone.
			CreateFromElement();
			InitializeInPoints();
		}



		/// <summary>
		///   Initializes a new instance of the <see cref="LogicalElementParameter"/> class.
		/// </summary>
		/// <param name="completeImage">Complete logicalelement image read from target</param>
		/// <param name="index">logicalelement number 0..27</param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.1</remarks>
		public LogicalElementParameter(byte[] completeImage, int index): this(ExtractFromImage(completeImage, index))
		{
			_index = index;
		}



		/// <summary>
		/// Adopts the array without copying; the public constructor only passes a fresh array from
		/// ExtractFromImage.
		/// </summary>
		private LogicalElementParameter(byte[] image)
		{
			_image = image;
		}



		/// <summary>
		///   Extracts byte array with logicalElement_image from image
		/// </summary>
		/// <param name="image">logicalelement image</param>
		/// <param name="elementNumber">logicalelement number 0..27</param>
		/// <returns></returns>
		public static byte[] ExtractFromImage(byte[] image, int elementNumber)
		{
			// Element n starts at byte n * 4, e.g. element 27 covers bytes 108..111.
			byte[] logicalElementImage = new byte[ImageSize];
			// copy logicalElement information
			Array.Copy(image, elementNumber * ImageSize, logicalElementImage, 0, ImageSize);
			return logicalElementImage;
		}

		
            
		/// <summary>
		///   Dumps_logical_element_parameters
		/// </summary>
		/// <param name="image">logical element image to dump</param>
		/// <returns></returns>
		public static string Dump(byte[] image)
		{
			return string.Format("Type={0} Output=({1})", GetElementType(image).ToString(), StandardIoWithNegationParameter.Dump(GetOutput(image)));
		}



		/// <summary>
		///   Extracts element type from image
		/// </summary>
		/// <param name="image">logical element image</param>
		/// <returns></returns>
		public static TemplateDefinitions.GatterTypes GetElementType(byte[] image)
		{
			return (TemplateDefinitions.GatterTypes) image[0];
		}



		/// <summary>
		///   Extracts output source from image
		/// </summary>
		/// <param name="image">logical element image</param>
		/// <returns></returns>
		public static byte[] GetOutput(byte[] image)
		{
			// The output occupies bytes 1..3, right after the gate type byte.
			return StandardIoWithNegationParameter.ExtractImageAt(image, 1);
		}



		/// <summary>
		///   Initializes_logical_element_in_points
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.4</remarks>
		protected void InitializeInPoints()
		{
			// Unlinked inputs are left out, so InPoints may hold fewer entries than the element
			// has inputs and can be empty.
			foreach (IInPoint inPoint in _theElement.GetInPoints())
			{
				// if input point is not linked at all no need to put it into list of defined inputs
				if (inPoint.IsLinked())
				{
					LogicalElementInputParameter input = new LogicalElementInputParameter(inPoint);
					_inPoints.Add(inPoint.GetName(), input);
				}
			}
		}
		


		/// <summary>
		///   Initializes_logical_element_out_point
		/// </summary>
		/// <param name="output">StandardIoWithNegationParameter object containing output point information </param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.4</remarks>
		protected void InitializeOutput(StandardIoWithNegationParameter output)
		{
			for (int i = 0; i < output.AsImage.GetLength(0); i++)
			{
				// Copies to offset 1; the output image is 3 bytes, so it fills exactly bytes 1..3
				// of the 4-byte image.
				_image[1+i] = output.AsImage[i];
			}
		}



		/// <summary>
		///   Initializes_empty_information
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.1</remarks>
		protected void InitializeEmpty()
		{
			_image.Initialize();
			// 0xff marks the element as undefined; IsDefined tests exactly this byte.
			_image[0] = 0xff;
			InitializeOutput(new StandardIoWithNegationParameter());
		}



		/// <summary>
		///   converts_the_element_into_download_image_parameter
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.2.4</remarks>
		protected void CreateFromElement()
		{
			_image.Initialize();
			// The index is taken from the designed element, not from any position in a read image.
			_index = DownloadImage.GetElementIndex(_theElement);
			_image[0] = LogicalElementType;
			InitializeOutput(new StandardIoWithNegationParameter(LinkType, OutPointLinkedTo, OutPointNegated));
		}



		/// <summary>
		///   helper method to get link element negation
		/// </summary>
		protected bool OutPointNegated
		{
			get
			{
				IOutPoint outPoint = _theElement.GetOutPoint(TemplateDefinitions.GatterOutPointName);
				return outPoint.Inverted;
			}
		}



		/// <summary>
		///   helper method to get link element index
		/// </summary>
		protected short OutPointLinkedTo
		{
			get
			{
				IOutPoint outPoint = _theElement.GetOutPoint(TemplateDefinitions.GatterOutPointName);
				return (short) DownloadImage.GetElementIndexForOutPoint(outPoint);
			}
		}



		/// <summary>
		///   helper method to get link type
		/// </summary>
		protected DownloadDefinitions.LinkTypes LinkType
		{
			get
			{
				IOutPoint outPoint = _theElement.GetOutPoint(TemplateDefinitions.GatterOutPointName);
				return DownloadImage.GetLinkTypeForOutPoint(outPoint);
			}
		}



		/// <summary>
		///   helper method to get logical element type
		/// </summary>
		protected byte LogicalElementType
		{
			// Narrowed to one byte; GetElementType and GatterType cast it back from byte [0].
			get { return (byte) TemplateDefinitions.GetGatterTypeFromTemplateId(_theElement.TemplateId); }
		}



		/// <value>returns gatter type info</value>
		public TemplateDefinitions.GatterTypes GatterType
		{
			get { return (TemplateDefinitions.GatterTypes) AsImage[0]; }
		}



		/// <value>returns output info of logical element</value>
		public StandardIoWithNegationParameter Output
		{
			get { return new StandardIoWithNegationParameter(AsImage, 1); }
		}



		/// <value>returns true if this logical element is defined</value>
		public bool IsDefined
		{
			get { return AsImage[0] != 0xff; }
		}
        


		/// <value>Element the this image is based on</value>
		public IElement Element
		{
			get { return _theElement; }
		}



		/// <value>returns number of bytes in a logical element image</value>
		public static int ImageSize
		{
			get { return 4; }
		}



		/// <value>returns_the_image</value>
		public byte[] AsImage
		{
			get { return _image; }
		}



		/// <value>element index this logical element object was created from</value>
		public long ElementIndex
		{
			get { return _index; }
		}



		/// <value>the input_points_associated_with_this_logical_element</value>
		public ICollection InPoints
		{
			get { return _inPoints.Values; }
		}



		/// <summary>
		///   required IDump implementation
		/// </summary>
		public string DumpIntoString()
		{
			return string.Format("LogicalElement {0}: {1}", _index, Dump(_image));
		}
    }
}
