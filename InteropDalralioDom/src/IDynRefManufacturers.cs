/*
 * Declares the COM interface for a native collection of Manufacturer objects. The runtime forwards
 * each call to the COM object, marshaling strings as BSTRs and indexes as VARIANTs. Base members
 * of IDomBaseDynRefCollection are declared again here because .NET builds a ComImport interface's
 * vtable only from its own members, in declaration order.
 */
namespace InteropDalralioDom 
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(((short)4176)), Guid("57142207-3015-11D5-B40D-00104B091E6B")]
    public interface IDynRefManufacturers : IDomBaseDynRefCollection
    {
        /// <summary>
        /// The slots from here through Remove mirror the base interface. Reordering or dropping one
        /// shifts every later slot, so calls reach the wrong native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2000000e)]
        string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2000000a)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x2000001b)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x2000001d)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        
        /// <summary>
        /// This shares its DispId with get_UserData because COM treats the two as the get and put
        /// halves of one property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2000001d)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// DispId -4 is the COM enumeration id that foreach uses. The custom marshaler wraps the
        /// native enumerator as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4), TypeLibFunc(((short)1))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        [DispId(0x20070004), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(((short)0x40))]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)0x40)), DispId(0x20070005)]
        void _Add([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x20000012)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId 0 marks the default member that late-bound indexing resolves to. It returns a
        /// typed Manufacturer, unlike get__Item, whose result is typed only as IDomBaseObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Manufacturer get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x20000010)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] Manufacturer Manufacturer);

    }

}
