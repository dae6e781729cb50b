/*
 * Exposes a COM dual interface for a collection of entries that each pair two channel datapoints.
 * Members are reached either through the vtable, in declaration order, or through IDispatch by
 * DispId, so reordering these lines or changing a DispId breaks calls.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{

	// C# translated declaration of the IDL-declared interface "IChannelTypeRestrictionDatapoints"
	// (uuid "{5FC67D9B-9F7E-438B-9806-EB31CF4642B4}")
	[ComImport, Guid("5FC67D9B-9F7E-438B-9806-EB31CF4642B4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface IChannelTypeRestrictionDatapoints : IDomBasePrimaryCollection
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
		/// <summary>
		/// The getter and setter share one DispId, as a COM property get/put pair does, and the
		/// value travels as a VARIANT.
		/// </summary>
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		[DispId(536870941)]
		void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		/// <summary>
		/// DispId -4 is the standard enumerator slot, and the custom marshaler wraps the returned
		/// IEnumVARIANT so that foreach works over the collection.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// Index crosses as a VARIANT, so how it is read is left to the COM object.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329668)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329669)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
		/// <summary>
		/// DispId 0 makes this the default member for late-bound indexing, and it returns the
		/// concrete entry type rather than the base type that the hidden get__Item gives.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChannelTypeRestrictionDatapoint get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// Both arguments share one type, so code that swaps the full and restricted datapoints
		/// still compiles.
		/// </summary>
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChannelTypeRestrictionDatapoint Add([In, MarshalAs(UnmanagedType.Interface)] ChannelDatapoint FullChannelDatapoint, [In, MarshalAs(UnmanagedType.Interface)] ChannelDatapoint RestrictedChannelDatapoint);
	}

}
