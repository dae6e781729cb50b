namespace DownloadComponent.Parameter
{
	using System;

	using LogicTimeDefinitions;


	/// <summary>
	///   helper class to interpret and create standard input and output parameter images
	/// </summary>
	/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 2.3.8</remarks>
	public class StandardIoWithNegationParameter: IDumpable
	{
		/// <summary>
		/// Layout: [0] link type, [1] link index, [2] negation flag byte produced by
		/// DownloadDefinitions.NegationFlagAsByte.
		/// </summary>
		private byte[] _image = new byte[ImageSize];
		
		/// <summary>
		///   Initializes a new instance of the <see cref="StandardIoWithNegationParameter"/> class set to empty 
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.3.3</remarks>
		public StandardIoWithNegationParameter()
		{
			InitializeEmpty();
		}



		/// <summary>
		///   Initializes a new instance of the <see cref="StandardIoWithNegationParameter"/> class taking requested info from a byte array 
		/// </summary>
		/// <param name="extractFrom">byte array to take info from</param>
		/// <param name="offset">offset to info in extractFrom</param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.3.1</remarks>
		public StandardIoWithNegationParameter(byte[] extractFrom, int offset)
		{
			// Copies 3 bytes, so the source needs at least offset + 3 bytes or Array.Copy throws.
			Array.Copy(extractFrom, offset, _image, 0, ImageSize);
		}



		/// <summary>
		///   Initializes a new instance of the <see cref="StandardIoWithNegationParameter"/> class.
		/// </summary>
		/// <param name="linkType">The link type.</param>
		/// <param name="number">The number.</param>
		/// <param name="negated">The negated.</param>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.3.4</remarks>
		public StandardIoWithNegationParameter(DownloadDefinitions.LinkTypes linkType, short number, bool negated)
		{
			InitializeImage(linkType, number, negated);
		}



		/// <summary>
		///   extracts link type from image
		/// </summary>
		/// <param name="image">standard io with neagation parameter image</param>
		/// <returns>link type info</returns>
		public static DownloadDefinitions.LinkTypes GetLinkType(byte[] image)
		{
			return (DownloadDefinitions.LinkTypes) image[0];
		}



		/// <summary>
		///   extracts element number from image
		/// </summary>
		/// <param name="image">standard io with neagation parameter image</param>
		/// <returns>element number info</returns>
		public static int GetElementNumber(byte[] image)
		{
			return image[1];
		}



		/// <summary>
		///   extracts negation flag from image
		/// </summary>
		/// <param name="image">standard io with neagation parameter image</param>
		/// <returns>negation flag info</returns>
		public static bool GetNegated(byte[] image)
		{
			// Decoding goes through DownloadDefinitions, whereas IsNegated treats any nonzero byte
			// as negated.
			return DownloadDefinitions.NegationFlagFromByte(image[2]);
		}



		/// <summary>
		///   extracts standard io parameter image from parameter image
		/// </summary>
		/// <param name="image">image (most likely timerparameter image)</param>
		/// <param name="offset">offset in image of standard io parameter</param>
		/// <returns>standard io parameter image</returns>
		public static byte[] ExtractImageAt(byte[] image, uint offset)
		{
			byte[] inputImage = new byte[ImageSize];

			// copy standard io with negation information
			Array.Copy(image, offset, inputImage, 0, ImageSize);
			return inputImage;
		}



		/// <summary>
		///   Dumps standard input information with negation
		/// </summary>
		/// <param name="image">image byte array to dump</param>
		/// <returns></returns>
		public static string Dump(byte[] image)
		{
			// Shares its layout with StandardIoParameter for bytes [0] and [1]; only byte [2] is
			// added.
			return string.Format("LinkType={0} ElementNumber={1}, Negated={2}", GetLinkType(image).ToString(), GetElementNumber(image).ToString(), GetNegated(image).ToString());
		}



		/// <summary>
		///   Initializes_image_for_empty_info
		/// </summary>
		/// <remarks>Documented in "Schnittstellendefinition The_World_Download_Parameters.doc" section 3.3.3</remarks>
		protected void InitializeEmpty()
		{
			// Number -1 is stored as 0xff in byte [1], the same empty marker StandardIoParameter
			// uses.
			InitializeImage(DownloadDefinitions.LinkTypes.Undefined, -1, false);
		}



		/// <summary>
		///   Initializes the image.
		/// </summary>
		/// <param name="linkType">Type of the link.</param>
		/// <param name="number">The number.</param>
		/// <param name="negated">if set to <c>true</c> [negated].</param>
		protected void InitializeImage(DownloadDefinitions.LinkTypes linkType, short number, bool negated)
		{
			_image[0] = (byte) linkType;
			// Only the low byte of number survives the cast, e.g. -1 gives 0xff and 256 gives 0.
			_image[1] = (byte) number;
			_image[2] = DownloadDefinitions.NegationFlagAsByte(negated);
		}



		/// <value>returns true if standard io with parameter is defined</value>
		public bool IsDefined
		{
			get { return AsImage[0] != 0xff; }
		}



		/// <value>returns link type info</value>
		public DownloadDefinitions.LinkTypes LinkType
		{
			get { return (DownloadDefinitions.LinkTypes) AsImage[0]; }
		}



		/// <value>returns element number</value>
		public int LinkIndex
		{
			get { return AsImage[1]; }
		}



		/// <value>returns negation flag </value>
		public bool IsNegated
		{
			get
			{
				// Any nonzero byte counts as negated here.
				if (AsImage[2] == 0x00)
					return false;
				else
					return true;
			}
		}
        
		/// <value>Number of bytes in an IO With Negation Image</value>
        public static int ImageSize
        {
            get { return 3; }
        }


        /// <value>The image of the standard io with negation input parameter</value>
        public byte[] AsImage
        {
            get { return _image; }
        }
        #region IDumpable Members

        /// <summary>
        ///   required IDump implementation
        /// </summary>
        public string DumpIntoString()
        {
            return string.Format("LinkType={0} ElementNumber={1} Nagated={2}", GetLinkType(_image), GetElementNumber(_image), GetNegated(_image));
        }

        #endregion
		
    }
}
