/*
 * Presents a native collection of ApplicationTemplateChannel objects as a managed class,
 * forwarding every extern member to COM. Enumeration, default-indexed access and Add sit beside
 * the shared path, format, predicate, service and user-data members. The layout mirrors
 * ApplicationTemplateChannelParametersClass. The differences are the element type and Add taking a
 * ChannelType rather than a ChannelParameter.
 */
namespace InteropDalralioDom {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    /// <summary>
    /// The Guid is the class identifier used when the type is created with new.
    /// ClassInterfaceType.None leaves only the two implemented interfaces visible to callers.
    /// </summary>
    [ComImport()]
    [Guid("4A8B9717-DCA5-4099-8022-18BBBAB5471B")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ApplicationTemplateChannelsClass : IApplicationTemplateChannels, ApplicationTemplateChannels {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Under DISPID_NEWENUM (-4), the EnumeratorToEnumVariantMarshaler turns the native
        /// enumerator into a managed IEnumerator, so foreach over the collection works. Each item
        /// arrives as object and needs a cast to ApplicationTemplateChannel.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(537329668)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Hidden untyped form of Add: the optional Param travels as a VARIANT, and the result is
        /// an IDomBaseObject rather than a typed channel.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(537329669)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern IDomBaseObject _Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// DispId 0 is the default member, so late-bound callers can index the collection directly.
        /// Index is marshaled as a VARIANT, so it is not limited to one type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ApplicationTemplateChannel get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(536870928)]
        public virtual extern ApplicationTemplateChannel Add([In][MarshalAs(UnmanagedType.Interface)] ChannelType ChannelType);
    }
}
