/*
 * Declares the COM interface for a native collection of MediumType objects. The runtime sends each
 * call straight to the COM object, passing strings as BSTRs and indexes as VARIANTs. The base
 * members from IDomBaseDynRefCollection appear again because a ComImport interface's vtable is
 * built only from its own declarations, taken in order.
 */
namespace InteropDalralioDom 
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("571421F5-3015-11D5-B40D-00104B091E6B"), TypeLibType(((short)4176))]
    public interface IDynRefMediumTypes : IDomBaseDynRefCollection
    {
        /// <summary>
        /// Every member down to Remove fills a base vtable slot in sequence. Changing that sequence
        /// makes each later call hit a different native method.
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
        /// <summary>
        /// The result is marshaled as a plain IUnknown object, so callers must cast it to whatever
        /// interface the named service exposes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x2000001b)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x2000001d)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        
        /// <summary>
        /// This uses the same DispId as get_UserData because COM pairs a property's get and put
        /// under one id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2000001d)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4), TypeLibFunc(((short)1))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(((short)0x40)), DispId(0x20070004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)0x40)), DispId(0x20070005)]
        void _Add([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x20000012)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId 0 is the COM default member, so late-bound indexing resolves here. It returns a
        /// typed MediumType, whereas get__Item returns only IDomBaseObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        MediumType get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x20000010)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] MediumType MediumType);

    }

}
