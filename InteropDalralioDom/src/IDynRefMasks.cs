/*
 * Declares the COM interface for a native collection of Mask objects, and every call is carried
 * out by the COM object behind it. Strings cross as BSTRs and Index values cross as VARIANTs. The
 * members inherited from IDomBaseDynRefCollection are listed again because .NET lays out a
 * ComImport interface's vtable only from the members it declares itself, in the order written.
 */
namespace InteropDalralioDom 
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(((short)4176)), Guid("571421F8-3015-11D5-B40D-00104B091E6B")]
    public interface IDynRefMasks : IDomBaseDynRefCollection
    {
        /// <summary>
        /// These base slots must keep their declared order through Remove. Inserting a member among
        /// them moves every slot after it and misroutes the native calls.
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
        /// The put half of the UserData property uses the same DispId as get_UserData, as COM
        /// requires for a property pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x2000001d)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// DispId -4 is the standard COM enumeration id, so foreach lands here. The custom
        /// marshaler turns the native enumerator into an IEnumerator.
        /// </summary>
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
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        Mask get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// This typed Add takes a Mask, while _Add above accepts any IDomBaseObject. Both are
        /// forwarded unchanged to the native collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x20000010)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] Mask Mask);

    }

}
