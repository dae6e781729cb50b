/*
 * Declares COM interop interfaces for a document object model: an enumerable list of operations, a
 * persistence provider, a root object and a download parameter object. IDomPersist works by
 * handles: FindType turns a class id into a type cookie, and most later calls pass that cookie,
 * and often an instance cookie, back with the object they act on. IDomRoot accepts IUnknown-based
 * providers through AddPersistenceProvider and returns an int cookie that
 * RemovePersistenceProvider later takes. Because these are ComImport interfaces, the runtime binds
 * calls by member order and dispatch id, so members must not be reordered, renamed in signature or
 * given other ids.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom {

    /// <summary>
    /// Summary description for IDomOperations.
    /// </summary>
    [ComImport, TypeLibType(((short)4176)), Guid("65B59525-1D93-47F0-AC0A-B6C2C4C6332A")]
    public interface IDomOperations : System.Collections.IEnumerable {
        /// <summary>
        /// Dispatch id -4 is the standard COM id for an enumerator. The custom marshaler wraps the
        /// returned IEnumVARIANT as a .NET IEnumerator, so foreach over an IDomOperations instance
        /// walks the COM collection. The new keyword hides IEnumerable.GetEnumerator with this
        /// marshalled version.
        /// </summary>
        [DispId(-4), TypeLibFunc(((short)1))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Passes the item as a COM interface pointer; the signature gives no index or return
        /// value, so callers cannot learn the item's position from it.
        /// </summary>
        [DispId(0x20000010)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IDomOperation pItem);
    }

    /// <summary>
    /// Summary description for IDomPersist.
    /// </summary>
    [ComImport, ComConversionLoss, InterfaceType(((short)1)), TypeLibType(((short)16)), Guid("F01FB68B-7A56-4668-AF98-9F317408C537")]
    public interface IDomPersist {
        /// <summary>
        /// None of these methods set PreserveSig, so a failing HRESULT from the provider surfaces
        /// as a .NET exception rather than a return code. The uint cookie written here is what the
        /// later calls expect as dwTypeCookie or dwItemTypeCookie.
        /// </summary>
        void FindType([In] ref Guid rclsid, out uint pdwTypeCookie);
        /// <summary>
        /// Takes both the type cookie and the instance cookie, matching the pair produced by
        /// FindType and CreateNewObject.
        /// </summary>
        void OnReleaseDomObject([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] uint dwInstanceCookie);
        /// <summary>
        /// The DISPPARAMS struct is passed by reference for the arguments of an indexed or
        /// parameterised property, and the value comes back marshalled from a VARIANT.
        /// </summary>
        void GetProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In] ref stdole.DISPPARAMS pParams, [Out, MarshalAs(UnmanagedType.Struct)] out object pValue);
        void PutProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In] ref stdole.DISPPARAMS pParams, [In, MarshalAs(UnmanagedType.Struct)] object val);
        /// <summary>
        /// The item comes back as a raw IntPtr for the interface named by riid, not as a runtime
        /// callable wrapper, so the caller must wrap it or release it itself.
        /// </summary>
        void GetObjectProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In] ref Guid rclsidDomItem, [In] ref Guid riid, [Out] out IntPtr ppItem);
        /// <summary>
        /// Returns a cookie for the object held in the property, not the object itself.
        /// </summary>
        void GetObjectPropertyCookie([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [Out] out uint pdwCookie);
        void PutRefObjectProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pVal);
        /// <summary>
        /// The new object's instance cookie is written to pdwInstanceCookie; DeleteObject and
        /// DynRefCollectionAdd take such a cookie later.
        /// </summary>
        void CreateNewObject([In, MarshalAs(UnmanagedType.Interface)] IDomBasePrimaryCollection pCollection, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem, [In] uint dwItemTypeCookie, [In] ref stdole.DISPPARAMS pInit, [Out] out uint pdwInstanceCookie);
        void DeleteObject([In, MarshalAs(UnmanagedType.Interface)] IDomBasePrimaryCollection pCollection, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem, [In] uint dwItemTypeCookie, [In] uint dwInstanceCookie);
        void CollectionGetCount([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [Out] out int plValue);
        /// <summary>
        /// The index is a signed int, like the count from CollectionGetCount, and rclsidDomItem
        /// gives the class id of the item object to return.
        /// </summary>
        void CollectionGetItem([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In] int lIndex, [In] ref Guid rclsidDomItem, [Out, MarshalAs(UnmanagedType.Interface)] out IDomBaseObject ppItem);
        void DynRefCollectionAdd([In, MarshalAs(UnmanagedType.Interface)] IDomBaseDynRefCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem, [In] uint dwItemTypeCookie, [In] uint dwInstanceCookie);
        /// <summary>
        /// Removes by position, not by cookie, unlike DynRefCollectionAdd, which takes the item and
        /// its cookies.
        /// </summary>
        void DynRefCollectionRemove([In, MarshalAs(UnmanagedType.Interface)] IDomBaseDynRefCollection pThis, [In] uint dwCollectionTypeCookie, [In] int lIndex);
        void SerializeForUndoDelete([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pThis, [In, MarshalAs(UnmanagedType.Interface)] IStream pStream);
        /// <summary>
        /// The three transaction calls take no arguments and return nothing, so their scope is not
        /// expressed in the signatures.
        /// </summary>
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        void Close();
        /// <summary>
        /// The read-only flag is a bool out parameter marshalled with the default rules for bool.
        /// </summary>
        void IsReadOnlyProp([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pThis, [In] uint dwTypeCookie, [In] int dispid, [Out] out bool pbReadOnly);
        void IsReadOnlyCollection([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwTypeCookie, [Out] out bool pbReadOnly);
        void CollectionNeedsRefresh([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis);
        /// <summary>
        /// pExclude names an object to leave out of the search. The condition is passed as a BSTR
        /// and is interpreted only by the provider.
        /// </summary>
        void CollectionGetItemByCondition([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pExclude, [In, MarshalAs(UnmanagedType.BStr)] string bstrCondition, [In] ref Guid rclsidDomItem, [Out, MarshalAs(UnmanagedType.Interface)] out IDomBaseObject ppItem);
        /// <summary>
        /// All matching values return in a single VARIANT, so callers receive them through one
        /// object.
        /// </summary>
        void CollectionGetAllValues([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pExclude, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression, [Out, MarshalAs(UnmanagedType.Struct)] out object pvValues);
        /// <summary>
        /// Adds bstrTables to the arguments of CollectionGetAllValues and returns one aggregate
        /// value in a VARIANT.
        /// </summary>
        void CollectionGetAggregateValue([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pExclude, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression, [In, MarshalAs(UnmanagedType.BStr)] string bstrTables, [Out, MarshalAs(UnmanagedType.Struct)] out object pvValue);
        /// <summary>
        /// ppItems holds cObjects items, and pdwInstanceCookies receives one cookie for each of them.
        /// </summary>
        void CreateNewObjects([In, MarshalAs(UnmanagedType.Interface)] IDomBasePrimaryCollection pCollection, [In] uint dwCollectionTypeCookie, [In] uint cObjects, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 2)] IDomBaseObject[] ppItems, [In] uint dwItemTypeCookie, [In] ref stdole.DISPPARAMS pInit, [In, MarshalAs(UnmanagedType.Interface)] IDomOperationProgress pProgress, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] uint[] pdwInstanceCookies);
    }

    /// <summary>
    /// Summary description for IDomRoot.
    /// </summary>
    [ComImport, Guid("51A5FD4C-A8D6-11D4-B36F-00104B091E6B"), TypeLibType(((short)4176))]
    public partial interface IDomRoot : IDomBaseObject {
        /// <summary>
        /// Resolves a BSTR path to an object; get_Path builds such a path.
        /// </summary>
        [DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Parent is optional, so C# callers may omit it and null is passed.
        /// </summary>
        [DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface), Optional, DefaultParameterValue(((object)null))] IDomBase Parent);
        /// <summary>
        /// The argument defaults to an empty string when omitted.
        /// </summary>
        [DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Format);
        [DispId(0x2000000a)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// Returns the service as an untyped IUnknown-based object, so callers must cast it to the
        /// interface they expect.
        /// </summary>
        [DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// The getter and setter share one dispatch id, as a COM property get and put pair do.
        /// </summary>
        [DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001d)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x2000000b)]
        void Delete();
        [DispId(0x2000001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The returned cookie is the only handle RemovePersistenceProvider accepts for this
        /// provider.
        /// </summary>
        [DispId(0x100)]
        int AddPersistenceProvider([In, MarshalAs(UnmanagedType.IUnknown)] object pUnkPersistenceProvider);
        [DispId(0x101)]
        void RemovePersistenceProvider([In] int lCookie);
        /// <summary>
        /// Shares its name with IDomPersist.Close but is a separate member here with its own
        /// dispatch id.
        /// </summary>
        [DispId(0x103)]
        void Close();
    }

    /// <summary>
    /// Summary description for IDownloadParameter.
    /// </summary>
    [ComImport, Guid("571421CC-3015-11D5-B40D-00104B091E6B"), TypeLibType(((short)4176))]
    public interface IDownloadParameter : IDomBaseObject {
        /// <summary>
        /// Declares the same members with the same dispatch ids as the first part of IDomRoot, but
        /// has no provider or Close members.
        /// </summary>
        [DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface), Optional, DefaultParameterValue(((object)null))] IDomBase Parent);
        [DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Format);
        [DispId(0x2000000a)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// Shares dispatch id 0x2000001d with get_UserData above, forming one property.
        /// </summary>
        [DispId(0x2000001d)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x2000000b)]
        void Delete();
        [DispId(0x2000001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
