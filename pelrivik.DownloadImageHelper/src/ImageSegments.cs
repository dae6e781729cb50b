using System;
using System.Collections;
using System.Runtime.InteropServices;
using DeviceCreateImage;

namespace pelrivik.DownloadImageHelper
{
	public class ImageSegments
	{
		private ArrayList _segments = new ArrayList();

		public ImageSegments() { }

		public void AddSegment(ImageSegment newSegment) {

			// A new segment is rejected when its start address falls inside an existing one under
			// FindImageSegment's matching rules, not only when it is an exact duplicate.
			if (FindImageSegment(newSegment.ResourceLocation) != null) {
				string errorMsg = "ImageSegment (BaseAddress={0}, AddressSpace={1}, ObjectIndex={2}, PropertyID={3}) already added";
				throw new ArgumentException(string.Format(errorMsg, 
					newSegment.ResourceLocation.BaseAddress.ToString(),
					newSegment.ResourceLocation.AddressSpace.ToString(),
					newSegment.ResourceLocation.ObjectIndex.ToString(),
					newSegment.ResourceLocation.PropertyID.ToString()));
			}

			_segments.Add(newSegment);
		}
		
		/// <summary>
		/// Returns the first segment in the same address space whose range [BaseAddress,
		/// BaseAddress + DataSize) contains forThis.BaseAddress. For config and object spaces, the
		/// object index and property ID must also be equal.
		/// </summary>
		public ImageSegment FindImageSegment(ResourceLocation forThis) {

			foreach (ImageSegment segment in _segments) {
				if (segment.ResourceLocation.AddressSpace == forThis.AddressSpace) {
					if (((segment.ResourceLocation.AddressSpace == ADDRESS_SPACE.ADDR_CONFIG) 
							|| (segment.ResourceLocation.AddressSpace == ADDRESS_SPACE.ADDR_OBJECT))
						&& ((segment.ResourceLocation.ObjectIndex != forThis.ObjectIndex)
							|| (segment.ResourceLocation.PropertyID != forThis.PropertyID))) {
						/* 
						 * This is hacky, but convenient. The black-box image file can contain
						 * property data that must not be re-created by the interpreter, but the
						 * init script can compare property data from the EEPROM for all properties
						 * in the property's original array. Because of this, the init script
						 * must be able to overwrite certain properties and as such, when downloading
						 * images from the black-box files, these properties must visibly still be in
						 * the image segments for the given property index, but that object must be 
						 * disabled via the array length.
						 *
						 * With the given code here, these properties within the black-box file
						 * will match only direct read addresses, but if we compare by object and property
						 * id, then the black-box entries will match the proper properties in the image.
						 */
						continue;
					}
					// The subtraction is unsigned, so an address below the segment base wraps to a
					// large value and fails the test. For example, base 0x100 with size 0x20
					// matches 0x100 through 0x11F.
					if ((forThis.BaseAddress - segment.ResourceLocation.BaseAddress) < segment.DataSize) {
						return segment;
					}					
				}
			}
			return null;
		}

		/// <summary>
		/// Frees each segment's data and mask buffers before the array itself, because the element
		/// pointers are read from that array.
		/// </summary>
		internal static void CleanupNative(IMAGE_SEGMENTS nativeSegments)
		{
			for (int i = 0; i < nativeSegments.cSegments; i++) {
                IMAGE_SEGMENT nativeSegment = (IMAGE_SEGMENT)Marshal.PtrToStructure(new IntPtr(nativeSegments.pSegments.ToInt64() + i * Marshal.SizeOf(typeof(IMAGE_SEGMENT))), typeof(IMAGE_SEGMENT));
				ImageSegment.CleanupNative(nativeSegment);
			}
			Marshal.FreeCoTaskMem(nativeSegments.pSegments);
		}
		
		public ICollection Segments {
			get {
				return _segments;
			}
		}

		public object Clone() {
			ImageSegments clone = new ImageSegments();
			foreach (ImageSegment segment in _segments) {
				clone.AddSegment((ImageSegment)segment.Clone());
			}
			return clone;
		}
	}
}
