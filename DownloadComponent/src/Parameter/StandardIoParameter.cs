namespace DownloadComponent.Parameter
{
	using System;

	/// <summary>
	///   helper class to interpret and create standard input and output parameter images
	/// </summary>
	/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 2.3.7</remarks>
	public class StandardIoParameter: IDumpable
	{
		/// <summary>
		/// Layout: [0] link type, [1] link index; the same pair is used inside the input, logical
		/// element and timer images.
		/// </summary>
		private byte[] _image = new byte[ImageSize];

        #region Constructors        
        
        /// <summary>
		///   Initializes a new instance of the <see cref="StandardIoParameter"/> class set to empty 
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.3.3</remarks>
		public StandardIoParameter()
		{
			InitializeEmpty();
		}



		/// <summary>
		///   Initializes a new instance of the <see cref="StandardIoParameter"/> class taking requested info from a byte array 
		/// </summary>
		/// <param name="extractFrom">byte array to take info from</param>
		/// <param name="offset">offset to info in extractFrom</param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.3.1</remarks>
		public StandardIoParameter(byte[] extractFrom, int offset)
		{
			// Copies, so later changes to extractFrom do not reach this object; throws if fewer
			// than 2 bytes follow offset.
			Array.Copy(extractFrom, offset, _image, 0, ImageSize);
		}



		/// <summary>
		///   Initializes a new instance of the <see cref="StandardIoParameter"/> class.
		/// </summary>
		/// <param name="linkType">The link type.</param>
		/// <param name="number">The number.</param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.3.2</remarks>
        public StandardIoParameter(DownloadDefinitions.LinkTypes linkType, short number)
		{
			InitializeImage(linkType, number);
		}

        #endregion

        #region Initialization methods        
        
        protected void InitializeImage(DownloadDefinitions.LinkTypes linkType, short number)
		{
			_image[0] = (byte) linkType;
			// Only the low byte is kept, so -1 is stored as 0xff and numbers above 255 wrap;
			// LinkIndex reads back 0..255.
			_image[1] = (byte) number;
		}


		/// <summary>
		///   Initializes_image_for_empty_info
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.3.3</remarks>
		protected void InitializeEmpty()
		{
			// Number -1 becomes 0xff in byte [1]; an empty parameter therefore reads back link
			// index 255.
			InitializeImage(DownloadDefinitions.LinkTypes.Undefined, -1);
		}

        #endregion

        #region Properties        
        /// <value>return the defined link type</value>
		public DownloadDefinitions.LinkTypes LinkType
		{
			get { return (DownloadDefinitions.LinkTypes) AsImage[0]; }
		}



		/// <value>returned element number</value>
		public int LinkIndex
		{
			get { return AsImage[1]; }
		}



		/// <value>Number of bytes in standard io image</value>
		public static int ImageSize
		{
			get { return 2; }
		}



		/// <value>the image of the standard io input parameter</value>
		public byte[] AsImage
		{
			get { return _image; }
		}



		/// <value>returns true if standard io parameter is defined</value>
		public bool IsDefined
		{
			// Definedness depends only on byte [0]; byte [1] is not consulted.
			get { return AsImage[0] != 0xff; }
		}

        #endregion

        #region Methods        

        /// <summary>
		///   extracts link type from image
		/// </summary>
		/// <param name="image">standard io parameter image</param>
		/// <returns>link type info</returns>
		public static DownloadDefinitions.LinkTypes GetLinkType(byte[] image)
		{
			return (DownloadDefinitions.LinkTypes) image[0];
		}



		/// <summary>
		///   Dumps standard input information
		/// </summary>
		/// <param name="image">image byte array to dump</param>
		/// <returns></returns>
		public static string Dump(byte[] image)
		{
			return string.Format("LinkType={0} ElementNumber={1}", GetLinkType(image).ToString(), GetElementNumber(image).ToString());
		}



		/// <summary>
		///   extracts element number from image
		/// </summary>
		/// <param name="image">standard io parameter image</param>
		/// <returns>element number info</returns>
		public static int GetElementNumber(byte[] image)
		{
			return image[1];
		}



		/// <summary>
		///   extracts standard io parameter image from parameter image
		/// </summary>
		/// <param name="image">image (most likely timerparameter image)</param>
		/// <param name="offset">offset in image of standard io parameter</param>
		/// <returns>standard io parameter image</returns>
		public static byte[] ExtractImageAt(byte[] image, uint offset)
		{
			// A new 2-byte array; the source must have at least offset + 2 bytes.
			byte[] inputImage = new byte[ImageSize];

			// copy standard io information
			Array.Copy(image, offset, inputImage, 0, ImageSize);
			return inputImage;
		}



		/// <summary>
		///   required IDump implementation
		/// </summary>
		public string DumpIntoString()
		{
			return string.Format("LinkType={0} ElementNumber={1}", GetLinkType(_image), GetElementNumber(_image));
		} 
        #endregion
    }
}
