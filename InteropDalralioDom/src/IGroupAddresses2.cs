/*
 * Declares a second COM interface over group addresses that derives from IDomBaseCollection rather
 * than IDomBasePrimaryCollection. Like the first, it redeclares each inherited member with new, in
 * order, so the managed vtable matches the native one. It declares no Add or _Add, so through this
 * interface callers can look up, enumerate and index group addresses but cannot create them. Calls
 * go through runtime stubs with no managed body.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	/// <summary>
	/// This GUID differs from IGroupAddresses, so QueryInterface for one interface does not yield
	/// the other.
	/// </summary>
	[Guid("55012840-8B64-4620-BC15-FB3C1F500D7F")]
	[ComImport, TypeLibType((short)4176)]
	public interface IGroupAddresses2 : IDomBaseCollection
	{
		/// <summary>
		/// As in the other interfaces here, the exact order of these new declarations fixes the
		/// vtable slots the runtime calls through.
		/// </summary>
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		
		[SpecialName, DispId(536870925), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
		
		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
		
		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
		
		[SpecialName, DispId(536870939), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
		
		/// <summary>
		/// get_UserData and set_UserData carry the same DispId, making them one read-write property
		/// keyed by string.
		/// </summary>
		[SpecialName, DispId(536870941), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		
		[SpecialName, DispId(536870941), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		
		/// <summary>
		/// The enumerator marshaler turns the native IEnumVARIANT into an IEnumerator, which is
		/// what makes foreach over this collection work.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)1), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		
		[SpecialName, DispId(537329668), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		
		/// <summary>
		/// This typed default member is the final slot of this interface, so the layout ends one
		/// slot shorter than the primary collection's.
		/// </summary>
		[SpecialName, DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new GroupAddress get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
	}
}
