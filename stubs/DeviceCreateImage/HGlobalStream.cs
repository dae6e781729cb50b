// Stand-in for Ole32's stream on global memory (CreateStreamOnHGlobal), which does not exist off
// Windows: the image helper hands its procedure stream to the host through it. The stream
// takes a copy of the block's bytes and, like a stream made to delete on release, frees the block.
using System;
using System.Runtime.InteropServices;

namespace DeviceCreateImage
{
	public class HGlobalStream : IStream
	{
		private readonly byte[] _bytes;
		private int _position;

		private HGlobalStream(byte[] bytes)
		{
			_bytes = bytes;
		}

		/// <summary>A stream over the size bytes at hGlobal (allocated with Marshal.AllocHGlobal); answers 0 (S_OK).</summary>
		public static int CreateStreamOnHGlobal(IntPtr hGlobal, int size, bool deleteOnRelease, out IStream stream)
		{
			byte[] bytes = new byte[size];
			Marshal.Copy(hGlobal, bytes, 0, size);
			if (deleteOnRelease)
				Marshal.FreeHGlobal(hGlobal);
			stream = new HGlobalStream(bytes);
			return 0;
		}

		/// <summary>Reads up to cb bytes (the callers read one at a time into pv); pcbRead 0 at the end.</summary>
		public void RemoteRead(out byte pv, uint cb, out uint pcbRead)
		{
			pv = 0;
			pcbRead = 0;
			if (cb > 0 && _position < _bytes.Length)
			{
				pv = _bytes[_position++];
				pcbRead = 1;
			}
		}
	}
}
