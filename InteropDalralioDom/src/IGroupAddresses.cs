/*
 * Declares the COM group-address collection interface, so managed code can call the native
 * collection through runtime-dispatched stubs. Every member inherited from the base interfaces is
 * declared again with new, so the slot order matches the native vtable. It offers path lookup,
 * formatting, predicates, services, user data, enumeration and indexing, and ends with Add, the
 * one member that is not redeclared. Items come back typed as GroupAddress, while the hidden-style
 * base indexer and _Add return the generic IDomBaseObject.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	[Guid("571421DC-3015-11D5-B40D-00104B091E6B")]
	[ComImport, TypeLibType((short)4176)]
	public partial interface IGroupAddresses : IDomBasePrimaryCollection
	{
		/// <summary>
		/// InternalCall with MethodCodeType.Runtime means there is no managed body, and the runtime
		/// forwards the call to the COM object. Because COM interop lays out the vtable from this
		/// declaration, removing or reordering these redeclared members would shift every later
		/// slot.
		/// </summary>
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		
		/// <summary>
		/// SpecialName marks this as the getter of a parameterized Path property, and Parent is
		/// optional with a null default.
		/// </summary>
		[SpecialName, DispId(536870925), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
		
		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
		
		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
		
		/// <summary>
		/// The service comes back as a raw IUnknown, so callers must cast it to the interface they
		/// expect.
		/// </summary>
		[SpecialName, DispId(536870939), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
		
		/// <summary>
		/// The getter and the setter below share one DispId, which is how COM pairs the two halves
		/// of a property, and the value crosses as a VARIANT.
		/// </summary>
		[SpecialName, DispId(536870941), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		
		[SpecialName, DispId(536870941), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		
		/// <summary>
		/// DispId -4 is the standard new-enumerator id, and the custom marshaler wraps the native
		/// IEnumVARIANT as an IEnumerator so foreach works over the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)1), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		
		/// <summary>
		/// This base indexer returns the generic IDomBaseObject, while get_Item below returns the
		/// typed GroupAddress for the same kind of index.
		/// </summary>
		[SpecialName, DispId(537329668), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		
		[DispId(537329669), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
		
		/// <summary>
		/// DispId 0 makes this the default member, so late-bound callers reach it with plain
		/// indexing; the index is passed as a VARIANT, so any type the native side accepts may be
		/// used.
		/// </summary>
		[SpecialName, DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new GroupAddress get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		
		/// <summary>
		/// Unlike the members above, Add has no new, so it is declared first here. Address is an
		/// optional VARIANT, and Name defaults to an empty string when omitted.
		/// </summary>
		[DispId(536870928), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GroupAddress Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, MarshalAs(UnmanagedType.BStr)] string Name = "");
	}
}
