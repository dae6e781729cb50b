/*
 * Declares the COM collection interface for distribution lists. It lists the shared DOM members,
 * then enumeration and the hidden untyped item and add members, then a typed get_Item and Add that
 * return DistributionList. As in IDevices, the full member list is kept in vtable order.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport]
    [Guid("571421EE-3015-11D5-B40D-00104B091E6B")]
    [TypeLibType(4176)]

    public interface IDistributionLists : IDomBasePrimaryCollection
    {
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// DispId -4 is the COM new-enumeration member. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach can walk the collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// This hidden accessor returns IDomBaseObject. get_Item at DispId 0 is its typed
        /// counterpart and takes the same Index VARIANT.
        /// </summary>
        [DispId(537329668)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Because Param is marked Optional, callers may omit it.
        /// </summary>
        [DispId(537329669)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Param);

        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DistributionList get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Creates a list from a Number and a Name, both passed as BSTRs, and returns it typed.
        /// Unlike the device Add, it takes no template object.
        /// </summary>
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DistributionList Add([In][MarshalAs(UnmanagedType.BStr)] string Number, [In][MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
