/*
 * Declares COM interop interfaces through which managed code calls a native object model: single
 * objects, their collections, a handler interface and the system bind-context interface. Every
 * method carries MethodImplOptions.InternalCall with a runtime code type, so none has a managed
 * body. The runtime forwards each call through the COM object's vtable and converts strings,
 * variants and interface pointers as the MarshalAs attributes specify. Collections hand out typed
 * items through Item and Add and expose their IEnumVARIANT as an IEnumerator.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Derived ComImport interface: COM interop does not carry a base interface's slots into a
    /// derived one, so the shared members are declared again here first. Declaration order fixes
    /// the vtable layout, so inserting, removing or reordering members would send calls to the
    /// wrong native slot. PreserveSig is not set, so a failing HRESULT is thrown as an exception
    /// and each declared return value is the native out-retval.
    /// </summary>
    [ComImport, TypeLibType(4176), Guid("81160502-422B-48A8-97D3-DE2FF8BA30B9")]
    public interface IBaggage : IDomBaseObject
    {
        [DispId(0x2000000C)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Parent defaults to null, which the marshaler passes as a null interface pointer; callers
        /// may omit it.
        /// </summary>
        [DispId(0x2000000D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        /// <summary>
        /// A bool return with no MarshalAs is marshaled in COM interop as VARIANT_BOOL, so the
        /// native true and false values arrive as C# true and false.
        /// </summary>
        [DispId(0x2000000A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// Comes back as a plain IUnknown wrapper; casting it to a specific interface triggers a
        /// QueryInterface and throws InvalidCastException if the object does not support that
        /// interface.
        /// </summary>
        [DispId(0x2000001B)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// get_UserData and set_UserData share one DispId because they are the get and put halves
        /// of one keyed property. The value travels as a VARIANT, so the runtime type of the
        /// returned object follows the variant type.
        /// </summary>
        [DispId(0x2000001D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// Key comes first and the value last, matching the put accessor's argument order; swapping
        /// them would send the key as the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x2000001D)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x2000000B)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        [DispId(0x2000001A)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Compression is a 16-bit short on the wire, so a wider integer must be narrowed before
        /// the call.
        /// </summary>
        [DispId(0x20008001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] short Compression);
        [DispId(0x20008002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Install();
    }

    /// <summary>
    /// InterfaceType(1) is ComInterfaceType.InterfaceIsIUnknown: calls go straight through vtable
    /// slots after IUnknown with no IDispatch. There are no DispIds, so only member order binds
    /// each method to its native slot.
    /// </summary>
    [TypeLibType(0x10), Guid("40AA35F4-7A70-4373-A4D4-DC678C4622EC"), InterfaceType(1), ComImport]
    public interface IBaggageHandler
    {
        /// <summary>
        /// cObjects is passed alongside ppObjects, which goes by reference as an IUnknown pointer,
        /// so the native side receives its address and any pointer it writes back replaces the
        /// caller's reference on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnsureBaggageInstalled([In] uint cObjects, [MarshalAs(UnmanagedType.IUnknown), In] ref object ppObjects);
        /// <summary>
        /// lDays is an unsigned 16-bit value, ranging from 0 to 65535; pManuf is passed as a bare
        /// IUnknown pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveBaggages([In, MarshalAs(UnmanagedType.IUnknown)] object pManuf, [In] ushort lDays);
    }

    /// <summary>
    /// Collection interface that, like IBaggage, declares the shared base members again ahead of
    /// its own so each keeps its vtable position.
    /// </summary>
    [TypeLibType(4176), Guid("951268F5-A4C6-445B-A1F1-8C2C65B25C5A"), ComImport]
    public interface IBaggages : IDomBasePrimaryCollection
    {
        [DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x2000001B)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [DispId(0x2000001D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM and TypeLibFunc(1) marks the method restricted. The custom
        /// marshaler wraps the returned IEnumVARIANT in an IEnumerator, which lets foreach walk the
        /// collection.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Hidden (TypeLibFunc 0x40) untyped counterparts of get_Item and _Add that return the base
        /// IDomBaseObject; they still occupy vtable slots, so they must stay in place.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20070004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x20070005)]
        [TypeLibFunc(0x40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers reach it as the indexer.
        /// Index is a VARIANT, so the caller picks its type, and the returned interface pointer is
        /// exposed as Baggage.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Baggage get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Both file arguments are optional; omitting them sends the C# default for each, and the
        /// new item is returned as Baggage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Baggage Add([In, MarshalAs(UnmanagedType.BStr)] string LocalFileDir = "", [In, MarshalAs(UnmanagedType.BStr)] string LocalFileName = "");
    }

    /// <summary>
    /// Managed declaration of the standard OLE bind context. Its GUID and IUnknown-based layout
    /// must match the system interface, so its ten members sit in the system's slot order.
    /// </summary>
    [ComImport, Guid("0000000E-0000-0000-C000-000000000046"), InterfaceType(1)]
    public interface IBindCtx
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RegisterObjectBound([MarshalAs(UnmanagedType.IUnknown), In] object punk);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RevokeObjectBound([MarshalAs(UnmanagedType.IUnknown), In] object punk);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReleaseBoundObjects();
        /// <summary>
        /// The Remote names only label slots: with an IUnknown vtable the position, not the name,
        /// decides which native method runs. Set passes the struct in only, while Get marks it in
        /// and out so the native code can fill it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteSetBindOptions([In] ref tagBIND_OPTS2 pbindopts);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoteGetBindOptions([In, Out] ref tagBIND_OPTS2 pbindopts);
        /// <summary>
        /// Out parameters here receive interface pointers that the runtime wraps. String keys in
        /// this interface are LPWStr, null-terminated UTF-16, not BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetRunningObjectTable([MarshalAs(UnmanagedType.Interface)] out IRunningObjectTable pprot);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RegisterObjectParam([In, MarshalAs(UnmanagedType.LPWStr)] string pszKey, [MarshalAs(UnmanagedType.IUnknown), In] object punk);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetObjectParam([In, MarshalAs(UnmanagedType.LPWStr)] string pszKey, [MarshalAs(UnmanagedType.IUnknown)] out object ppunk);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnumObjectParam([MarshalAs(UnmanagedType.Interface)] out IEnumString ppenum);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RevokeObjectParam([In, MarshalAs(UnmanagedType.LPWStr)] string pszKey);
    }

    /// <summary>
    /// Collection with the same shared-base layout, enumerator and hidden untyped slots as
    /// IBaggages; only its typed Item and Add differ.
    /// </summary>
    [TypeLibType(4176), Guid("571421F1-3015-11D5-B40D-00104B091E6B"), ComImport]
    public interface ICatalogEntries : IDomBasePrimaryCollection
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000C)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x2000001D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(0x20070004), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40), DispId(0x20070005)]
        IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CatalogEntry get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Unlike IBaggages.Add, the single OrderNumber argument has no default, so callers must
        /// supply it.
        /// </summary>
        [DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        CatalogEntry Add([In, MarshalAs(UnmanagedType.BStr)] string OrderNumber);
    }

    /// <summary>
    /// Single-entry interface that repeats IBaggage's leading members in the same order through
    /// get_RelatedObject, then adds a keyed Attribute property where IBaggage has LoadFile and
    /// Install.
    /// </summary>
    [ComImport, TypeLibType(4176), Guid("571421BC-3015-11D5-B40D-00104B091E6B")]
    public interface ICatalogEntry : IDomBaseObject
    {
        [DispId(0x2000000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);
        [DispId(0x2000000D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001B)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        [DispId(0x2000000B)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001A)]
        IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// get_Attribute and set_Attribute share DispId 0x20010007 as the get and put halves of one
        /// property keyed by AttributeName, with the value carried as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20010007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string AttributeName);
        [DispId(0x20010007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Attribute([In, MarshalAs(UnmanagedType.BStr)] string AttributeName, [In, MarshalAs(UnmanagedType.Struct)] object Attribute);
    }
}
