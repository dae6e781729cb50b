/*
 * Exposes a COM dual interface for a collection of channel-type restriction entries, each created
 * from one full channel type. Method order fixes the vtable slots and each DispId fixes the
 * IDispatch binding, so neither may change. Base members are restated with new first to keep their
 * slots.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{

	// C# translated declaration of the IDL-declared interface "IChannelTypeRestrictions"
	// (uuid "{355651F3-2D9A-4FAB-AE60-4286E0006757}")
	[ComImport, Guid("355651F3-2D9A-4FAB-AE60-4286E0006757")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface IChannelTypeRestrictions : IDomBasePrimaryCollection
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
		/// <summary>
		/// The service is returned as a raw IUnknown, so callers cast it to the interface they
		/// need, and a failed cast throws InvalidCastException.
		/// </summary>
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		[DispId(536870941)]
		void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// The hidden get__Item and _Add return only the base object type, while get_Item and Add
		/// below return the concrete one.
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
		/// DispId 0 marks the default member used by late-bound indexing.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChannelTypeRestriction get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// Unlike the paired collections, Add here takes a single channel type.
		/// </summary>
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ChannelTypeRestriction Add([In, MarshalAs(UnmanagedType.Interface)] ChannelType FullChannelType);
	}

}
