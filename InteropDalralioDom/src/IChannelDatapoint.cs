/*
 * Declares the COM dual interface for a single channel datapoint, with the same base members and
 * slot layout as the other DOM object interfaces. The runtime marshals each call into the native
 * object. Because the declaration order defines the vtable, changing the sequence of members
 * breaks every call after the changed slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Resources;

namespace InteropDalralioDom
{
	/// <summary>
	/// This Guid is the ID that casts request from the native object, so it must match the native
	/// interface ID.
	/// </summary>
	[Guid("392EF5C9-0C89-42E4-900E-1F2F9C0860AA")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface IChannelDatapoint : IDomBaseObject
	{
		/// <summary>
		/// The base-interface members are redeclared first because a ComImport interface only gets
		/// slots for members it declares itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In()] string Path);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Path([MarshalAs(UnmanagedType.Interface), In(), Optional(), DefaultParameterValue(null)] IDomBase Parent);
		/// <summary>
		/// If Format is omitted, an empty string is passed instead of null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Format([MarshalAs(UnmanagedType.BStr), In(), Optional(), DefaultParameterValue("")] string Format);
		/// <summary>
		/// Expression goes out as a BSTR, and the result comes back as a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870922)]
		bool Predicate([MarshalAs(UnmanagedType.BStr), In()] string Expression);
		/// <summary>
		/// The result is a bare IUnknown, so the caller needs a cast to reach a usable interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([MarshalAs(UnmanagedType.BStr), In()] string Service);
		/// <summary>
		/// The get and set share one DispId, which makes them one UserData property for late-bound
		/// callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([MarshalAs(UnmanagedType.BStr), In()] string Key);
		/// <summary>
		/// pVal is sent as a VARIANT, so any value COM can wrap in one may be passed.
		/// </summary>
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
