/*
 * Declares the COM interface for a native collection of ProjectPart objects, and the runtime
 * forwards every call to the COM object. Strings are marshaled as BSTRs and indexes as VARIANTs.
 * Members of IDomBaseDynRefCollection are declared once more because .NET forms a ComImport
 * interface's vtable only from the members it lists, in declaration order.
 */
namespace InteropDalralioDom 
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(((short)4176)), Guid("571421D5-3015-11D5-B40D-00104B091E6B"), ComImport]
    public interface IDynRefProjectParts : IDomBaseDynRefCollection
    {
        /// <summary>
        /// From here through Remove each member occupies a base vtable slot. Reordering or removing
        /// one shifts the rest, so calls go to the wrong native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Parent is optional and defaults to null. Whatever path the native side builds is
        /// returned as a BSTR.
        /// </summary>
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
        [DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        
        /// <summary>
        /// This shares its DispId with get_UserData because COM represents the two as the get and
        /// put halves of one property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2000001d)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4), TypeLibFunc(((short)1))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20070004), TypeLibFunc(((short)0x40))]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x20070005), TypeLibFunc(((short)0x40))]
        void _Add([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x20000012)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId 0 makes this the default member for late-bound indexing. It returns a typed
        /// ProjectPart, unlike get__Item, which returns IDomBaseObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        ProjectPart get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x20000010)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] ProjectPart ProjectPart);

    }

}
