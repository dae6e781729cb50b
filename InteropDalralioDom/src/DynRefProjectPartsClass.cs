/*
 * Wraps a COM collection of ProjectPart objects for managed callers. new DynRefProjectPartsClass()
 * causes the runtime to create the COM class that has the Guid on the class. The extern methods
 * are runtime-implemented stubs that pass each call to the COM object with its parameters
 * marshaled as declared: strings as BSTRs, indexes and user data as VARIANTs, and items as
 * interface pointers.
 */
namespace InteropDalralioDom
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// ClassInterface 0 means ClassInterfaceType.None, so the members are reachable only through
    /// DynRefProjectParts and IDynRefProjectParts, not through a generated class interface.
    /// </summary>
    [ComImport, Guid("5714223D-3015-11D5-B40D-00104B091E6B"), ClassInterface((short) 0)]
    public class DynRefProjectPartsClass : DynRefProjectParts, IDynRefProjectParts
    {
        // Methods
        [DispId(0x20000010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] ProjectPart ProjectPart);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000001B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        /// <summary>
        /// DispId 0 marks the default member that late-bound indexing resolves to. The VARIANT
        /// Index can hold a numeric or a text value.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectPart get_Item(
            [MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// Dispatch ID -4 is the new-enumerator slot. The custom marshaler adapts the COM
        /// IEnumVARIANT to IEnumerator for foreach, and TypeLibFunc 1 marks the member as
        /// restricted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Parent is optional; leaving it out sends a null interface pointer to the COM object.
        /// </summary>
        [DispId(0x2000000D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000001D), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000A)]
        public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        /// <summary>
        /// Hidden by TypeLibFunc 64 along with _Add, this getter returns the item as IDomBaseObject
        /// rather than ProjectPart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20070004), TypeLibFunc((short) 64), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item(
            [MarshalAs(UnmanagedType.Struct), In] object Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20070005), TypeLibFunc((short) 64)]
        public virtual extern void _Add([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem);
        /// <summary>
        /// Pairs with get_UserData through the shared DispId 0x2000001D to form the put side of the
        /// keyed UserData property.
        /// </summary>
        [DispId(0x2000001D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x20000012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove(
            [MarshalAs(UnmanagedType.Struct), In] object Index);
    }
}
