/*
 * Declares the COM collection of datapoint mappings, reached through the server's vtable in
 * declaration order. It repeats the shared object members, then adds enumeration, two hidden
 * untyped members, and a typed indexer and Add that return DatapointMapping. Members must keep
 * their order, because moving one would shift every later vtable slot.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport()]
    [Guid("4642070A-13D3-4279-91EB-EE14C499A663")]
    [TypeLibType((short)4176)]
    public interface IDatapointMappings : IDomBasePrimaryCollection
    {
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        string get_Path([In] [Optional] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent);

        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string Format([In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Format);

        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator, which is what lets a foreach loop walk the collection.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// This is the hidden, untyped form of the indexer. Index travels as a VARIANT, and the
        /// result is only an IDomBaseObject, so callers must cast it.
        /// </summary>
        [DispId(537329668)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc((short)0x40)]
        IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// This is the hidden, untyped add. Param is optional and marshalled as a VARIANT, and the
        /// result is the general IDomBaseObject rather than a DatapointMapping.
        /// </summary>
        [DispId(537329669)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)0x40)]
        IDomBaseObject _Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// DispId 0 makes this the collection's default member. It takes the same VARIANT Index as
        /// get__Item but returns a typed DatapointMapping.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        DatapointMapping get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The typed add takes both a ChannelDatapoint and a CommunicationObject, each passed as a
        /// COM interface pointer. It returns the new DatapointMapping.
        /// </summary>
        [DispId(536870928)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DatapointMapping Add(
            [In] [MarshalAs(UnmanagedType.Interface)] ChannelDatapoint ChannelDatapoint,
            [In] [MarshalAs(UnmanagedType.Interface)] CommunicationObject CommunicationObject);
    }
}
