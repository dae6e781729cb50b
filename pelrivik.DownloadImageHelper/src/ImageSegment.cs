/*
 * Holds one addressed block of image bytes with an optional per-byte mask, copied either from
 * managed arrays or from a native IMAGE_SEGMENT. AsNativeSegment converts it back into a native
 * struct whose data and mask buffers are new CoTaskMem allocations, and CleanupNative releases
 * them. The segment always keeps its own copies, so callers may reuse or free the arrays and
 * native buffers they passed in.
 */
using System;
using System.Runtime.InteropServices;
using DeviceCreateImage;

namespace pelrivik.DownloadImageHelper
{
	public class ImageSegment
	{
		private ResourceLocation _resourceLocation;
		private byte[] _mask;
		private byte[] _data;

		/// <summary>
		/// Without a mask argument _mask stays null, so AsNativeSegment leaves pMask unset and
		/// FillMask(byte) does nothing.
		/// </summary>
		public ImageSegment(ResourceLocation resourceLocation, byte[] data)
		{
			_resourceLocation = resourceLocation;
			_data = new byte[data.GetLength(0)];
			Array.Copy(data, 0, _data, 0, data.GetLength(0));
		}

		/// <summary>
		/// Data and mask are copied separately, each at its own length.
		/// </summary>
		public ImageSegment(ResourceLocation resourceLocation, byte[] data, byte[] mask)
		{
			_resourceLocation = resourceLocation;
			_data = new byte[data.GetLength(0)];
			_data.Initialize();
			Array.Copy(data, 0, _data, 0, data.GetLength(0));
			_mask = new byte[mask.GetLength(0)];
			_mask.Initialize();
			Array.Copy(mask, 0, _mask, 0, mask.GetLength(0));
		}

		/// <summary>
		/// Both buffers are read at cbData bytes; a zero pMask leaves the segment without a mask.
		/// </summary>
		internal ImageSegment(IMAGE_SEGMENT nativeSegment) {
			_resourceLocation = new ResourceLocation(
				(ADDRESS_SPACE) nativeSegment.loc.addrSpace,
				nativeSegment.loc.dwStartAddr,
				nativeSegment.loc.wObjectIdx,
				nativeSegment.loc.wPropertyId);

			_data = new byte[nativeSegment.cbData];
			_data.Initialize();
			Marshal.Copy(nativeSegment.pData, _data, 0, (int)nativeSegment.cbData);

			if (nativeSegment.pMask != IntPtr.Zero) {
				_mask = new byte[nativeSegment.cbData];
				_mask.Initialize();
				Marshal.Copy(nativeSegment.pMask, _mask, 0, (int)nativeSegment.cbData);
			}
		}

		/// <summary>
		/// Each read allocates fresh CoTaskMem buffers that the caller owns and must release with
		/// CleanupNative.
		/// </summary>
		internal IMAGE_SEGMENT AsNativeSegment {
			get {
                IMAGE_SEGMENT segment = new IMAGE_SEGMENT();
					segment.loc.addrSpace = _resourceLocation.AddressSpace;
					segment.loc.dwStartAddr = _resourceLocation.BaseAddress;
					segment.loc.wObjectIdx = _resourceLocation.ObjectIndex;
					segment.loc.wPropertyId = _resourceLocation.PropertyID;

					segment.cbData = (uint) _data.GetLength(0);
					segment.pData = Marshal.AllocCoTaskMem(_data.GetLength(0));

					CopyMemoryToNative(_data, segment.pData);

					if (_mask != null) {
						segment.pMask = Marshal.AllocCoTaskMem(_mask.GetLength(0));
						CopyMemoryToNative(_mask, segment.pMask);						
					}
				return segment;
			}
		}


		public void FillMask(byte fillValue) {
			if (_mask != null) {
				for (int i = 0; i < _mask.GetLength(0); i++) {
					_mask[i] = fillValue;
				}
			}
		}

		/// <summary>
		/// Frees the buffers of a struct built by AsNativeSegment, skipping any pointer that is
		/// zero.
		/// </summary>
		internal static void CleanupNative(IMAGE_SEGMENT nativeSegment) {
			if (nativeSegment.pData != IntPtr.Zero) {
				Marshal.FreeCoTaskMem(nativeSegment.pData);
			}
			if (nativeSegment.pMask != IntPtr.Zero) {
				Marshal.FreeCoTaskMem(nativeSegment.pMask);
			}
		}

		private void FillMask(IntPtr target) {
			byte[] fill = new byte[_data.GetLength(0)];
			for (int i =0; i < fill.GetLength(0); i++) {
				fill[i] = 0xff;
			}

			CopyMemoryToNative(fill, target);
		}


		private static void CopyMemoryToNative(byte[] source, IntPtr nativeTarget) {
			Marshal.Copy(source, 0, nativeTarget, source.GetLength(0));
		}

		public ResourceLocation ResourceLocation {
			get {
				return _resourceLocation;
			}
		}

		public byte[] Mask {
			get {
				return _mask;
			}
		}

		public byte[] Data {
			get {
				return _data;
			}
		}

		public uint DataSize {
			get {
				return (uint) _data.GetLength(0);
			}
		}

		/// <summary>
		/// The clone shares the same ResourceLocation object and gets a new copy of the data, but
		/// no mask is passed, so it has none.
		/// </summary>
		public object Clone() {
			return new ImageSegment(_resourceLocation, _data);
		}
	}
}
