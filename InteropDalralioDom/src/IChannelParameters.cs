/*
 * Declares the managed view of the COM dual collection interface that holds channel parameter
 * nodes. Beside the node members that also appear on the single-node interfaces, it offers
 * enumeration, indexing and creation. A foreach loop runs through GetEnumerator, get_Item is the
 * default member, and Add produces a parameter from a data subtype. The hidden twins get__Item and
 * _Add return the general IDomBaseObject instead of ChannelParameter.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declaration order fixes the vtable layout for early-bound calls. Members must keep their
    /// positions, or calls reach the wrong native slot.
    /// </summary>
    [ComImport, Guid("3D6735DD-CFF3-4191-9BFF-702A352424CD"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface IChannelParameters : IDomBasePrimaryCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000d), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000a)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001b), SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001d), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001d), SpecialName]
        void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the native IEnumVARIANT as an
        /// IEnumerator so foreach works. TypeLibFunc flag 1 marks the member restricted, keeping it
        /// out of scripting clients' view.
        /// </summary>
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// TypeLibFunc flag 0x40 hides this accessor in the type library. It returns the base
        /// interface, so callers must cast to reach channel-parameter members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x20070004), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// Param is marked Optional, so an omitted argument is sent as a missing-argument VARIANT
        /// rather than as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40), DispId(0x20070005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([MarshalAs(UnmanagedType.Struct), In, Optional] object Param);
        /// <summary>
        /// DispId 0 makes this the default member, letting late-bound callers write
        /// collection(index). Index is a VARIANT, so the native collection decides which key types
        /// it accepts.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ChannelParameter get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// Type is passed as an interface pointer. The result is whatever ChannelParameter the
        /// native collection hands back for that subtype.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ChannelParameter Add([In, MarshalAs(UnmanagedType.Interface)] EibDataSubtype Type);
    }
}
