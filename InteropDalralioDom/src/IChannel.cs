/*
 * Declares the COM dual interface through which managed code calls a native channel object. Each
 * call goes through the object's vtable, with strings sent as BSTRs and objects as VARIANTs or
 * interface pointers. Members sit in the native slot order, so inserting, removing or reordering
 * one shifts every later slot and makes calls reach the wrong native method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Resources;

namespace InteropDalralioDom
{
	/// <summary>
	/// The Guid must match the native interface ID, because casting a COM object to this type asks
	/// the object for exactly this ID and fails if it differs.
	/// </summary>
	[Guid("1736D48E-FDA0-4B2B-9DB5-B81E20E89D8C")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface IChannel : IDomBaseObject
	{
		/// <summary>
		/// The members inherited from IDomBaseObject are repeated here because a ComImport
		/// interface gets vtable slots only for the members it declares itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In()] string Path);
		/// <summary>
		/// Parent may be omitted, and a null interface pointer is then passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Path([MarshalAs(UnmanagedType.Interface), In(), Optional(), DefaultParameterValue(null)] IDomBase Parent);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Format([MarshalAs(UnmanagedType.BStr), In(), Optional(), DefaultParameterValue("")] string Format);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870922)]
		bool Predicate([MarshalAs(UnmanagedType.BStr), In()] string Expression);
		/// <summary>
		/// The service comes back as a raw IUnknown, so callers must cast it to the interface they
		/// expect.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([MarshalAs(UnmanagedType.BStr), In()] string Service);
		/// <summary>
		/// The getter and setter share one DispId, so late-bound callers see them as a single
		/// UserData property keyed by Key. The value travels as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([MarshalAs(UnmanagedType.BStr), In()] string Key);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870941)]
		void set_UserData([MarshalAs(UnmanagedType.BStr), In()] string Key, [MarshalAs(UnmanagedType.Struct), In()] object pVal);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870923)]
		void Delete();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In()] string Name);
	}
}
