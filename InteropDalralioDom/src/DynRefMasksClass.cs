/*
 * Exposes a COM collection of Mask objects to managed code. Calling new DynRefMasksClass() has the
 * runtime create the COM object whose class ID is the Guid on the class, and every extern method
 * below forwards to the matching member of that object. Items enter through Add or the hidden
 * _Add, are read through get_Item, get__Item or the enumerator, and leave through Remove.
 */
namespace InteropDalralioDom
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// ClassInterface value 0 is ClassInterfaceType.None, so no class interface is generated and
    /// clients reach the members only through DynRefMasks and IDynRefMasks.
    /// </summary>
    [ComImport, Guid("57142260-3015-11D5-B40D-00104B091E6B"), ClassInterface((short) 0)]
    public class DynRefMasksClass : DynRefMasks, IDynRefMasks
    {
        // Methods
        [DispId(0x20000010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] Mask Mask);
        [DispId(0x2000000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000001B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// DispId 0 makes this the default member, so a late-bound call such as masks(x) lands
        /// here. Index travels as a VARIANT, so it can carry either a number or a string.
        /// </summary>
        [DispId(0), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Mask get_Item(
            [MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID. The custom marshaler wraps the COM
        /// IEnumVARIANT as an IEnumerator so foreach works, and TypeLibFunc 1 flags the member as
        /// restricted.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x2000000D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000001D), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);
        [DispId(0x2000000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");
        [DispId(0x2000000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        /// <summary>
        /// TypeLibFunc 64 hides this member and _Add from type-library browsers; both work with
        /// IDomBaseObject instead of Mask.
        /// </summary>
        [DispId(0x20070004), TypeLibFunc((short) 64), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item(
            [MarshalAs(UnmanagedType.Struct), In] object Index);
        [DispId(0x20070005), TypeLibFunc((short) 64), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void _Add([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem);
        /// <summary>
        /// Shares DispId 0x2000001D with get_UserData, which makes the pair the put and get halves
        /// of one keyed property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001D), SpecialName]
        public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        [DispId(0x20000012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove(
            [MarshalAs(UnmanagedType.Struct), In] object Index);
    }
}
