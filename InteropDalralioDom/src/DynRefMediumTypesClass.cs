/*
 * Lets managed code create and call a COM collection of MediumType objects. Constructing
 * DynRefMediumTypesClass makes the runtime instantiate the COM class named by the Guid attribute.
 * The runtime dispatches each extern member to the same-named member of the COM object, not to
 * managed code. Add and the hidden _Add insert items, get_Item and get__Item look them up by a
 * VARIANT index, GetEnumerator walks them and Remove drops one.
 */
namespace InteropDalralioDom
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// With ClassInterfaceType.None (value 0) no class interface is produced, so callers go through
    /// DynRefMediumTypes or IDynRefMediumTypes.
    /// </summary>
    [ComImport, Guid("5714225D-3015-11D5-B40D-00104B091E6B"), ClassInterface((short) 0)]
    public class DynRefMediumTypesClass : DynRefMediumTypes, IDynRefMediumTypes
    {
        // Methods
        [DispId(0x20000010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add(
            [In, MarshalAs(UnmanagedType.Interface)] MediumType MediumType);
        /// <summary>
        /// Carrying DispId 0, this is the collection's default member. Its VARIANT Index lets one
        /// signature accept either a number or a string without separate overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MediumType get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x2000000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000001B), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        /// <summary>
        /// The -4 dispatch ID marks the new-enumerator member. EnumeratorToEnumVariantMarshaler
        /// converts the returned IEnumVARIANT into an IEnumerator, and TypeLibFunc 1 is the
        /// restricted flag.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Parent defaults to null, so callers may omit it; in that case the COM object receives a
        /// null interface pointer.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path(
            [In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000001D), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData(
            [In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format(
            [In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        /// <summary>
        /// TypeLibFunc 64 hides this member and _Add from type-library browsers; they use the
        /// IDomBaseObject interface in place of MediumType.
        /// </summary>
        [DispId(0x20070004), TypeLibFunc((short) 64), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        [DispId(0x20070005), TypeLibFunc((short) 64), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void _Add([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem);
        /// <summary>
        /// Setter half of the UserData property. It uses the same DispId 0x2000001D as
        /// get_UserData, with Key selecting the entry and pVal passed as a VARIANT.
        /// </summary>
        [DispId(0x2000001D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        [DispId(0x20000012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove(
            [MarshalAs(UnmanagedType.Struct), In] object Index);
    }
}
