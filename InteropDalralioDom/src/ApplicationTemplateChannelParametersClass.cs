/*
 * Wraps a native collection of ApplicationTemplateChannelParameter objects, forwarding every
 * extern call to COM. It has the path, format, predicate, service and user-data members of the
 * item classes but no Delete or get_RelatedObject. It adds enumeration, default-indexed lookup and
 * Add. Lookup and Add each have a hidden twin that works with IDomBaseObject instead of the typed
 * interface. Because GetEnumerator carries the new-enum dispatch ID, the collection can be walked
 * with foreach.
 */
namespace InteropDalralioDom {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    [Guid("B5E489C5-9AAF-45DB-9DFA-BD7F83377AEF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ApplicationTemplateChannelParametersClass : IApplicationTemplateChannelParameters, ApplicationTemplateChannelParameters {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(536870925)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and the custom marshaler turns the native IEnumVARIANT into
        /// a managed IEnumerator so that foreach can iterate. FRestricted marks the member as
        /// restricted in the type library.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Hidden counterpart of get_Item with its own DispId; it returns the element as
        /// IDomBaseObject. Index is passed as a VARIANT, so any value convertible to a VARIANT can
        /// be supplied.
        /// </summary>
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [SpecialName]
        public virtual extern IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Hidden untyped form of Add. Param is optional and is marshaled as a VARIANT.
        /// </summary>
        [DispId(537329669)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDomBaseObject _Add([In][MarshalAs(UnmanagedType.Struct)] [Optional] object Param);

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly. The element comes back typed as ApplicationTemplateChannelParameter.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ApplicationTemplateChannelParameter get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The typed form of Add takes a ChannelParameter interface and returns an
        /// ApplicationTemplateChannelParameter. A failing HRESULT surfaces as an exception.
        /// </summary>
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ApplicationTemplateChannelParameter Add([In][MarshalAs(UnmanagedType.Interface)] ChannelParameter ChannelParameter);
    }
}
