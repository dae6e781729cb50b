/*
 * Wraps one medium channel with the same members as a mask entry: path lookup, formatting,
 * predicate tests, services, user data, Delete and related-object lookup. The runtime forwards
 * each of these to the COM object.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the CLSID the runtime uses when a MediumChannel is created with new.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("5714222E-3015-11D5-B40D-00104B091E6B")]
    public class MediumChannelClass : IMediumChannel, MediumChannel

    {
        [DispId(0x2000000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2000000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2000000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");
        /// <summary>
        /// Expression is sent as a BSTR and evaluated by the COM object, which supplies the boolean
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000a)]
        public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        [DispId(0x2000001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        /// <summary>
        /// Shares DispId 0x2000001d with set_UserData as the get and put sides of one string-keyed
        /// property holding a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Has no return value, so a failing HRESULT from the COM side surfaces only as an
        /// exception.
        /// </summary>
        [DispId(0x2000000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        /// <summary>
        /// Returns the object related to this channel under the given name as IDomBase.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2000001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);

    }
}
