/*
 * Immutable key for a segment: an address space plus a start address and an object index and
 * property id. ImageSegments matches segments by comparing these fields, and
 * AsNativeResourceLocation copies all four into the native RESOURCE_LOCATION struct.
 */
using DeviceCreateImage;

namespace pelrivik.DownloadImageHelper
{
	public class ResourceLocation
	{
		private ADDRESS_SPACE _addressSpace;
		private uint _baseAddress;
		private ushort _objectIndex;
		private ushort _propertyID;

		public ResourceLocation(ADDRESS_SPACE addressSpace, uint baseAddress, ushort objectIndex, ushort propertyID) {
			_addressSpace = addressSpace;
			_baseAddress = baseAddress;
			_objectIndex = objectIndex;
			_propertyID = propertyID;
		}

		/// <summary>
		/// Builds a new struct on each read, so changes to it never reach this object.
		/// </summary>
		internal RESOURCE_LOCATION AsNativeResourceLocation {
			get {
                return new RESOURCE_LOCATION()
                {
					addrSpace = this.AddressSpace,
					dwStartAddr = this.BaseAddress,
					wObjectIdx = this.ObjectIndex,
					wPropertyId = this.PropertyID
				};
			}
		}

		public ADDRESS_SPACE AddressSpace {
			get {
				return _addressSpace;
			}
		}

		public uint BaseAddress {
			get {
				return _baseAddress;
			}
		}

		public ushort ObjectIndex {
			get {
				return _objectIndex;
			}
		}

		public ushort PropertyID {
			get {
				return _propertyID;
			}
		}
	}
}
