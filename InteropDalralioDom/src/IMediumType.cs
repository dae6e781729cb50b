/*
 * Declares a dual COM interface through which managed code drives a medium-type COM object. The
 * runtime passes each call straight to the native object. Strings travel as BSTR and object values
 * as VARIANT, and a failing HRESULT is thrown as an exception. Every inherited member is
 * redeclared with new so that this interface's vtable slots match the native layout, which means
 * the members must not be reordered.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom;

/// <summary>
/// The Guid is the interface ID used in QueryInterface; if the native object does not answer to it,
/// casting to this interface throws an InvalidCastException.
/// </summary>
[Guid("571421BF-3015-11D5-B40D-00104B091E6B")]
[ComImport]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IMediumType : IDomBaseObject
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(536870924)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[return: MarshalAs(UnmanagedType.BStr)]
	[DispId(536870925)]
	new string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

	[DispId(536870926)]
	[return: MarshalAs(UnmanagedType.BStr)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	new string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

	[DispId(536870922)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	new bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

	[DispId(536870939)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[return: MarshalAs(UnmanagedType.IUnknown)]
	new object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

	[SpecialName]
	[DispId(536870941)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	new object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(536870941)]
	new void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

	[DispId(536870923)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	new void Delete();

	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	[DispId(536870938)]
	new IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
}
