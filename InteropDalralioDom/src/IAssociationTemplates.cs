/*
 * Wraps a native collection of association templates for managed callers. Items are read through
 * get_Item or the hidden get__Item typed IDomBaseObject, walked through GetEnumerator, and created
 * by Add from a GroupAddressTemplate. Every member is a direct vtable call, so the inherited
 * members are redeclared here and the declaration order has to mirror the native interface.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [Guid("571421E7-3015-11D5-B40D-00104B091E6B")]
    [ComImport]
    [TypeLibType(4176)]
    public interface IAssociationTemplates : IDomBasePrimaryCollection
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

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

        /// <summary>
        /// TypeLibFunc 1 marks the enumerator restricted, and dispatch id -4 is the standard
        /// new-enum id. The custom marshaler adapts IEnumVARIANT to IEnumerator so foreach can run
        /// over the collection, with items typed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);

        /// <summary>
        /// Param is optional, so callers may leave it out. Both this method and get__Item carry
        /// TypeLibFunc 64, the hidden flag.
        /// </summary>
        [DispId(537329669)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Param);

        /// <summary>
        /// Dispatch id 0 makes this the default member, so late-bound code can index the collection
        /// without naming Item. Index is a VARIANT, so it may carry any type the native side
        /// accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AssociationTemplate get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);

        [DispId(536870928)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AssociationTemplate Add([MarshalAs(UnmanagedType.Interface), In] GroupAddressTemplate GroupAddressTemplate);
    }
}
