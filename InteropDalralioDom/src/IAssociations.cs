/*
 * Presents a native association collection to managed code, with each call landing directly in the
 * COM object's vtable. Lookups go through get_Item, iteration through GetEnumerator and creation
 * through Add with a GroupAddress. The base members come first because a COM interface's vtable is
 * built only from its own declarations, so reordering or removing any of them breaks every later
 * call.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [TypeLibType(4176)]
    [Guid("571421D2-3015-11D5-B40D-00104B091E6B")]
    [ComImport]
    public partial interface IAssociations : IDomBasePrimaryCollection
    {
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);

        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");

        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

        /// <summary>
        /// Keyed user data travels as a VARIANT. This getter shares dispatch id 536870941 with
        /// set_UserData, making the two one COM property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870941)]
        void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

        /// <summary>
        /// Id -4 is the new-enum id. The marshaler exposes the native IEnumVARIANT as an
        /// IEnumerator, so foreach over this interface yields items typed object.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc((short)1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(537329668)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);

        [TypeLibFunc((short)64)]
        [DispId(537329669)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Param);

        /// <summary>
        /// The default member (dispatch id 0) returns a typed Association, while the hidden
        /// get__Item and _Add above return only IDomBaseObject.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Association get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);

        /// <summary>
        /// The GroupAddress is passed as a COM interface pointer, and the result comes back as an
        /// Association.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Association Add([MarshalAs(UnmanagedType.Interface), In] GroupAddress GroupAddress);
    }
}
