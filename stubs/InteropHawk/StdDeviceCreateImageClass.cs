// Stand-in for the host's standard image builder (InteropHawk.StdDeviceCreateImageClass). It builds
// what the host loads into every device of this kind from the object model: the group address table
// (0x4000), the association table (0x4200) and the communication object table (0x4400), in one
// masked user-memory segment that spans the application memory (0x4000-0xAFFF), and a procedure
// stream that writes it. For reading it has nothing of its own to read: the plug-in reads the tables.
using System;
using System.Collections;
using System.Runtime.InteropServices;
using DeviceCreateImage;
using InteropDalralioDom;
using IStream = DeviceCreateImage.IStream;

namespace InteropHawk
{
	public class StdDeviceCreateImageClass : IDeviceCreateImage, IDeviceSpecifyImageRead
	{
		const uint StartAddress = 0x4000;
		const uint EndAddress = 0xAFFF;
		public const uint AddressTable = 0x4000;
		public const uint AssociationTable = 0x4200;
		public const uint ObjectTable = 0x4400;
		const int S_FALSE = 1;

		public virtual void CreateImage(IDeviceData pDeviceData, IDeviceDescriptor pTarget, DEVICE_ACCESS_TYPE eDeviceAccess, IHawkUICallback pCallback, uint dwOptions, out IMAGE_SEGMENTS pImage, out IStream ppProcedureStream)
		{
			object deviceRef;
			pDeviceData.get_DeviceRef(out deviceRef);
			IDevice device = (IDevice)deviceRef;

			byte[] data = new byte[EndAddress - StartAddress + 1];
			byte[] mask = new byte[data.Length];

			// Communication objects by number; the table holds every number up to the highest.
			SortedList visible = new SortedList();
			int count = 0;
			foreach (IDeviceCommunicationObject co in device.DeviceCommunicationObjects)
			{
				count = Math.Max(count, co.CommunicationObjectNumber + 1);
			}
			foreach (IDeviceCommunicationObject co in device.VisibleDeviceCommunicationObjects)
			{
				visible[co.CommunicationObjectNumber] = co;
			}

			// Group addresses in ascending order; per object the sending association comes first.
			ArrayList groupAddresses = new ArrayList();
			ArrayList associations = new ArrayList();
			foreach (IDeviceCommunicationObject co in visible.Values)
			{
				foreach (bool send in new bool[] { true, false })
				{
					foreach (IAssociation association in co.Associations)
					{
						if (association.Send != send)
							continue;
						int groupAddress = Convert.ToInt32(association.GroupAddress.GroupAddress);
						if (!groupAddresses.Contains(groupAddress))
							groupAddresses.Add(groupAddress);
						associations.Add(new int[] { groupAddress, co.CommunicationObjectNumber });
					}
				}
			}
			groupAddresses.Sort();

			// Address table: count (with the individual address), individual address, group addresses.
			int individualAddress = (ToInt(device.Line.Parent.Address) << 12) | (ToInt(device.Line.Address) << 8) | ToInt(device.Address);
			uint offset = AddressTable - StartAddress;
			Put(data, mask, offset, (byte)(groupAddresses.Count + 1), (byte)(individualAddress >> 8), (byte)individualAddress);
			for (int i = 0; i < groupAddresses.Count; i++)
			{
				int groupAddress = (int)groupAddresses[i];
				Put(data, mask, offset + 3 + (uint)(2 * i), (byte)(groupAddress >> 8), (byte)groupAddress);
			}

			// Association table: count, then pairs of group address index (from 1) and object number.
			offset = AssociationTable - StartAddress;
			Put(data, mask, offset, (byte)associations.Count);
			for (int i = 0; i < associations.Count; i++)
			{
				int[] association = (int[])associations[i];
				Put(data, mask, offset + 1 + (uint)(2 * i), (byte)(groupAddresses.IndexOf(association[0]) + 1), (byte)association[1]);
			}

			// Communication object table: count, two header bytes, then per object value pointer,
			// configuration flags and length code.
			offset = ObjectTable - StartAddress;
			Put(data, mask, offset, (byte)count, 0, 0);
			for (int number = 0; number < count; number++)
			{
				byte flags = 0;
				byte length = 0;
				IDeviceCommunicationObject co = (IDeviceCommunicationObject)visible[number];
				if (co != null)
				{
					flags = (byte)((co.UpdateEnabled ? 0x80 : 0) | (co.TransmissionEnabled ? 0x40 : 0) | (co.WriteEnabled ? 0x10 : 0)
						| (co.ReadEnabled ? 0x08 : 0) | (co.CommunicationEnabled ? 0x04 : 0) | ((int)co.TransmissionPriority & 0x03));
					length = (byte)ToInt(co.CommunicationObject.Format("$(ObjectSize)"));
				}
				Put(data, mask, offset + 3 + (uint)(4 * number), 0, 0, flags, length);
			}

			IMAGE_SEGMENT segment = new IMAGE_SEGMENT();
			segment.loc.addrSpace = ADDRESS_SPACE.AS_USRMEM;
			segment.loc.dwStartAddr = StartAddress;
			segment.cbData = (uint)data.Length;
			segment.pData = Marshal.AllocCoTaskMem(data.Length);
			Marshal.Copy(data, 0, segment.pData, data.Length);
			segment.pMask = Marshal.AllocCoTaskMem(mask.Length);
			Marshal.Copy(mask, 0, segment.pMask, mask.Length);

			pImage = new IMAGE_SEGMENTS();
			pImage.cSegments = 1;
			pImage.pSegments = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(IMAGE_SEGMENT)));
			Marshal.StructureToPtr(segment, pImage.pSegments, false);

