/*
 * A runtime-callable wrapper for a COM collection of project parts. Each extern member carries a
 * DispId and marshaling attributes that the runtime uses to forward the call to the COM object.
 * Items are reached through the default member get_Item or through foreach via GetEnumerator. New
 * parts are created by Add from a part type and an optional name. The hidden _Add and get__Item
 * return the less specific IDomBaseObject, and get_UserData and set_UserData form one keyed
 * property.
 */
namespace InteropDalralioDom
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("57142249-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ProjectPartsClass : IProjectParts, ProjectParts
    {
        [DispId(0x2000000c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        /// <summary>
        /// Dispatch id -4 is the standard enumerator member, and TypeLibFunc 1 marks it restricted.
        /// The custom marshaler wraps the returned COM enumerator as an IEnumerator so foreach
        /// works.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// TypeLibFunc 0x40 hides this member from type-library browsers. Param is a VARIANT marked
        /// Optional, so callers can leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20070005), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, MarshalAs(UnmanagedType.Struct), Optional] object Param);
        [TypeLibFunc((short) 0x40), DispId(0x20070004), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// PartType is required and PartName defaults to an empty string. The new part comes back
        /// typed as ProjectPart rather than the base IDomBaseObject returned by _Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectPart Add([In, MarshalAs(UnmanagedType.BStr)] string PartType, [In, MarshalAs(UnmanagedType.BStr)] string PartName = "");
        /// <summary>
        /// Dispatch id 0 makes this the collection's default member. Because Index is a VARIANT,
        /// the COM object decides which key types it accepts.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectPart get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Parent defaults to null, so callers can ask for the path without naming a parent object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000a)]
        public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        [DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);
        /// <summary>
        /// This setter is paired with get_UserData by the shared dispatch id 0x2000001d. Key goes
        /// as a BSTR and pVal as a VARIANT.
        /// </summary>
        [DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
    }
}
