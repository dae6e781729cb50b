/*
 * Declares the dual COM interface through which managed code reads a collection of
 * AssociationTemplate objects. The runtime forwards each call through the COM vtable in
 * declaration order, so moving any member shifts the slots of every member after it. Late-bound
 * callers reach the same members by their DispId values instead. Items are read through the typed
 * default get_Item, through the hidden get__Item that returns the base object type, or by
 * enumeration. No member declared here adds or removes items.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    // IDispatch; Dual
    [ComImport()]
    [Guid("57142209-3015-11D5-B40D-00104B091E6B")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRefAssociationTemplates : IDomBaseCollection
    {
        /// <summary>
        /// No member here sets PreserveSig, so a failing HRESULT from the COM object is thrown as a
        /// managed exception, and the return value is the COM out-retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// Shares DispId 536870941 with get_UserData, so late-bound callers see the pair as one
        /// keyed property. The value travels as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870941)]
        void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DispId 0 makes this the default member, so a late-bound index on the collection lands
        /// here and yields a typed AssociationTemplate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AssociationTemplate get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
