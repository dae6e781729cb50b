/*
 * Declares the COM collection interface for channel datapoints. It derives from
 * IDomBasePrimaryCollection and repeats the base members before adding the collection members.
 * Callers can iterate the collection through the enumerator marked DispId -4. They can index it
 * through the default member marked DispId 0, with the typed get_Item, or through the hidden
 * untyped get__Item. They can add entries through the typed Add or the hidden _Add. Slot order
 * follows the native vtable, so members must not be moved.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.Resources;

namespace InteropDalralioDom
{
	/// <summary>
	/// The Guid must equal the native collection's interface ID, or casts to this type fail.
	/// </summary>
	[Guid("7D928FD6-BD8E-448A-BDE7-E77B6B0D376B")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface IChannelDatapoints : IDomBasePrimaryCollection
	{
		/// <summary>
		/// These base members are repeated because ComImport interfaces do not take over vtable
		/// slots from their base interfaces.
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
		/// This shares its DispId with get_UserData so the two form one property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870941)]
		void set_UserData([MarshalAs(UnmanagedType.BStr), In()] string Key, [MarshalAs(UnmanagedType.Struct), In()] object pVal);
		/// <summary>
		/// DispId -4 is the standard ID for a collection enumerator. The custom marshaler wraps the
		/// native enumerator as an IEnumerator so foreach works on it. FRestricted marks the method
		/// as restricted in the type library.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		/// <summary>
		/// This hidden indexer returns the base object type. Index is passed as a VARIANT, so the
		/// native side decides which kinds of index it accepts.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(537329668)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In()] object Index);
		/// <summary>
		/// This hidden add takes an optional VARIANT and returns the base type. The visible Add
		/// below takes an EibDataSubtype instead.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(537329669)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBaseObject _Add([MarshalAs(UnmanagedType.Struct), In(), Optional()] object Param);
		/// <summary>
		/// DispId 0 makes this the default member, so late-bound callers can index the collection
		/// directly. It returns the concrete ChannelDatapoint.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChannelDatapoint get_Item([MarshalAs(UnmanagedType.Struct), In()] object Index);
		/// <summary>
		/// Type is passed as an interface pointer, and the datapoint returned by the native side
		/// comes back as a ChannelDatapoint.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChannelDatapoint Add([MarshalAs(UnmanagedType.Interface), In()] EibDataSubtype Type);
	}
}
