/*
 * Declares the dual COM interface for a middle-group object, giving managed code the shared
 * base-object operations: path lookup, formatting, predicate evaluation, service and keyed
 * user-data access, related-object lookup and deletion. Calls go through the runtime to the native
 * object, with strings as BSTR and values as VARIANT, and a failed HRESULT is thrown as an
 * exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom;

[Guid("571421AD-3015-11D5-B40D-00104B091E6B")]
[ComImport]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public partial interface IMiddleGroup : IDomBaseObject
{
	/// <summary>
	/// Members are redeclared with new in the base interface's order so that each keeps its vtable
	/// slot; moving one would shift every later slot.
	/// </summary>
	[DispId(536870924)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(536870925)]
	[SpecialName]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(536870926)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

	[DispId(536870922)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	new bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

	[DispId(536870939)]
	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.IUnknown)]
	new object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(536870941)]
	[return: MarshalAs(UnmanagedType.Struct)]
	new object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

	/// <summary>
	/// This setter shares DispId 536870941 with get_UserData, so late-bound callers see the pair as
	/// one keyed property.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(536870941)]
	new void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

	[DispId(536870923)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	new void Delete();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(536870938)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
}
