/*
 * Exposes a COM dual interface for a single DOM object that can delete itself and look up related
 * objects by name. Inherited members are restated with new first so that the vtable order matches
 * the COM layout, and get_UserData and set_UserData share a DispId as a property get/put pair.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{

	// C# translated declaration of the IDL-declared interface "IChannelTypeRestrictionParameter"
	// (uuid "{6BFBCD56-E1EC-4584-BB16-28ED0B38F48F}")
	[ComImport, Guid("6BFBCD56-E1EC-4584-BB16-28ED0B38F48F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface IChannelTypeRestrictionParameter : IDomBaseObject
	{
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
		[DispId(536870922)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		[DispId(536870941)]
		void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		[DispId(536870923)]
		void Delete();
		/// <summary>
		/// Name is passed as a BSTR and the result comes back typed as the base DOM interface, so
		/// callers cast it to the type they expect.
		/// </summary>
		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}

}
