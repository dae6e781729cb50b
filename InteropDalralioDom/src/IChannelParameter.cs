/*
 * Declares the managed view of a COM dual interface for a channel parameter node, so .NET code can
 * call the native object through its vtable or by dispatch ID. The runtime forwards every call to
 * the COM object. Strings travel as BSTRs, loose values as VARIANTs, and node references as
 * interface pointers wrapped in runtime callable wrappers.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Member declaration order fixes the vtable slot each early-bound call uses. Reordering,
    /// inserting or removing members would send calls to the wrong native function.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("5ACC9D08-7546-4C98-95F2-06CA291680C6")]
    public interface IChannelParameter : IDomBaseObject
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);
        /// <summary>
        /// Parent defaults to null, which is sent as a null interface pointer. The native object
        /// decides what path to return in that case.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");
        /// <summary>
        /// The result arrives as a VARIANT_BOOL, the default for COM interface methods, and is
        /// converted to bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000a)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        /// <summary>
        /// The getter and setter share DispId 0x2000001d, as a dispatch property get/put pair does.
        /// The value travels as a VARIANT, so any VARIANT-compatible type can be stored under Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000001d)]
        void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000b)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);
    }
}
