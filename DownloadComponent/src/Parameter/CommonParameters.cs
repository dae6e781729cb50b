using System;

namespace DownloadComponent.Parameter
{
	/// <summary>
	/// This class helps handling a common image parameter.
	/// This is the protocol version and the ECU-Ticks used
	/// in this object.
	/// </summary>
	/// <remarks>
	/// The class helps copying the right data to the right position
	/// in the image and reading the image from a device and extract
	/// the data it has to use in the specific object instance.
	/// </remarks>
	public class CommonParameters : IDumpable
	{
		/// <summary>
		/// Image of the dispatcher parameter data.
		/// </summary>
		private byte[] _image = new byte[ImageSize];

		/// <summary>
		/// Creates a new instance of the CommonParameters
		/// </summary>
		/// <param name="ecuTicks">Ticks per second for the ECU</param>
		public CommonParameters (UInt32 ecuTicks)
		{
			// The four-byte form replaces the field initializer's array.
			_image = LittleEndian.UInt32ToByteArray(ecuTicks);
		}

		/// <summary>
		/// Creates a new instance of the CommonParameters
		/// </summary>
		/// <param name="ecuTicks">Ticks per second for the ECU</param>
		public CommonParameters (byte[] ecuTicks)
		{
			// The given array is stored without copying, so later changes by the caller alter this
			// image; it should hold at least ImageSize bytes.
			_image = ecuTicks;
		}

		/// <summary>
		/// Determines the size of this image part
		/// </summary>
		public static int ImageSize {
			get {
				return 4;
			}
		}
		/// <summary>
		/// Gives the image of this dispatcher parameter.
		/// </summary>
		public byte[] AsImage {
			get {
				return _image;
			}
		}

		/// <summary>
		/// Gives the ECU ticks
		/// </summary>
		public UInt32 AsEcuTicks {
			get {
				// Four bytes, low byte first; for example 10 00 00 00 reads as 16 ticks.
				return LittleEndian.ByteArrayToUInt32(AsImage);
			}
		}

		/// <summary>
		/// Dumps an image into the string
		/// </summary>
		/// <param name="image">To dump</param>
		/// <returns>Dumped string</returns>
		public static string Dump(byte[] image) {
			return string.Format("ECU ticks={0}",
				LittleEndian.ByteArrayToUInt32(image).ToString());
		}
		/// <summary>
		/// Dumps this Object to a String.
		/// </summary>
		/// <returns>Dump of this string</returns>
		public string DumpIntoString() {
			return Dump(_image);
		}
	}
}
