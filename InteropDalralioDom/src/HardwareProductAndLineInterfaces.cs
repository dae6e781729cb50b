/*
 * Declares managed views of native COM interfaces for hardware channels, hardware products and
 * lines, so .NET code can call those objects through runtime-callable wrappers. IHardwareProduct
 * and ILine extend IDomBaseObject; IHardwareChannels, IHardwareProducts and ILines extend
 * IDomBasePrimaryCollection. The runtime builds each ComImport interface's slot table only from
 * the members that interface declares, in declaration order. That is why every interface repeats
 * the shared members (path lookup, formatting, predicate, service and user-data access) before its
 * own, and why member order must match the native definition. Each collection offers a hidden
 * untyped indexer and adder alongside typed ones, and is enumerated through a custom marshaler.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace InteropDalralioDom
{
	/// <summary>
	/// The GUID is the interface id the wrapper requests from the native object when it is cast to
	/// this type, so it must match the native definition exactly.
	/// </summary>
	[Guid("2BF61F58-D491-4F53-A5C5-41E43F0CC075")]
	[ComImport]
	[TypeLibType(4176)]
	public interface IHardwareChannels : IDomBasePrimaryCollection
	{
		/// <summary>
		/// The path travels as a BSTR, and the runtime wraps the returned interface pointer as
		/// IDomBase.
		/// </summary>
		[DispId(536870924)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);

		/// <summary>
		/// SpecialName with a get_ prefix and a parameter exposes an indexed property that C#
		/// cannot declare by name, so callers invoke get_Path directly. Parent may be left out.
		/// </summary>
		[SpecialName]
		[DispId(536870925)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Path([In] [Optional] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent);

		/// <summary>
		/// Callers that omit the argument send an empty string, because of DefaultParameterValue.
		/// </summary>
		[DispId(536870926)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Format([In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Format);

		/// <summary>
		/// With no MarshalAs, a bool return on a COM interface method is marshaled as VARIANT_BOOL
		/// by default.
		/// </summary>
		[DispId(536870922)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);

		/// <summary>
		/// The result comes back as a bare IUnknown typed as object. Casting it to a concrete
		/// interface makes the runtime query the native object for that interface.
		/// </summary>
		[SpecialName]
		[DispId(536870939)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);

		/// <summary>
		/// The getter and setter share one DispId because they are the two halves of a single
		/// indexed property keyed by a string. The value is carried as a VARIANT.
		/// </summary>
		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);

		/// <summary>
		/// The key comes first and the value second, matching the native property-put order.
		/// </summary>
		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// The custom marshaler turns the native enumerator into a managed IEnumerator, which lets
		/// foreach walk the collection. The new modifier hides the inherited member with the same
		/// signature.
		/// </summary>
		[TypeLibFunc(1)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Untyped, hidden counterpart of get_Item that returns the base object interface. The
		/// index is passed as a VARIANT, so it accepts whatever value the native side takes.
		/// </summary>
		[DispId(537329668)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Untyped counterpart of Add. Param is optional and sent as a VARIANT.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(537329669)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBaseObject _Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// DispId 0 marks this as the default member, so late-bound callers that index the
		/// collection directly reach this typed indexer.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		HardwareChannel get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Creating a channel needs only a name. Native failures arrive as failing HRESULTs, which
		/// the runtime raises as COMException.
		/// </summary>
		[DispId(536870928)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		HardwareChannel Add([In] [MarshalAs(UnmanagedType.BStr)] string Name);
	}

	/// <summary>
	/// Single-object interface. It has the shared node members plus Delete and RelatedObject
	/// lookup.
	/// </summary>
	[Guid("571421BB-3015-11D5-B40D-00104B091E6B")]
	[TypeLibType(4176)]
	[ComImport]
	public interface IHardwareProduct : IDomBaseObject
	{
		[DispId(536870924)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);

		/// <summary>
		/// Here the attribute order on Parent differs from the other interfaces, which has no
		/// effect on marshaling.
		/// </summary>
		[SpecialName]
		[DispId(536870925)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Path([In] [MarshalAs(UnmanagedType.Interface)] [Optional] IDomBase Parent);

		[DispId(536870926)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Format([In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Format);

		/// <summary>
		/// The Expression string goes to the native object, and only the boolean outcome comes
		/// back.
		/// </summary>
		[DispId(536870922)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);

		[SpecialName]
		[DispId(536870939)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);

		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);

		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Delete returns nothing, so a failure on the native side shows up only as a COMException
		/// thrown from the call.
		/// </summary>
		[DispId(536870923)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();

		/// <summary>
		/// Another indexed property, keyed by name. The result comes back as IDomBase, so callers
		/// must cast it to a more specific interface.
		/// </summary>
		[SpecialName]
		[DispId(536870938)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase get_RelatedObject([In] [MarshalAs(UnmanagedType.BStr)] string Name);
	}

	/// <summary>
	/// Collection of hardware products. Its members are laid out in the same slot order as
	/// IHardwareChannels, and only the typed item and Add signatures differ.
	/// </summary>
	[Guid("571421F0-3015-11D5-B40D-00104B091E6B")]
	[TypeLibType(4176)]
	[ComImport]
	public interface IHardwareProducts : IDomBasePrimaryCollection
	{
		[DispId(536870924)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);

		[SpecialName]
		[DispId(536870925)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Path([In] [Optional] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent);

		[DispId(536870926)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Format([In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Format);

		[DispId(536870922)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);

		[SpecialName]
		[DispId(536870939)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);

		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);

		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Same enumerator bridge as in the other collections. Here the attributes are listed in a
		/// different order, which does not change the slot position.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Hidden untyped indexer. Its slot must stay before _Add and the typed members.
		/// </summary>
		[TypeLibFunc(64)]
		[SpecialName]
		[DispId(537329668)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(537329669)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBaseObject _Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// Typed default indexer. It returns the product wrapper directly, so callers need no cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		HardwareProduct get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Unlike the other Add methods, both arguments are required here. VersionNumber is passed
		/// as a 32-bit integer.
		/// </summary>
		[DispId(536870928)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		HardwareProduct Add([In] [MarshalAs(UnmanagedType.BStr)] string SerialNumber, [In] int VersionNumber);
	}

	[Guid("571421AA-3015-11D5-B40D-00104B091E6B")]
	[TypeLibType(4176)]
	[ComImport]
	public partial interface ILine : IDomBaseObject
	{
		/// <summary>
		/// ILine mirrors IHardwareProduct member for member, so any change to the shared layout
		/// must be made in both while keeping each in step with its native type.
		/// </summary>
		[DispId(536870924)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(536870925)]
		[SpecialName]
		string get_Path([In] [Optional] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Format([In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Format);

		[DispId(536870922)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[SpecialName]
		object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);

		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);

		/// <summary>
		/// The setter has to stay right after the getter, because the two occupy adjacent slots for
		/// the same property.
		/// </summary>
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Removes the line on the native side. Errors surface as COMException.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870923)]
		void Delete();

		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IDomBase get_RelatedObject([In] [MarshalAs(UnmanagedType.BStr)] string Name);
	}

	[Guid("571421D9-3015-11D5-B40D-00104B091E6B")]
	[ComImport]
	[TypeLibType(4176)]
	public partial interface ILines : IDomBasePrimaryCollection
	{
		/// <summary>
		/// Collection of lines, with the same member layout as the other collections.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);

		[DispId(536870925)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Path([In] [Optional] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent);

		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string Format([In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Format);

		[DispId(536870922)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);

		[DispId(536870939)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);

		[SpecialName]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);

		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Enumerates lines through the custom marshaler. The new modifier hides the inherited
		/// enumerator.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new System.Collections.IEnumerator GetEnumerator();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537329668)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(537329669)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBaseObject _Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// Typed default indexer returning Line. The index is any VARIANT the native collection
		/// accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Line get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Both arguments may be omitted: Address is an optional VARIANT, and an omitted Name is
		/// sent as an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Line Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Address, [In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
