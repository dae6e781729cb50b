/*
 * Declares managed views of COM interfaces so .NET code can call a native object model through
 * runtime-generated call stubs. Each object interface redeclares its base interface's members with
 * `new`, and each collection interface does the same before adding a typed indexer and an Add
 * method. COM interop builds a vtable only from the members an interface declares itself, in
 * declaration order, so this redeclaration keeps early-bound slots lined up with the native
 * layout. The dual interfaces also carry DispIds for late-bound calls through IDispatch. Two
 * IUnknown-only enumerator interfaces complete the set.
 */
namespace InteropDalralioDom
{
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The Guid is the interface ID the runtime passes to QueryInterface when a COM object is cast to
  /// this type, so it must match the native definition exactly. FDual exposes both a vtable and
  /// IDispatch, and FNonExtensible tells late-bound callers that the dispatch member set is fixed.
  /// </summary>
  [ComImport, Guid("571421C5-3015-11D5-B40D-00104B091E6B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
  public interface IEibDataSubtype : IDomBaseObject
  {
    /// <summary>
    /// InternalCall with MethodCodeType.Runtime means there is no managed body. The runtime stub
    /// marshals the arguments, calls the native slot and turns a failing HRESULT into an exception.
    /// Path goes out as a BSTR, and the result comes back as an interface pointer wrapped in a
    /// runtime callable wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000c)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
    /// <summary>
    /// SpecialName with the get_ prefix makes this a property getter that takes an argument. Parent
    /// defaults to null, so a caller can omit it and the native side then receives a null interface
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000000d)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
    /// <summary>
    /// The default argument is compiled into each call site, so changing it here only affects
    /// callers that are rebuilt.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000e)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
    /// <summary>
    /// With no MarshalAs, a bool on a COM interface method is marshaled as VARIANT_BOOL, the
    /// automation boolean type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000a)]
    new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
    /// <summary>
    /// The result is marshaled as raw IUnknown, so callers receive a plain object and must cast it
    /// to the interface they need. That cast issues QueryInterface and throws InvalidCastException
    /// when the returned object does not support the interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000001b)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
    /// <summary>
    /// UnmanagedType.Struct on an object means VARIANT, so the stored value can be any
    /// automation-compatible type. The getter and setter share DispId 0x2000001d because IDispatch
    /// tells a property get from a put by invoke flags, not by id.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000001d)]
    [return: MarshalAs(UnmanagedType.Struct)]
    new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
    /// <summary>
    /// Key comes first and pVal last, following the COM rule that a property put passes the new
    /// value as its final argument.
    /// </summary>
    [SpecialName, DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
    [DispId(0x2000000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    new void Delete();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001a), SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
  }

  /// <summary>
  /// The collection interface keeps its slots in a fixed order: the redeclared base members, then
  /// the enumerator, then the hidden item and add members, then the typed members. Reordering any
  /// of them shifts every later vtable slot.
  /// </summary>
  [ComImport, Guid("571421FC-3015-11D5-B40D-00104B091E6B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
  public interface IEibDataSubtypes : IDomBasePrimaryCollection
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000c)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000000d)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
    [DispId(0x2000000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000a)]
    new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
    [SpecialName, DispId(0x2000001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001d), SpecialName]
    [return: MarshalAs(UnmanagedType.Struct)]
    new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
    [SpecialName, DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
    /// <summary>
    /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the native IEnumVARIANT
    /// in an IEnumerator so foreach works over the collection, and FRestricted hides the member
    /// from scripting clients.
    /// </summary>
    [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    /// <summary>
    /// This hidden indexer and the hidden adder below return only the base object interface. The
    /// typed get_Item and Add further down give callers the concrete element type.
    /// </summary>
    [DispId(0x20070004), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    /// <summary>
    /// When Param is omitted, C# passes Type.Missing, which the marshaler sends as a VARIANT
    /// marking the parameter as not supplied.
    /// </summary>
    [DispId(0x20070005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBaseObject _Add([Optional, In, MarshalAs(UnmanagedType.Struct)] object Param);
    /// <summary>
    /// DispId 0 makes this the collection's default member, so late-bound callers can index the
    /// collection directly. Index travels as a VARIANT, and the native side decides which key types
    /// it accepts.
    /// </summary>
    [DispId(0), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EibDataSubtype get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    /// <summary>
    /// ID is a 16-bit short, so a caller holding an int must narrow it into the range -32768 to
    /// 32767 before the call. The returned pointer is wrapped as EibDataSubtype.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20000010)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EibDataSubtype Add([In] short ID, [In, MarshalAs(UnmanagedType.BStr)] string Name);
  }

  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), ComImport, Guid("571421C4-3015-11D5-B40D-00104B091E6B")]
  public partial interface IEibDataType : IDomBaseObject
  {
    /// <summary>
    /// The redeclared members follow the same order as in the subtype interface, which is the base
    /// order that every object interface here must keep.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000c)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
    [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000d)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000e)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000a)]
    new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
    [SpecialName, DispId(0x2000001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
    [SpecialName, DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
    [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001d)]
    new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
    [DispId(0x2000000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    new void Delete();
    [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001a)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
  }

  /// <summary>
  /// This collection matches the subtype collection slot for slot and differs only in the element
  /// type its typed members return.
  /// </summary>
  [Guid("571421FB-3015-11D5-B40D-00104B091E6B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), ComImport]
  public interface IEibDataTypes : IDomBasePrimaryCollection
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000c)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000d), SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000e)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
    [DispId(0x2000000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
    [DispId(0x2000001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001d), SpecialName]
    [return: MarshalAs(UnmanagedType.Struct)]
    new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
    [DispId(0x2000001d), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
    [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20070004), SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20070005), TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBaseObject _Add([Optional, In, MarshalAs(UnmanagedType.Struct)] object Param);
    /// <summary>
    /// Typed default member, with the same VARIANT index handling as the subtype collection's
    /// indexer.
    /// </summary>
    [DispId(0), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EibDataType get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    /// <summary>
    /// As with the subtype collection, ID is a short and Name is passed as a BSTR. The new element
    /// comes back wrapped as EibDataType.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20000010)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EibDataType Add([In] short ID, [In, MarshalAs(UnmanagedType.BStr)] string Name);
  }

  [Guid("571421C0-3015-11D5-B40D-00104B091E6B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), ComImport]
  public partial interface IEiba : IDomBaseObject
  {
    /// <summary>
    /// This part of the partial interface declares only the base object members, in base order.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000c)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
    [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000d)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000e)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
    [DispId(0x2000000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001b), SpecialName]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
    [SpecialName, DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
    [SpecialName, DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000b)]
    new void Delete();
    [DispId(0x2000001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    new IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
  }

  /// <summary>
  /// The interface is IUnknown-only, so it has no DispIds and late-bound callers cannot reach it.
  /// Its vtable holds IUnknown's three methods followed by these four, in the order written.
  /// </summary>
  [Guid("00000102-0000-0000-C000-000000000046"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IEnumMoniker
  {
    /// <summary>
    /// rgelt is a single out reference, so each call returns at most one moniker. Because the
    /// method returns void, a success code meaning fewer items than requested raises no exception,
    /// so pceltFetched is how a caller detects the end of the sequence.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void RemoteNext([In] uint celt, [MarshalAs(UnmanagedType.Interface)] out IMoniker rgelt, out uint pceltFetched);
    /// <summary>
    /// Advances past celt items without returning them, while Reset moves the enumerator back to
    /// the start of the sequence.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Skip([In] uint celt);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Reset();
    /// <summary>
    /// Clone yields a separate enumerator at the current position, so a caller can read ahead
    /// without moving this one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumMoniker ppenum);
  }
  
  /// <summary>
  /// This has the same enumerator shape as IEnumMoniker but yields strings, and its own Guid
  /// selects the string variant on QueryInterface.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, Guid("00000101-0000-0000-C000-000000000046")]
  public interface IEnumString
  {
    /// <summary>
    /// LPWStr marshaling copies the native wide string into a managed string and releases the
    /// native buffer with CoTaskMemFree. As with the moniker enumerator, pceltFetched tells whether
    /// rgelt holds a value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void RemoteNext([In] uint celt, [MarshalAs(UnmanagedType.LPWStr)] out string rgelt, out uint pceltFetched);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Skip([In] uint celt);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Reset();
    /// <summary>
    /// The clone is an independent enumerator, so advancing it does not change this enumerator's
    /// position.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumString ppenum);
  }
}
