/*
 * Wraps a COM coclass that acts as a collection of catalog entries, letting managed code create it
 * by Guid and call it through ICatalogEntries and CatalogEntries. Each extern method is
 * implemented by the runtime, which marshals arguments across to the COM object and turns a
 * failing HRESULT into an exception. New entries are created with Add, keyed by an order number,
 * and are read back through the default indexer get_Item or by enumeration; both yield
 * CatalogEntry items.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// Creating this class with new activates the registered COM object for the Guid;
    /// ClassInterfaceType.None exposes no class interface of its own.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("57142259-3015-11D5-B40D-00104B091E6B")]
    public class CatalogEntriesClass : ICatalogEntries, CatalogEntries
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Omitting Parent sends a null interface pointer, the declared default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface), Optional, DefaultParameterValue(null)] IDomBase Parent);
        /// <summary>
        /// An omitted Format becomes an empty BSTR, so Format() and Format("") are the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Format);
        /// <summary>
        /// Expression crosses as a BSTR; the bool result uses the default VARIANT_BOOL conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000A)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The result is typed object around an IUnknown; callers must cast to the interface they
        /// need, which triggers QueryInterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// Returns the stored value as a VARIANT converted to object; it pairs with set_UserData
        /// through the shared DispId 0x2000001D.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001D)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DISPID_NEWENUM (-4) marks the enumerator; the custom marshaler adapts IEnumVARIANT to
        /// IEnumerator, and each item arrives as an object that callers must cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Hidden base-typed accessor; get_Item gives the same lookup typed as CatalogEntry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20070004), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Param is Optional with no default value given, unlike Add, whose OrderNumber is
        /// required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x20070005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, MarshalAs(UnmanagedType.Struct), Optional] object Param);
        /// <summary>
        /// DispId 0 makes this the default member, the one late-bound callers reach with
        /// collection(index).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CatalogEntry get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// OrderNumber has no default, so every call to Add must supply it; the created entry is
        /// returned as CatalogEntry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CatalogEntry Add([In, MarshalAs(UnmanagedType.BStr)] string OrderNumber);
    }
}
