/*
 * Declares the COM dual interface for a single channel instance parameter, with the same base
 * member layout as the other DOM object interfaces. The runtime forwards each call into the native
 * object. The order of the declarations fixes the vtable slots, so it must not change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Resources;

namespace InteropDalralioDom
{
	/// <summary>
	/// Casts request this Guid from the native object, so it must equal the native interface ID.
	/// </summary>
	[Guid("E8D23DD2-4F3E-4B8A-BF17-91F2DDD9CBB2")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface IChannelInstanceParameter : IDomBaseObject
	{
		/// <summary>
		/// The inherited base members are declared again here because a ComImport interface gets
		/// vtable slots only for its own declarations.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In()] string Path);
		/// <summary>
		/// Parent is optional and defaults to a null interface pointer.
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
		/// The result is returned as a plain IUnknown and must be cast by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([MarshalAs(UnmanagedType.BStr), In()] string Service);
		/// <summary>
		/// The getter and setter use one shared DispId, so late-bound code treats them as a single
		/// keyed UserData property holding a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([MarshalAs(UnmanagedType.BStr), In()] string Key);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870941)]
		void set_UserData([MarshalAs(UnmanagedType.BStr), In()] string Key, [MarshalAs(UnmanagedType.Struct), In()] object pVal);
		/// <summary>
		/// Delete takes no arguments and returns nothing, so any failure can only surface as a COM
		/// exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870923)]
		void Delete();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In()] string Name);
	}
}