			// Write and verify the segment (its masked bytes: the tables, and what the plug-in adds
			// to the segment, e.g. its parameter blocks).
			uint start = StartAddress;
			uint end = EndAddress;
			ppProcedureStream = new ProcedureStream(new byte[][] {
				new byte[] { 0x09, (byte)(start >> 8), (byte)start, (byte)(end >> 8), (byte)end }
			});
		}

		/// <summary>The standard read has nothing to read beyond what the plug-in reads: done at once.</summary>
		public virtual int SpecifyNextImageRead(IDeviceData pDeviceData, IDeviceDescriptor pTarget, DEVICE_ACCESS_TYPE eDeviceAccess, IHawkUICallback pCallback, uint dwOptions, ref IMAGE_SEGMENTS pImageIn, out IMAGE_SEGMENTS pImageOut, out IStream ppProcedureStream, out short pnPercent)
		{
			pImageOut = new IMAGE_SEGMENTS();
			ppProcedureStream = null;
			pnPercent = 100;
			return S_FALSE;
		}

		static void Put(byte[] data, byte[] mask, uint offset, params byte[] bytes)
		{
			bytes.CopyTo(data, offset);
			for (int i = 0; i < bytes.Length; i++)
				mask[offset + i] = 0xFF;
		}

		static int ToInt(object value)
		{
			return (value == null || value is DBNull || "".Equals(value)) ? 0 : Convert.ToInt32(value);
		}
	}

	/// <summary>A procedure stream: the interpreter class id, then each procedure in 16 bytes.</summary>
	internal class ProcedureStream : IStream
	{
		const int ProcedureLength = 16;
		private readonly byte[] _bytes;
		private int _position;

		public ProcedureStream(byte[][] procedures)
		{
			_bytes = new byte[16 + procedures.Length * ProcedureLength];
			Marshal.GenerateGuidForType(typeof(Adm1InterpreterClass)).ToByteArray().CopyTo(_bytes, 0);
			for (int i = 0; i < procedures.Length; i++)
				procedures[i].CopyTo(_bytes, 16 + i * ProcedureLength);
		}

		public void RemoteRead(out byte pv, uint cb, out uint pcbRead)
		{
			pv = 0;
			pcbRead = 0;
			if (_position < _bytes.Length)
			{
				pv = _bytes[_position++];
				pcbRead = 1;
			}
		}
	}
}
