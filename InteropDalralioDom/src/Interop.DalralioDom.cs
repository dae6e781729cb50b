/*
 * Declares managed wrappers for three COM classes so that .NET code can call into an unmanaged
 * object model. Every method is extern with InternalCall, so the runtime forwards each call to the
 * matching COM interface member and no logic runs in managed code. The two collection classes
 * share one set of members: path and format helpers, a Predicate test, a service lookup, a
 * UserData property keyed by string, an enumerator, and both a hidden untyped indexer and a typed
 * default indexer. AdoDomPersistClass is built around uint cookies: FindType hands out a type
 * cookie through an out parameter, and the other methods take type and instance cookies along with
 * the DOM object or collection they act on. None of the methods is marked PreserveSig, so a
 * failing HRESULT comes back as an exception rather than a return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// The Guid is the CLSID the runtime uses to bind this class to its COM class.
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach these
    /// members only through the interfaces listed on the declaration.
    /// </summary>
    [Guid("5714226E-3015-11D5-B40D-00104B091E6B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AddressFixupsClass : IAddressFixups, AddressFixups
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// The optional Parent defaults to null when the caller leaves it out. The string comes
        /// back as a BSTR, which the marshaler copies into a managed string and then frees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");
        /// <summary>
        /// With default COM interop marshaling, the bool return travels as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x2000000A), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        /// <summary>
        /// The result is a raw IUnknown typed as object. Casting it to a specific interface makes
        /// the runtime call QueryInterface, and the cast throws InvalidCastException if the object
        /// does not support that interface.
        /// </summary>
        [DispId(0x2000001B), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        /// <summary>
        /// The getter and set_UserData below share one DispId, so late-bound clients see them as a
        /// single indexed property. Values travel as VARIANTs, so any type that can be converted to
        /// a VARIANT can be stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        /// <summary>
        /// DispId -4 is the standard COM enumerator id, and it is what lets foreach walk the
        /// collection. The custom marshaler wraps the IEnumVARIANT it gets back as an IEnumerator.
        /// FRestricted hides this member from late-bound callers that honour that flag.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// This hidden indexer returns items as the base IDomBaseObject interface, while get_Item
        /// below returns the typed AddressFixup. The Index is marshaled as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20070004), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// Param is marked Optional with no default value. If a caller leaves it out, a
        /// missing-argument VARIANT is passed instead of a real value.
        /// </summary>
        [DispId(0x20070005), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Param);
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound code can index the collection
        /// directly. It returns items typed as AddressFixup.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AddressFixup get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// The function name is passed as a BSTR and the address as a 32-bit int. The resulting
        /// item comes back as the AddressFixup interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AddressFixup Add([MarshalAs(UnmanagedType.BStr), In] string Function, [In] int Address);
    }

    /// <summary>
    /// FCanCreate marks this COM class as one that clients may create. The three interfaces it
    /// lists are the only ways COM clients can reach its members.
    /// </summary>
    [Guid("783F153F-E133-4CFE-B991-F85521BCDC7B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComConversionLoss]
    [ComImport]
    public class AdoDomPersistClass : IAdoDomPersist, AdoDomPersist, IDomPersist
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FindType([In] ref Guid rclsid, out uint pdwTypeCookie);
        /// <summary>
        /// The instance cookie here has the same uint form as the one CreateNewObject returns
        /// through pdwInstanceCookie.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnReleaseDomObject([MarshalAs(UnmanagedType.Interface), In] IDomBase pThis, [In] uint dwTypeCookie, [In] uint dwInstanceCookie);
        /// <summary>
        /// DISPPARAMS is passed by reference as the unmanaged structure from stdole. pValue is
        /// filled from a VARIANT through the out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In] ref stdole.DISPPARAMS pParams, [MarshalAs(UnmanagedType.Struct)] out object pValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutProperty([MarshalAs(UnmanagedType.Interface), In] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In] ref stdole.DISPPARAMS pParams, [MarshalAs(UnmanagedType.Struct), In] object val);
        /// <summary>
        /// ppItem comes back as a raw interface pointer, not a wrapped object. Under COM convention
        /// the caller then holds one reference and must release it, for example with
        /// Marshal.Release, including after wrapping it with Marshal.GetObjectForIUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetObjectProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In] ref Guid rclsidDomItem, [In] ref Guid riid, out IntPtr ppItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetObjectPropertyCookie([MarshalAs(UnmanagedType.Interface), In] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, out uint pdwCookie);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutRefObjectProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [MarshalAs(UnmanagedType.Interface), In] IDomBaseObject pVal);
        /// <summary>
        /// The new object's instance cookie is returned through pdwInstanceCookie. DeleteObject,
        /// OnReleaseDomObject and DynRefCollectionAdd take instance cookies of the same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateNewObject([In, MarshalAs(UnmanagedType.Interface)] IDomBasePrimaryCollection pCollection, [In] uint dwCollectionTypeCookie, [MarshalAs(UnmanagedType.Interface), In] IDomBaseObject pItem, [In] uint dwItemTypeCookie, [In] ref stdole.DISPPARAMS pInit, out uint pdwInstanceCookie);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteObject([In, MarshalAs(UnmanagedType.Interface)] IDomBasePrimaryCollection pCollection, [In] uint dwCollectionTypeCookie, [MarshalAs(UnmanagedType.Interface), In] IDomBaseObject pItem, [In] uint dwItemTypeCookie, [In] uint dwInstanceCookie);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollectionGetCount([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, out int plValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollectionGetItem([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In] int lIndex, [In] ref Guid rclsidDomItem, [MarshalAs(UnmanagedType.Interface)] out IDomBaseObject ppItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DynRefCollectionAdd([MarshalAs(UnmanagedType.Interface), In] IDomBaseDynRefCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem, [In] uint dwItemTypeCookie, [In] uint dwInstanceCookie);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DynRefCollectionRemove([MarshalAs(UnmanagedType.Interface), In] IDomBaseDynRefCollection pThis, [In] uint dwCollectionTypeCookie, [In] int lIndex);
        /// <summary>
        /// The stream is passed as an interface reference. The caller keeps its own reference, and
        /// the COM side adds another only if it holds on to the stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SerializeForUndoDelete([MarshalAs(UnmanagedType.Interface), In] IDomBaseObject pThis, [In, MarshalAs(UnmanagedType.Interface)] IStream pStream);
        /// <summary>
        /// This method and the next three take no arguments, so any transaction or session state is
        /// kept inside the COM object, not by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CommitTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RollbackTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        /// <summary>
        /// pbReadOnly is marshaled from a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsReadOnlyProp([MarshalAs(UnmanagedType.Interface), In] IDomBaseObject pThis, [In] uint dwTypeCookie, [In] int dispid, out bool pbReadOnly);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsReadOnlyCollection([MarshalAs(UnmanagedType.Interface), In] IDomBaseCollection pThis, [In] uint dwTypeCookie, out bool pbReadOnly);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollectionNeedsRefresh([MarshalAs(UnmanagedType.Interface), In] IDomBaseCollection pThis);
        /// <summary>
        /// pExclude and bstrCondition are passed through unchanged. The match comes back already
        /// wrapped as IDomBaseObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollectionGetItemByCondition([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pExclude, [MarshalAs(UnmanagedType.BStr), In] string bstrCondition, [In] ref Guid rclsidDomItem, [MarshalAs(UnmanagedType.Interface)] out IDomBaseObject ppItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollectionGetAllValues([MarshalAs(UnmanagedType.Interface), In] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [MarshalAs(UnmanagedType.Interface), In] IDomBaseObject pExclude, [MarshalAs(UnmanagedType.BStr), In] string bstrFilter, [MarshalAs(UnmanagedType.BStr), In] string bstrExpression, [MarshalAs(UnmanagedType.Struct)] out object pvValues);
        /// <summary>
        /// This takes the same inputs as CollectionGetAllValues plus bstrTables. The result comes
        /// back as one VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CollectionGetAggregateValue([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pExclude, [MarshalAs(UnmanagedType.BStr), In] string bstrFilter, [MarshalAs(UnmanagedType.BStr), In] string bstrExpression, [MarshalAs(UnmanagedType.BStr), In] string bstrTables, [MarshalAs(UnmanagedType.Struct)] out object pvValue);
        /// <summary>
        /// SizeParamIndex 2 refers to cObjects, so the marshaler copies that many entries from
        /// ppItems and that many cookies back into pdwInstanceCookies. For example, with cObjects
        /// equal to 3, ppItems must hold at least 3 items and the caller must allocate
        /// pdwInstanceCookies with at least 3 elements, because an Out array is filled in place and
        /// not created for the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateNewObjects([MarshalAs(UnmanagedType.Interface), In] IDomBasePrimaryCollection pCollection, [In] uint dwCollectionTypeCookie, [In] uint cObjects, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 2)] IDomBaseObject[] ppItems, [In] uint dwItemTypeCookie, [In] ref stdole.DISPPARAMS pInit, [MarshalAs(UnmanagedType.Interface), In] IDomOperationProgress pProgress, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] uint[] pdwInstanceCookies);
    }

    [Guid("57142248-3015-11D5-B40D-00104B091E6B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class AllGroupAddressesClass : IAllGroupAddresses, AllGroupAddresses
    {
        // Methods
        [DispId(0x2000000C), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary>
        /// As in AddressFixupsClass, Parent defaults to null when it is left out.
        /// </summary>
        [DispId(0x2000000D), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000E), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000A)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// Cast the returned IUnknown to the interface you need; the cast performs QueryInterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        /// <summary>
        /// This pairs with set_UserData through the shared DispId.
        /// </summary>
        [DispId(0x2000001D), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001D), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        /// <summary>
        /// DispId -4 makes foreach over this collection possible. The custom marshaler turns the
        /// COM enumerator into an IEnumerator.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// This hidden indexer returns the base IDomBaseObject, while get_Item below returns the
        /// typed GroupAddress.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x20070004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DispId 0 makes this the default indexer. Unlike AddressFixupsClass, this class has no
        /// Add or _Add member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GroupAddress get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
