/*
 * Exposes a COM collection whose items are returned as GroupAddress, created by the runtime from
 * the class GUID, with each extern member forwarding to it through the implemented interfaces.
 * Entries can be read by index or by enumeration and created through Add or the hidden _Add.
 * Failing HRESULTs come back as exceptions.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("57142244-3015-11D5-B40D-00104B091E6B")]
    public partial class GroupAddressesClass : IGroupAddresses, GroupAddresses
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2000000c)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Parent is passed as an interface pointer and defaults to null when omitted. The returned
        /// BSTR is converted to a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2000000d)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        /// <summary>
        /// The bool result is marshaled as a VARIANT_BOOL, the default for COM interop methods.
        /// </summary>
        [DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The result is marshaled as IUnknown and typed object, so callers must cast it to the
        /// interface they need, and that cast triggers a QueryInterface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x2000001b)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x2000001d)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// The custom marshaler adapts the COM IEnumVARIANT behind dispatch ID -4 to IEnumerator.
        /// FRestricted keeps this member out of macro languages.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x20070004)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Optional without a default lets callers omit Param, in which case a missing-argument
        /// VARIANT is sent. The result is the untyped base interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x20070005)]
        public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern GroupAddress get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Address is optional and passed as a VARIANT, and Name goes as a BSTR. The result is
        /// returned as an interface pointer typed GroupAddress.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x20000010)]
        public virtual extern GroupAddress Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, MarshalAs(UnmanagedType.BStr)] string Name = "");
    }
}
