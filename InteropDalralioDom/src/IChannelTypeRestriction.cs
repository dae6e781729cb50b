/*
 * Declares the managed view of the COM dual interface for a channel type restriction node, letting
 * .NET callers use the native object through early or late binding. It exposes the same node
 * operations under the same dispatch IDs as the sibling node interfaces: locating objects by path,
 * formatting, predicates, services, related objects, user data and deletion.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Early-bound calls rely on declaration order to pick vtable slots. The member list below must
    /// stay in its current sequence.
    /// </summary>
    [Guid("18AD1E57-B03E-457C-AF23-313CB8E5A18B"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface IChannelTypeRestriction : IDomBaseObject
    {
        /// <summary>
        /// Path is sent as a BSTR. The result is a general IDomBase, so callers cast it to the
        /// specific node interface they need.
        /// </summary>
        [DispId(0x2000000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);
        /// <summary>
        /// When Format is omitted, an empty BSTR is sent, and the native object chooses the output
        /// layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");
        [DispId(0x2000000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        [SpecialName, DispId(0x2000001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        [DispId(0x2000001d), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);
        [DispId(0x2000001d), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x2000000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        /// <summary>
        /// Name selects which related object to fetch, and the reply is wrapped as IDomBase. A null
        /// interface pointer from the native side arrives as null.
        /// </summary>
        [DispId(0x2000001a), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);
    }
}
