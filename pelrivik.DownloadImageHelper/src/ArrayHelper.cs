/*
 * Combines a two-byte array into a ushort, high byte first: {0x12, 0x34} gives 0x1234; any other
 * length throws.
 */
using System;

namespace pelrivik.DownloadImageHelper
{
	public class ArrayHelper
	{
		public ArrayHelper() {
		
		}

		public static ushort ToUInt16(byte[] array) {
			if (array.GetLength(0) != 2) {
				throw new ArgumentException("Array size not 2 bytes");
			}

			return (ushort) ((array[0] << 8) + array[1]);
		}
	}
}
