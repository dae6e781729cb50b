/*
 * Declares the COM-imported interface for one area object of the native DOM. The runtime forwards
 * each call to the native object, marshalling strings as BSTRs and user data as VARIANTs.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    [ComImport, Guid("571421AB-3015-11D5-B40D-00104B091E6B"), TypeLibType((short) 0x1050)]
    public partial interface IArea : IDomBaseObject
    {
        /// <summary>
        /// The area is dual by default, so this and each following declaration occupy vtable slots
        /// in the order written, and that order must not change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000d), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);
        [DispId(0x2000000e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");
        [DispId(0x2000000a), MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        /// <summary>
        /// The service comes back as a raw IUnknown, so callers cast it to whatever interface they
        /// expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001b), SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001d), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);
        /// <summary>
        /// This setter shares DispId 0x2000001d with get_UserData, forming one keyed property with
        /// get and put halves.
        /// </summary>
        [DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// No PreserveSig is set, so a failing HRESULT from the native delete is raised as a
        /// managed exception.
        /// </summary>
        [DispId(0x2000000b), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(0x2000001a), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
