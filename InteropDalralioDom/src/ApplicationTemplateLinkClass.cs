/*
 * Wraps a native COM class, found by its Guid, as a managed type, so that `new
 * ApplicationTemplateLinkClass()` creates the COM object and each extern member passes the call
 * straight to that object's implementation. The managed side holds no state of its own. Every call
 * goes into the COM object, and results come back as BSTR strings, interface pointers or VARIANTs.
 * Because PreserveSig is not set, a failing HRESULT from any member is thrown as an exception
 * rather than returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// A ClassInterface value of zero is ClassInterfaceType.None. No class interface is generated,
    /// so members are reached only through the two interfaces listed on the class.
    /// </summary>
    [ComImport, Guid("42C07649-FFC4-40F8-858D-25E0BE604C8A"), ClassInterface((short)0x0)]
    public class ApplicationTemplateLinkClass : IApplicationTemplateLink, ApplicationTemplateLink
    {
        // Methods
        [DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

        /// <summary>
        /// The null default for Parent is compiled into each calling site, so leaving it out sends
        /// a null interface pointer to the COM object.
        /// </summary>
        [DispId(536870925), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");

        [DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

        /// <summary>
        /// get_UserData and set_UserData share one DispId, which makes them the get and put halves
        /// of a single keyed COM property. The value travels as a VARIANT, so only types that
        /// VARIANT marshaling accepts can be stored and read back.
        /// </summary>
        [DispId(536870941), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870941)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870923)]
        public virtual extern void Delete();

        [DispId(536870938), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);

    }
}
