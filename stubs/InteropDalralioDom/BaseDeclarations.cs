// Stand-in for part of the host's object-model interop (InteropDalralioDom): the declarations the
// interop in InteropDalralioDom names but does not hold. The base interfaces are the common prefix of the interfaces
// derived from them; the I-interfaces below are rebuilt from the members of their classes. The IIDs
// of the rebuilt interfaces are not known here, so they carry placeholder Guids.
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	[ComImport, Guid("B793AC70-8CDC-48E6-8F5A-02B83188F29A"), TypeLibType((short)4160)]
	public interface IDomBaseObject : IDomBase
	{
		[DispId(0x2000000B)] void Delete();
		[DispId(0x2000001A)] IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}

	[ComImport, Guid("D206C813-0448-4FE7-A9B5-7DA2AC77A905"), TypeLibType((short)4160)]
	public interface IDomBasePrimaryCollection : IDomBaseCollection
	{
		[DispId(0x20070005)] IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
	}

	[ComImport, Guid("7FF52741-7E9F-4D69-BCD7-7E4A3A13E1E7"), TypeLibType((short)4160)]
	public interface IDomBaseDynRefCollection : IDomBaseCollection
	{
		[DispId(0x20070005)] void _Add([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject Item);
		[DispId(0x20000012)] void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
	}

	[ComImport, Guid("0CFB9C70-7840-4209-B18E-FAC8E6A817BD")] public partial interface ICommunicationObject : IDomBaseObject { }
	[ComImport, Guid("4CF72808-BFB5-408C-A2A1-DFF15507CED9")] public interface IParameterEnumValue : IDomBaseObject { }
	[ComImport, Guid("66770FD3-AD9B-4F5A-825D-EF10F1840FA7")] public interface IParameterMapping : IDomBaseObject { }
	[ComImport, Guid("61FE8677-E798-4308-8531-A63AC2C5EC55")] public interface IParameterType : IDomBaseObject { }

	[ComImport, Guid("67D5C116-CB40-42F5-BA79-9004250C47C1")]
	public interface ICommunicationObjects : IDomBasePrimaryCollection
	{
		[DispId(0)] CommunicationObject get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(0x20000010)] CommunicationObject Add();
	}

	[ComImport, Guid("70A7B4B5-636B-4B1B-9138-82FA6326D7FE")]
	public interface IChannels : IDomBasePrimaryCollection
	{
		[DispId(0)] Channel get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(0x20000010)] Channel Add([In, MarshalAs(UnmanagedType.Interface)] ChannelType Type);
	}

	[ComImport, Guid("4F7193D4-4290-4DDA-A01F-85A2AF59A90D")]
	public interface IChannelTypes : IDomBasePrimaryCollection
	{
		[DispId(0)] ChannelType get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(0x20000010)] ChannelType Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}

	[ComImport, Guid("508F6B96-BB99-4F86-B7AF-5734AA301AD7")]
	public interface IParameterEnumValues : IDomBasePrimaryCollection
	{
		[DispId(0)] ParameterEnumValue get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(0x20000010)] ParameterEnumValue Add([In] int RealValue);
	}

	[ComImport, Guid("F51FB3CC-04CE-4C4A-AB0A-89FCA346E6F0")]
	public interface IParameterMappings : IDomBasePrimaryCollection
	{
		[DispId(0)] ParameterMapping get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(0x20000010)] ParameterMapping Add([In, MarshalAs(UnmanagedType.Interface)] ChannelParameter ChannelParameter, [In, MarshalAs(UnmanagedType.Interface)] UIParameter Parameter);
	}

	/// <summary>Its own members are not known; the class holds only the IDomPersist members.</summary>
	[ComImport, Guid("2F014597-9CD6-469E-AC74-7F4B23129955")] public interface IAdoDomPersist { }

	// Used only as parameter types of the operation helpers.
	[ComImport, Guid("B0A38FD8-A1EE-4438-9FFE-CC8C00FC9036")] public interface ICheckReportError { }
	[ComImport, Guid("C47338DC-52F1-43C4-950B-2D1D16B34755")] public interface IDomOperation { }
	[ComImport, Guid("F184F917-9C50-4B4B-B953-53EEC8498110")] public interface IDomOperationEnvironment { }
	[ComImport, Guid("F58BC06A-82ED-4876-AC61-F332A21E7192")] public interface IDomOperationProgress { }

	/// <summary>The event interface of the change events; its events are not used.</summary>
	public interface _IDomObjectChangeEvent_Event { }

	// OLE types the type library import copies into the interop (standard OLE layout).
	[StructLayout(LayoutKind.Sequential, Pack = 4)] public struct tagTYPEDESC { public IntPtr lpValue; public ushort vt; }
	[StructLayout(LayoutKind.Sequential, Pack = 4)] public struct tagPARAMDESC { public IntPtr pparamdescex; public ushort wParamFlags; }
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct tagSTATSTG
	{
		[MarshalAs(UnmanagedType.LPWStr)] public string pwcsName;
		public uint type; public _ULARGE_INTEGER cbSize; public _FILETIME mtime, ctime, atime;
		public uint grfMode, grfLocksSupported; public Guid clsid; public uint grfStateBits, reserved;
	}
	public enum tagFUNCKIND { FUNC_VIRTUAL, FUNC_PUREVIRTUAL, FUNC_NONVIRTUAL, FUNC_STATIC, FUNC_DISPATCH }
	public enum tagINVOKEKIND { INVOKE_FUNC = 1, INVOKE_PROPERTYGET = 2, INVOKE_PROPERTYPUT = 4, INVOKE_PROPERTYPUTREF = 8 }
	public enum tagTYPEKIND { TKIND_ENUM, TKIND_RECORD, TKIND_MODULE, TKIND_INTERFACE, TKIND_DISPATCH, TKIND_COCLASS, TKIND_ALIAS, TKIND_UNION, TKIND_MAX }
}
