/*
 * Exposes a COM class, located by its Guid, to managed callers. Creating it with `new` activates
 * the native object, and every extern member forwards to that object, so no data is kept in the
 * managed wrapper. Strings cross as BSTRs, and object references cross as COM interface pointers
 * or VARIANTs. Calls can be made through either implemented interface, and both reach the same COM
 * instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// ClassInterfaceType.None (the zero here) stops a class interface from being generated, so
    /// binding depends only on the implemented interfaces.
    /// </summary>
    [ComImport, ClassInterface((short)0x0), Guid("778F94A7-D7E3-4EBF-B062-F32FF50C1459")]
    public class ApplicationTemplateLinkDatapointClass : IApplicationTemplateLinkDatapoint, ApplicationTemplateLinkDatapoint
    {
        // Methods
        [DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

        /// <summary>
        /// The default of null for Parent is fixed at compile time in each caller, not read from
        /// the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

        /// <summary>
        /// With no MarshalAs attribute, the bool result uses the COM interop default, a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870922)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

        /// <summary>
        /// The result is handed back as a bare IUnknown, so the caller must cast it to whatever
        /// interface it expects, and that cast fails if the COM object does not support that
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

        /// <summary>
        /// Shares its DispId with get_UserData: this is the put half of the same keyed property,
        /// and pVal is marshaled as a VARIANT.
        /// </summary>
        [DispId(536870941), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870923)]
        public virtual extern void Delete();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);

    }
}
