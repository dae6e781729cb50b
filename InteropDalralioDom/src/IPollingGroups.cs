/*
 * Gives a typed COM view of the collection of polling groups, whose items are PollingGroup
 * objects. As a dual, dispatchable interface it is called through vtable slots in declaration
 * order, so the shared base members, the hidden members and then the typed members must keep their
 * positions. Callers normally enumerate with foreach, index through the default get_Item, and
 * create items with Add.
 */
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("571421D8-3015-11D5-B40D-00104B091E6B")]
    public interface IPollingGroups : IDomBasePrimaryCollection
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
        /// DispId -4 marks the standard enumerator, and the custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator; Restricted hides it from script clients.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Param is Optional and marshaled as a VARIANT, so it may be omitted; the result is the
        /// untyped base object rather than a PollingGroup.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(537329669)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// DispId 0 makes this the default member for late-bound indexing, and it returns the typed
        /// PollingGroup rather than the IDomBaseObject from get__Item.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PollingGroup get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Takes no argument, unlike the named Add on the parameter-type collection, and returns
        /// the new item as a PollingGroup.
        /// </summary>
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PollingGroup Add();
    }

}
