// Stand-in for the host's download interop (DeviceCreateImage): the interfaces a download plug-in
// implements and the host calls, and the image types passed between them, declared from the way the
// plug-in and its image helper use them. Only the members the code uses are declared.
using System;
using System.Runtime.InteropServices;

namespace DeviceCreateImage
{
	/// <summary>Address space of an image segment. The code names the same spaces under two sets of
	/// names, so each space carries both.</summary>
	public enum ADDRESS_SPACE
	{
		AS_USRMEM = 0,
		ADDRESS_SPACE_CODE = AS_USRMEM,
		ADDR_CONFIG = 1,
		ADDR_OBJECT = 2,
		AS_OBJECT_PROP = ADDR_OBJECT
	}

	/// <summary>How the host reaches the device; only passed on.</summary>
	public enum DEVICE_ACCESS_TYPE
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct RESOURCE_LOCATION
	{
		public ADDRESS_SPACE addrSpace;
		public uint dwStartAddr;
		public ushort wObjectIdx;
		public ushort wPropertyId;
	}

	/// <summary>One block of memory: cbData bytes at pData, and a mask of the same length at pMask
	/// (or IntPtr.Zero), both in task memory.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct IMAGE_SEGMENT
	{
		public RESOURCE_LOCATION loc;
		public uint cbData;
		public IntPtr pData;
		public IntPtr pMask;
	}

	/// <summary>cSegments IMAGE_SEGMENT structures in a task-memory array at pSegments.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct IMAGE_SEGMENTS
	{
		public uint cSegments;
		public IntPtr pSegments;
	}

	/// <summary>The procedure stream; the code reads it byte by byte. A read past the end answers
	/// pcbRead 0.</summary>
	[ComImport, Guid("0000000C-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IStream
	{
		void RemoteRead(out byte pv, uint cb, out uint pcbRead);
	}

	[ComImport, Guid("1CF2B120-547D-101B-8E65-08002B2BD119"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IErrorInfo
	{
	}

	/// <summary>The device being loaded; DeviceRef is the object-model device (InteropDalralioDom.IDevice).</summary>
	public interface IDeviceData
	{
		void get_DeviceRef(out object pVal);
	}

	/// <summary>The target the host loads; only passed on.</summary>
	public interface IDeviceDescriptor
	{
	}

	public interface IHawkUICallback
	{
		void OnError(int hr, IErrorInfo pErrorInfo, uint dwMessageBoxType);
	}

	public interface IDeviceCreateImage
	{
		void CreateImage(IDeviceData pDeviceData, IDeviceDescriptor pTarget, DEVICE_ACCESS_TYPE eDeviceAccess, IHawkUICallback pCallback, uint dwOptions, out IMAGE_SEGMENTS pImage, out IStream ppProcedureStream);
	}

	public interface IDeviceMultiPassCreateImage
	{
		[PreserveSig]
		int MultiPassCreateImage(IDeviceData pDeviceData, IDeviceDescriptor pTarget, DEVICE_ACCESS_TYPE eDeviceAccess, IHawkUICallback pCallback, uint dwOptions, ref IMAGE_SEGMENTS pImageIn, out IMAGE_SEGMENTS pImageOut, out IStream ppProcedureStream, out short percent);
	}

	public interface IDeviceAnalyzeImage
	{
		void AnalyzeImage(IDeviceData pDeviceData, IDeviceDescriptor pTarget, DEVICE_ACCESS_TYPE eDeviceAccess, IHawkUICallback pCallback, uint dwOptions, ref IMAGE_SEGMENTS pImage);
	}

	public interface IDeviceSpecifyImageRead
	{
		[PreserveSig]
		int SpecifyNextImageRead(IDeviceData pDeviceData, IDeviceDescriptor pTarget, DEVICE_ACCESS_TYPE eDeviceAccess, IHawkUICallback pCallback, uint dwOptions, ref IMAGE_SEGMENTS pImageIn, out IMAGE_SEGMENTS pImageOut, out IStream ppProcedureStream, out short pnPercent);
	}
}
