/*
 * Declares the COM collection interface for channel instance parameters. Its slot layout repeats
 * the base collection members before the collection-specific ones. Iteration runs through the
 * DispId -4 enumerator, and indexing uses either the default get_Item or the hidden untyped
 * get__Item. The only add method is the hidden, untyped _Add. Members must keep their native slot
 * order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.Resources;

namespace InteropDalralioDom
{
	/// <summary>
	/// This Guid must match the native interface ID, because a cast to this type asks the object
	/// for it.
	/// </summary>
	[Guid("A97952C7-3602-43F4-A251-7DFAA9DFAB82")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface IChannelInstanceParameters : IDomBasePrimaryCollection
	{
		/// <summary>
		/// The base members are redeclared because ComImport interfaces get no vtable slots from
		/// their base interfaces.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In()] string Path);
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
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([MarshalAs(UnmanagedType.BStr), In()] string Service);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([MarshalAs(UnmanagedType.BStr), In()] string Key);
		/// <summary>
		/// This setter pairs with get_UserData through the shared DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870941)]
		void set_UserData([MarshalAs(UnmanagedType.BStr), In()] string Key, [MarshalAs(UnmanagedType.Struct), In()] object pVal);
		/// <summary>
		/// DispId -4 identifies the collection's enumerator. The custom marshaler turns the native
		/// enumerator into an IEnumerator, which lets foreach walk the parameters.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		/// <summary>
		/// This hidden indexer is untyped: it takes a VARIANT index and returns the base object
		/// type.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(537329668)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In()] object Index);
		/// <summary>
		/// The Param argument is an optional VARIANT, and the added object comes back as the base
		/// type.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(537329669)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBaseObject _Add([MarshalAs(UnmanagedType.Struct), In(), Optional()] object Param);
		/// <summary>
		/// DispId 0 makes this the default member. It returns the concrete ChannelInstanceParameter
		/// for a VARIANT index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChannelInstanceParameter get_Item([MarshalAs(UnmanagedType.Struct), In()] object Index);
	}
}
