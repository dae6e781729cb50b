/*
 * A runtime-callable wrapper for a single COM history item. The runtime routes each extern call to
 * the dispatch member named in its DispId, marshaling strings as BSTRs and object values as
 * VARIANTs. Unlike the collection wrapper, it has Delete and get_RelatedObject and has no Add,
 * indexer or enumerator.
 */
namespace InteropDalralioDom
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("57142217-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
    public class ProjectHistoryClass : IProjectHistory, ProjectHistory
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// This takes no arguments and returns nothing, so any effect comes from the COM object. A
        /// failing HRESULT surfaces as an exception through the interop layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000b)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// Name is passed as a BSTR, and the result comes back as the general IDomBase interface,
        /// so callers cast it to reach a more specific type.
        /// </summary>
        [DispId(0x2000001a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// This is the setter half of UserData. It reuses get_UserData's dispatch id 0x2000001d, so
        /// both calls reach the same keyed property.
        /// </summary>
        [DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
    }
}
