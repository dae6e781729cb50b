/*
 * Wraps a COM collection class of DeviceTemplateAccessory elements as extern stubs forwarded by
 * the runtime. It has the same shared members and collection members as the other collection
 * wrappers, plus a visible typed Add that takes a CatalogEntry and a quantity. Items can be read
 * through foreach, through the typed default indexer, or through the hidden base-typed indexer.
 * Items can be added through the hidden untyped _Add or the typed Add.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace InteropDalralioDom {
    /// <summary>
    /// Because the class is ComImport, constructing it asks COM to create the object with the CLSID
    /// in the Guid attribute, and no managed constructor runs.
    /// </summary>
    [ComImport]
    [GuidAttribute("57142251-3015-11D5-B40D-00104B091E6B")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class DeviceTemplateAccessoriesClass : IDeviceTemplateAccessories, DeviceTemplateAccessories {
        /// <summary>
        /// These shared members keep the same DispIds as on the other wrapper classes in this
        /// namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Marks the standard new-enum member (DispId -4). The custom marshaler exposes the COM
        /// enumerator as an IEnumerator, so the accessories can be walked with foreach.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Hidden counterpart of get_Item that returns only the base IDomBaseObject type.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// This hidden add takes an untyped, optional VARIANT and returns IDomBaseObject. The typed
        /// Add at the end of the class uses a different DispId.
        /// </summary>
        [DispId(537329669)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// DispId 0 makes this the default member reached by direct indexing. The VARIANT Index is
        /// passed through unchanged, and the result is typed as DeviceTemplateAccessory.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeviceTemplateAccessory get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// CatalogEntry is passed as a COM interface pointer, and Quantity is a plain int that
        /// defaults to 1. For example, Add(entry) sends 1 and Add(entry, 3) sends 3. The result
        /// comes back typed as DeviceTemplateAccessory rather than IDomBaseObject.
        /// </summary>
        [DispId(536870928)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeviceTemplateAccessory Add([In, MarshalAs(UnmanagedType.Interface)] CatalogEntry CatalogEntry, [In] int Quantity = 1);
    }
}
