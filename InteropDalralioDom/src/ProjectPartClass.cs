/*
 * A runtime-callable wrapper for a COM object of the class identified by its Guid. None of its
 * methods has a managed body; the runtime forwards each call using the method's DispId and
 * converts strings to BSTRs and objects to VARIANTs. It has the same member set as the single
 * history item, including Delete and get_RelatedObject. ClassInterfaceType.None means no extra
 * class interface is generated.
 */
namespace InteropDalralioDom
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("57142210-3015-11D5-B40D-00104B091E6B")]
    public partial class ProjectPartClass : IProjectPart, ProjectPart
    {
        /// <summary>
        /// Path is passed as a BSTR, and the object found is returned as the general IDomBase
        /// interface.
        /// </summary>
        [DispId(0x2000000c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Format defaults to an empty string, so the method can be called with no argument; the
        /// COM object builds the returned text.
        /// </summary>
        [DispId(0x2000000e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000b)]
        public virtual extern void Delete();
        [DispId(0x2000000d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// Name goes to the COM object as a BSTR, and the related object comes back typed only as
        /// IDomBase.
        /// </summary>
        [DispId(0x2000001a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// This pairs with get_UserData through the shared dispatch id 0x2000001d, so both calls
        /// address one keyed property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
    }
}
