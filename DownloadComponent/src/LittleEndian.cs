using System;
using MelriVel;

namespace DownloadComponent
{
	/// <summary>
	/// This class is a helper class to easy the conversions of variables
	/// that are made to tranform them to LittleEndian type (as the 
	/// image has to be) and back.
	/// </summary>
	/// <remarks>
	/// LittleEndian is the memory architecture on a PC and BigEndian the 
	/// architecture of the EIB devices.
	/// In the image of such devices, every value is organized as BigEndian.
	/// The lowest byte of a value is at the lowest position in the image, the highest
	/// value is at the highest position.
	/// Every values, that is used for the image, i.e. int variables, has to be reorganized
	/// before setting the values to the specific position in the image.
	/// After getting the values from the image, the value has to be both converted back
	/// from the BigEndian to LittleEndian order to get back the right value.
	/// </remarks>
	public class LittleEndian
	{
		/// <summary>
		/// Creates a new instance of the helper.
		/// </summary>
		public LittleEndian() {
		}

		#region Conversions to BigEndian
		/// <summary>
		/// Converts an Int32 into its byte array in BigEndian order.
		/// </summary>
		/// <param name="value">Value to convert in BigEndian order</param>
		/// <returns>Byte array of the value</returns>
		public static byte[] Int32ToByteArray(int value)
		{
			// Despite the BigEndian wording, byte 0 takes the lowest byte, so the image is least
			// significant byte first; for example 0x12345678 gives 78 56 34 12.
			byte[] bigEndianImage = new byte[4];
			bigEndianImage.Initialize();
			bigEndianImage[0] = (byte) (value & 0x000000FF);
			bigEndianImage[1] = (byte) ((value >> 8) & 0x000000FF);
			bigEndianImage[2] = (byte) ((value >> 16) & 0x000000FF);
			bigEndianImage[3] = (byte) ((value >> 24) & 0x000000FF);
			return bigEndianImage;
		}

		/// <summary>
		/// Converts an UInt32 into its byte array in BigEndian order.
		/// </summary>
		/// <param name="value">Value to convert in BigEndian order</param>
		/// <returns>Byte array of the value</returns>
		public static byte[] UInt32ToByteArray(uint value)
		{
			// Same order as Int32ToByteArray, so a negative int and its uint bit pattern produce
			// identical bytes; -1 and 0xFFFFFFFF both give FF FF FF FF.
			byte[] bigEndianImage = new byte[4];
			bigEndianImage.Initialize();
			bigEndianImage[0] = (byte) (value & 0x000000FF);
			bigEndianImage[1] = (byte) ((value >> 8) & 0x000000FF);
			bigEndianImage[2] = (byte) ((value >> 16) & 0x000000FF);
			bigEndianImage[3] = (byte) ((value >> 24) & 0x000000FF);
			return bigEndianImage;
		}

		/// <summary>
		/// Converts an UInt16 into its byte array in BigEndian order.
		/// </summary>
		/// <param name="value">Value to convert in BigEndian order</param>
		/// <returns>Byte array of the value</returns>
		public static byte[] UInt16ToByteArray(UInt16 value)
		{
			// Low byte first: 0x1234 gives 34 12.
			byte[] bigEndianImage = new byte[2];
			bigEndianImage.Initialize();
			bigEndianImage[0] = (byte) (value & 0x00FF);
			bigEndianImage[1] = (byte) ((value >> 8) & 0x00FF);
			return bigEndianImage;
		}
		#endregion
		#region Conversions from BigEndian
		/// <summary>
		/// Converts a BigEndian byte array into an UInt16 value.
		/// </summary>
		/// <param name="theArray">Array to convert</param>
		/// <returns>Value of the array as an UInt16 variable</returns>
		public static UInt16 ByteArrayToUInt16(byte[] theArray)
		{
			// Reads the first two bytes only, low byte first; the array must hold at least two
			// bytes or indexing throws.
			UInt16 theValue = (UInt16) theArray[0];
			theValue |= (UInt16) (theArray[1] << 8);
			return theValue;
		}

		/// <summary>
		/// Converts a BigEndian byte array at a specific offset into an UInt16 value.
		/// </summary>
		/// <param name="theArray">Array to convert</param>
		/// <param name="offset">Offset, at which the value should be read</param>
		/// <returns>Value of the array at the given offset as an UInt16 variable</returns>
		public static UInt16 ByteArrayToUInt16(byte[] theArray, uint offset)
		{
			// Copies two bytes from offset; Array.Copy throws if offset + 2 runs past the end of
			// the array.
			byte[] dataImage = new byte[2];
			Array.Copy(theArray, offset, dataImage, 0, 2);
			return ByteArrayToUInt16(dataImage);
		}

		/// <summary>
		/// Converts a BigEndian byte array into an UInt32 value.
		/// </summary>
		/// <param name="theArray">Array to convert</param>
		/// <returns>Value of the array as an UInt32 variable</returns>
		public static UInt32 ByteArrayToUInt32(byte[] theArray)
		{
			// Inverse of UInt32ToByteArray: bytes 78 56 34 12 give 0x12345678.
			UInt32 theValue = (UInt32) theArray[0];
			theValue |= (UInt32) theArray[1] << 8;
			theValue |= (UInt32) theArray[2] << 16;
			theValue |= (UInt32) theArray[3] << 24;
			return theValue;
		}
		/// <summary>
		/// Converts a BigEndian byte array at a specific offset into an UInt32 value.
		/// </summary>
		/// <param name="theArray">Array to convert</param>
		/// <param name="offset">Offset, at which the value should be read</param>
		/// <returns>Value of the array at the given offset as an UInt32 variable</returns>
		public static UInt32 ByteArrayToUInt32(byte[] theArray, uint offset)
		{
			// Copies four bytes from offset; Array.Copy throws if offset + 4 runs past the end of
			// the array.
			byte[] dataImage = new byte[4];
			Array.Copy(theArray, offset, dataImage, 0, 4);
			return ByteArrayToUInt32(dataImage);
		}
		#endregion
		/// <summary>
		/// Converts a value of a floatable (float type or normal) into its byte array in BigEndian order.
		/// </summary>
		/// <param name="theValue">To convert</param>
		/// <returns>The converted value</returns>
		public static byte[] FloatableValueToByteArray(FloatableValue theValue)
		{
			// Always yields two bytes; a non-float value must fit 0..65535 or Convert.ToUInt16
			// throws OverflowException.
			UInt16 theValueToConvert = (theValue.IsFloat) ? theValue.Eis5 : Convert.ToUInt16(theValue.Value);
			return UInt16ToByteArray(theValueToConvert);
		}
	}
}
