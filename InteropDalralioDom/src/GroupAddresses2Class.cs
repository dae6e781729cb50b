/*
 * Wraps a COM collection so managed code can create it from its class GUID and call it through the
 * interfaces it implements. Every member is extern with no managed body, so each call goes to the
 * COM object, and a failing HRESULT comes back as an exception. Items can be read by index or by
 * enumeration, and the dispatch IDs also let late-bound IDispatch callers reach each member.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so members are reached
    /// through IGroupAddresses2 or GroupAddresses2.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("91D497C6-3FE0-46DC-8C0A-7EB1CB9B8DE6")]
    public class GroupAddresses2Class : IGroupAddresses2, GroupAddresses2
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2000000c)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2000000d)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// The getter and setter share dispatch ID 0x2000001d because COM treats them as the get
        /// and put of one keyed property, and the value travels as a VARIANT.
        /// </summary>
        [DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Dispatch ID -4 marks the COM new-enum member, and the custom marshaler turns the
        /// returned IEnumVARIANT into an IEnumerator so foreach works on the collection.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Hidden indexer typed as IDomBaseObject, whereas get_Item returns GroupAddress.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x20070004)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Dispatch ID 0 makes this the default member, which late-bound callers reach when they
        /// index the object. The index is passed as a VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern GroupAddress get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
