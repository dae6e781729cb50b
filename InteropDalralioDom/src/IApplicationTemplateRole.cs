/*
 * Declares the COM-imported interface for one application template role in the native DOM. The
 * runtime's COM interop layer forwards each call to the native object, passing strings as BSTRs
 * and user data as VARIANTs.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    [ComImport, Guid("89B8D5CB-ED36-45E9-BE95-B755A5C83A00"), TypeLibType((short) 0x1050)]
    public interface IApplicationTemplateRole : IDomBaseObject
    {
        [DispId(0x2000000c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);
        [DispId(0x2000000d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a), MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [DispId(0x2000001b), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        /// <summary>
        /// get_UserData and set_UserData share one DispId because they are the get and put halves
        /// of a single property indexed by a BSTR key. The value travels as a VARIANT.
        /// </summary>
        [DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from the native Delete surfaces as a managed
        /// exception rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000b)]
        void Delete();
        /// <summary>
        /// Marked SpecialName and taking a parameter, this is the getter of a named indexed
        /// property, which C# can only call as a method.
        /// </summary>
        [DispId(0x2000001a), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);
    }
}
