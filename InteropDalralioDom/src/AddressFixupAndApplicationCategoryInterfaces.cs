/*
 * Declares managed views of five COM interfaces from a native object model: an address-fixup
 * object and its collection, a group-address collection, and an application-category object and
 * its collection. The runtime uses each Guid to query a native object for the interface.
 * Early-bound calls then go through the vtable in declaration order, while late-bound callers go
 * through IDispatch using the DispId values. Every interface redeclares the shared base members
 * with new, so each carries the full slot layout itself. Collections return items through
 * get_Item, enumerate through DispId -4, and the two primary collections create items through Add.
 * No member uses PreserveSig, so a failing HRESULT from the native side surfaces as an exception
 * instead of a return code.
 */
namespace InteropDalralioDom
{


	/// <summary>
	/// Dual, dispatchable and hidden single-object interface. Because it is dual, the runtime puts
	/// IUnknown's three and IDispatch's four methods first, so the members below occupy vtable
	/// slots 7 through 15 in the order written. Reordering, inserting or removing a member shifts
	/// every later slot, and early-bound calls would then reach the wrong native method.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("571421CD-3015-11D5-B40D-00104B091E6B")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IAddressFixup : InteropDalralioDom.IDomBaseObject
	{
		#region Methods

		/// <summary>
		/// First slot after IDispatch (slot 7). Resolves a path string to another object and
		/// returns it as an interface pointer wrapped by the runtime; a native failure throws.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000C)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBase GetObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Path) ;

		/// <summary>
		/// Slot 8. Written as a method because C# cannot declare a named property that takes an
		/// argument. Parent is optional: omitting it passes a null interface pointer, and the
		/// native side decides what path that yields.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000D)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		new System.String get_Path([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] InteropDalralioDom.IDomBase Parent) ;

		/// <summary>
		/// Slot 9. Both the format argument and the result cross as BSTRs; the argument is
		/// optional, so callers may leave it out.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000E)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		new System.String Format([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(""), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Format) ;

		/// <summary>
		/// Slot 10. With no MarshalAs on the return, the Boolean uses the COM interop default, a
		/// two-byte VARIANT_BOOL, rather than a four-byte Win32 BOOL.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000A)]
		new System.Boolean Predicate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Expression) ;

		/// <summary>
		/// Slot 11. Returns a raw IUnknown as object, so the caller must cast it to the interface
		/// it expects. That cast runs QueryInterface and throws InvalidCastException if the native
		/// object lacks the interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001B)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		new System.Object get_Service([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Service) ;

		/// <summary>
		/// Slot 12. The value crosses as a VARIANT, so any type a VARIANT can carry round-trips as
		/// the matching managed type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001D)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		new System.Object get_UserData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Key) ;

