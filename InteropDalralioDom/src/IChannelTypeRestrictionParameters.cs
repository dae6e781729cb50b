/*
 * Exposes a COM dual interface for a collection of entries that each pair two channel parameters,
 * with the same layout as the datapoint collection. Calls bind either by vtable slot, which
 * follows declaration order, or by DispId through IDispatch, so both must stay as declared.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{

	// C# translated declaration of the IDL-declared interface "IChannelTypeRestrictionParameters"
	// (uuid "{BAA08EB7-F527-453A-B2BE-1F77CA1E71BE}")
	[ComImport, Guid("BAA08EB7-F527-453A-B2BE-1F77CA1E71BE")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface IChannelTypeRestrictionParameters : IDomBasePrimaryCollection
	{
		/// <summary>
		/// Restating these members with new keeps the inherited slots ahead of this collection's
		/// own members in the vtable.
		/// </summary>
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
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		[DispId(536870941)]
		void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		/// <summary>
		/// The custom marshaler turns the COM enumerator returned at DispId -4 into an IEnumerator.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329668)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// Param may be omitted because it is marked Optional, and both Index and Param cross as
		/// VARIANTs.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329669)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
		/// <summary>
		/// DispId 0 is the default member, so late-bound code can index the collection directly and
		/// get the concrete entry type.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChannelTypeRestrictionParameter get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// The full and restricted parameters share one type, so the compiler cannot catch them
		/// being passed in the wrong order.
		/// </summary>
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChannelTypeRestrictionParameter Add([In, MarshalAs(UnmanagedType.Interface)] ChannelParameter FullChannelParameter, [In, MarshalAs(UnmanagedType.Interface)] ChannelParameter RestrictedChannelParameter);
	}

}
