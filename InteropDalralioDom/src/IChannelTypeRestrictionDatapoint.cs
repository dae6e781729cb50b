/*
 * Declares the managed view of the COM dual interface for a datapoint restriction on a channel
 * type. Each call is forwarded by the runtime to the native node. Its members mirror the other
 * node interfaces, including their dispatch IDs, so late-bound code can treat these nodes
 * uniformly. Data crosses the boundary as BSTRs, VARIANTs and wrapped interface pointers.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Vtable slots follow declaration order. Keep the members in this exact sequence, or
    /// early-bound calls invoke the wrong native function.
    /// </summary>
    [Guid("015090A1-F93A-463B-A0F1-DD82DB20A154"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), ComImport]
    public interface IChannelTypeRestrictionDatapoint : IDomBaseObject
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000d), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");
        /// <summary>
        /// Expression is evaluated by the native object. The VARIANT_BOOL it returns, the
        /// COM-interface default for bool, is converted to bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000a)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        /// <summary>
        /// Get and put share one dispatch ID, forming a single indexed property keyed by Key.
        /// Values are VARIANTs, so numbers, strings or null can be stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001d), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001d)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        /// <summary>
        /// With PreserveSig unset, a failing HRESULT from the native call surfaces as an exception
        /// instead of a status code.
        /// </summary>
        [DispId(0x2000000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001a), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);
    }
}
