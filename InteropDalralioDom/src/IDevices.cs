/*
 * Declares the COM dual interface that gives managed code a device collection, returning typed
 * Device objects from get_Item, Add and Add2. It inherits IDomBasePrimaryCollection but still
 * lists the shared members first, then the hidden untyped collection members, then the typed ones.
 * Calls go through the vtable in declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport]
    [Guid("571421D0-3015-11D5-B40D-00104B091E6B")]
    [TypeLibType(4176)]

    public partial interface IDevices : IDomBasePrimaryCollection
    {
        /// <summary>
        /// A ComImport interface does not take over its base interface's vtable slots, so these
        /// base members are repeated here. Reordering or removing any of them shifts every later
        /// slot.
        /// </summary>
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
        /// This member uses the same DispId as get_UserData because COM exposes a property's get
        /// and put as one dispatch member.
        /// </summary>
        [DispId(536870941)]
        void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(-4)]
        [TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(537329668)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(537329669)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// DispId 0 makes this the default member for late-bound callers. Index travels as a
        /// VARIANT, so it can carry a number or a string.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Device get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Device Add([In][MarshalAs(UnmanagedType.Interface)] DeviceTemplate Template);

        /// <summary>
        /// Only CatalogEntry is required. Both programs default to null and are sent as null
        /// interface pointers when omitted.
        /// </summary>
        [DispId(536870929)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Device Add2([In][MarshalAs(UnmanagedType.Interface)] CatalogEntry CatalogEntry, [In][MarshalAs(UnmanagedType.Interface)] ApplicationProgram ApplicationProgram = null, [In][MarshalAs(UnmanagedType.Interface)] ApplicationProgram PEIProgram = null);
    }
}
