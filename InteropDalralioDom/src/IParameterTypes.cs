/*
 * Gives managed code a typed view of a native COM collection whose items are ParameterType
 * objects. The interface is dual and dispatchable, so early-bound calls go through vtable slots
 * taken in declaration order, and reordering or removing a member would shift every later slot.
 * Callers normally use get_Item and Add, which return ParameterType directly, while the hidden
 * get__Item and _Add return the base IDomBaseObject.
 */
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{

    /// <summary>
    /// The GUID has to equal the native interface ID, or the QueryInterface done on a cast to this
    /// type fails.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("57142200-3015-11D5-B40D-00104B091E6B")]
    public interface IParameterTypes : IDomBasePrimaryCollection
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

        /// <summary>
        /// Shares its DispId with get_UserData, so the two form one property get/put pair keyed by
        /// a string, and values cross as VARIANTs.
        /// </summary>
        [DispId(536870941)]
        void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// DispId -4 is the standard enumerator ID, so foreach reaches the native IEnumVARIANT,
        /// which the custom marshaler wraps as an IEnumerator; new hides the base interface's
        /// GetEnumerator.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(537329669)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly; the index travels as a VARIANT.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ParameterType get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// A name is required here, whereas the Add on the polling-group collection takes no
        /// argument.
        /// </summary>
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ParameterType Add([In][MarshalAs(UnmanagedType.BStr)] string Name);
    }

}