		/// <summary>
		/// Slot 13. Shares DispId 0x2000001D with the getter above, which is how IDispatch pairs a
		/// property get and put. Each still needs its own vtable slot, getter first, so the two
		/// must stay in this order.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001D)]
		new void set_UserData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Key, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object pVal) ;

		/// <summary>
		/// Slot 14. Takes no arguments and returns nothing. Any error from the native side arrives
		/// as an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000B)]
		new void Delete() ;

		/// <summary>
		/// Slot 15, the last one. Looks up a related object by name and returns it through the
		/// common base interface, so the caller casts to the concrete interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001A)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBase get_RelatedObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Name) ;

		#endregion
	}

	/// <summary>
	/// Collection interface for address fixups. It repeats the seven shared members (slots 7 to
	/// 13), then adds enumeration, two hidden base-typed members, and the typed item accessor and
	/// Add at slots 14 to 18. Changing that order moves the typed members off their native slots.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("57142206-3015-11D5-B40D-00104B091E6B")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IAddressFixups : InteropDalralioDom.IDomBasePrimaryCollection
	{
		#region Methods

		/// <summary>
		/// Slot 7, with the same DispId as on the single-object interface, so late-bound code
		/// resolves a path the same way on either.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000C)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBase GetObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Path) ;

		/// <summary>
		/// Slot 8. Parent is again an optional interface pointer that defaults to null.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000D)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		new System.String get_Path([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] InteropDalralioDom.IDomBase Parent) ;

		/// <summary>
		/// Slot 9. The optional format string and the result are BSTRs.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000E)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		new System.String Format([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(""), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Format) ;

		/// <summary>
		/// Slot 10. Returns a VARIANT_BOOL that arrives as a managed Boolean.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000A)]
		new System.Boolean Predicate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Expression) ;

		/// <summary>
		/// Slot 11. Returns an untyped IUnknown that the caller casts before use.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001B)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		new System.Object get_Service([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Service) ;

		/// <summary>
		/// Slot 12. Getter half of the DispId 0x2000001D property pair.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001D)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		new System.Object get_UserData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Key) ;

		/// <summary>
		/// Slot 13. Setter half of the pair; it must stay directly after the getter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001D)]
		new void set_UserData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Key, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object pVal) ;

		/// <summary>
		/// Slot 14. DispId -4 is the standard new-enumerator id, and TypeLibFunc flag 1 marks it
		/// restricted. The custom marshaler wraps the native IEnumVARIANT as an IEnumerator, which
		/// lets C# foreach iterate the collection through this method. Items come out typed as
		/// object and need a cast.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator() ;

		/// <summary>
		/// Slot 15. Flag 0x40 hides it from type browsers. It returns items through the base object
		/// interface, while get_Item below returns the typed fixup for the same VARIANT index.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x20070004)]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(0x0040)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBaseObject get__Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Index) ;

		/// <summary>
		/// Slot 16. A hidden generic creator whose only argument is an optional VARIANT with no
		/// default. Omitting it in C# passes Type.Missing, which reaches the native side as a
		/// missing-argument VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x20070005)]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(0x0040)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBaseObject _Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Param) ;

		/// <summary>
		/// Slot 17. DispId 0 makes this the collection's default member, so late-bound callers can
		/// index the collection directly. The index is passed as a VARIANT, so the native object
		/// decides which value types it accepts.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		InteropDalralioDom.AddressFixup get_Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Index) ;

		/// <summary>
		/// Slot 18, the last. Creates a fixup from a BSTR function name and a 32-bit signed
		/// address. Callers holding an unsigned value above Int32.MaxValue must convert it; for
		/// example, 0x80000000 cast unchecked arrives as -2147483648.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x20000010)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		InteropDalralioDom.AddressFixup Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Function, [System.Runtime.InteropServices.In] System.Int32 Address) ;

		#endregion
	}

	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("571421E0-3015-11D5-B40D-00104B091E6B")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public partial interface IAllGroupAddresses : InteropDalralioDom.IDomBaseCollection
	{
		#region Methods

		/// <summary>
		/// Slot 7 in the group-address collection, matching the other interfaces' DispId for path
		/// lookup.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000C)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBase GetObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Path) ;

		/// <summary>
		/// Optional Parent defaults to null; the path string is returned as a BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000D)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		new System.String get_Path([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] InteropDalralioDom.IDomBase Parent) ;

		/// <summary>
		/// Optional format argument and result are BSTRs.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000E)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		new System.String Format([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(""), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Format) ;

		/// <summary>
		/// Boolean result marshaled as VARIANT_BOOL by default.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000A)]
		new System.Boolean Predicate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Expression) ;

		/// <summary>
		/// Untyped IUnknown result; cast it to the interface you need.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001B)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		new System.Object get_Service([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Service) ;

		/// <summary>
		/// Getter of the DispId 0x2000001D user-data pair.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001D)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		new System.Object get_UserData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Key) ;

		/// <summary>
		/// Setter of the pair; it keeps its position right after the getter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001D)]
		new void set_UserData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Key, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object pVal) ;

		/// <summary>
		/// Hidden, restricted new-enumerator member. The marshaler exposes the native enumerator as
		/// IEnumerator, so foreach works over group addresses.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator() ;

		/// <summary>
		/// Hidden base-typed item accessor. It sits before the typed get_Item, and that order fixes
		/// both slots.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x20070004)]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(0x0040)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBaseObject get__Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Index) ;

		/// <summary>
		/// Default member (DispId 0) returning the item typed as GroupAddress. This interface
		/// declares no Add, so items are read or enumerated but not created through it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		InteropDalralioDom.GroupAddress get_Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Index) ;

		#endregion
	}

	/// <summary>
	/// Collection interface for application categories. Its slot layout matches the address-fixup
	/// collection exactly; only the typed item accessor and Add at the end differ in their return
	/// type and parameters.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("27EFFE78-9D22-4E4B-9E54-7CBDFCA72465")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IApplicationCategories : InteropDalralioDom.IDomBasePrimaryCollection
	{
		#region Methods

		/// <summary>
		/// Slot 7. Resolves a path through the same DispId as every interface in this group.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000C)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBase GetObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Path) ;

		/// <summary>
		/// Slot 8. Omitting Parent sends a null interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000D)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		new System.String get_Path([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] InteropDalralioDom.IDomBase Parent) ;

		/// <summary>
		/// Slot 9. The format argument is optional; both directions are BSTRs.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000E)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		new System.String Format([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(""), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Format) ;

		/// <summary>
		/// Slot 10. VARIANT_BOOL result.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000A)]
		new System.Boolean Predicate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Expression) ;

		/// <summary>
		/// Slot 11. The IUnknown result needs a QueryInterface-backed cast before use.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001B)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		new System.Object get_Service([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Service) ;

		/// <summary>
		/// Slot 12. User-data getter; the value is any VARIANT-compatible type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001D)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		new System.Object get_UserData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Key) ;

		/// <summary>
		/// Slot 13. User-data setter sharing the getter's DispId.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001D)]
		new void set_UserData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Key, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object pVal) ;

		/// <summary>
		/// Slot 14. Restricted new-enumerator; foreach yields items as object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator() ;

		/// <summary>
		/// Slot 15. Hidden base-typed accessor for the same VARIANT index that get_Item takes.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x20070004)]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(0x0040)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBaseObject get__Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Index) ;

		/// <summary>
		/// Slot 16. Hidden generic creator; an omitted argument arrives as a missing-argument
		/// VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x20070005)]
		[System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(0x0040)))]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBaseObject _Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Param) ;

		/// <summary>
		/// Slot 17. Default member returning the item typed as ApplicationCategory.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		InteropDalralioDom.ApplicationCategory get_Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Index) ;

		/// <summary>
		/// Slot 18. Creates a category from a single BSTR name; what happens on a duplicate or
		/// empty name is decided by the native side.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x20000010)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		InteropDalralioDom.ApplicationCategory Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Name) ;

		#endregion
	}

	/// <summary>
	/// Single application-category object. Its members and DispIds match the address-fixup object,
	/// so the same slots 7 through 15 apply and the same ordering rule holds.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("54507AC8-1912-484E-81BC-82C88B63B169")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IApplicationCategory : InteropDalralioDom.IDomBaseObject
	{
		#region Methods

		/// <summary>
		/// Slot 7. Path lookup returning a runtime-wrapped interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000C)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBase GetObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Path) ;

		/// <summary>
		/// Slot 8. Parameterized property exposed as a method; Parent may be omitted.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000D)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		new System.String get_Path([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(null), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] InteropDalralioDom.IDomBase Parent) ;

		/// <summary>
		/// Slot 9. Optional BSTR format in, BSTR out.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000E)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		new System.String Format([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(""), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Format) ;

		/// <summary>
		/// Slot 10. Expression in as a BSTR, VARIANT_BOOL out.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000A)]
		new System.Boolean Predicate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Expression) ;

		/// <summary>
		/// Slot 11. The returned IUnknown must be cast before use.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001B)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		new System.Object get_Service([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Service) ;

		/// <summary>
		/// Slot 12. User-data getter keyed by a BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001D)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		new System.Object get_UserData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Key) ;

		/// <summary>
		/// Slot 13. User-data setter with the same DispId as the getter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001D)]
		new void set_UserData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Key, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object pVal) ;

		/// <summary>
		/// Slot 14. Deletes this category on the native side; errors arrive as exceptions.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000000B)]
		new void Delete() ;

		/// <summary>
		/// Slot 15. Named related-object lookup returning the base interface, which the caller
		/// casts to a concrete type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x2000001A)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		new InteropDalralioDom.IDomBase get_RelatedObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Name) ;

		#endregion
	}
}
