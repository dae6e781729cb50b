/*
 * Declares the COM-imported dual interface for the native DOM's collection of ApplicationTemplate
 * objects, with the runtime's interop layer forwarding every call. Strings cross as BSTRs and
 * indexes or optional values as VARIANTs. Templates come back typed from the default accessor and
 * from Add, which takes a name, or untyped from the hidden accessor. Enumeration goes through a
 * marshalled IEnumVARIANT.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// Being dual, the interface maps each declaration to a vtable slot in the order written.
    /// Reordering or dropping a member misroutes every call declared after it.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1050), Guid("DFB4A875-CE29-453C-AAA6-FD41833770E8")]
    public interface IApplicationTemplates : IDomBasePrimaryCollection
    {
        /// <summary>
        /// The returned IDomBase pointer is wrapped by the runtime in a runtime-callable wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2000000c), MethodImpl(MethodImplOptions.InternalCall)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");
        [DispId(0x2000000a), MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);
        [DispId(0x2000001b), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);
        [DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DispId -4 marks the new-enum member. The marshaler adapts the native IEnumVARIANT to
        /// IEnumerator for foreach.
        /// </summary>
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(0x20070004), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// Hidden by TypeLibFunc 0x40, this untyped creator takes an optional VARIANT and yields
        /// IDomBaseObject. The typed Add below takes a BSTR name and returns ApplicationTemplate.
        /// </summary>
        [TypeLibFunc(0x40), DispId(0x20070005), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Param);
        /// <summary>
        /// As DispId 0 this is the default member used by late-bound indexing, and it returns the
        /// typed template rather than IDomBaseObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationTemplate get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        [DispId(0x20000010), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationTemplate Add([MarshalAs(UnmanagedType.BStr), In] string Name);
    }
}
