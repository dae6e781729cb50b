/*
 * Declares the dual COM collection of link datapoints in an application template, which .NET code
 * reaches through runtime interop. Like the other template collections, it repeats the base
 * members in vtable order, then the hidden untyped accessors, then typed members. Unlike them, its
 * Add needs two inputs: a template channel and a channel datapoint. Keep member order and DispIds
 * as they are, since callers bound through the vtable or by dispatch rely on both.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport]
    [TypeLibType(4176)]
    [Guid("8F0F46A9-8922-42A6-BFDC-196437B83A3C")]
    public interface IApplicationTemplateLinkDatapoints : IDomBasePrimaryCollection
    {
        /// <summary>
        /// The BSTR Path is resolved natively; the untyped IDomBase result must be cast by the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        /// <summary>
        /// Returned as IUnknown, so callers cast the object to the service interface they requested
        /// by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        /// <summary>
        /// Keyed user data held as VARIANTs; this getter and the setter below share one DispId,
        /// making a single property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// DispId -4 enumeration: the custom marshaler turns the native IEnumVARIANT into an
        /// IEnumerator for foreach, and new hides the inherited declaration.
        /// </summary>
        [TypeLibFunc(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Hidden untyped item accessor; it returns IDomBaseObject, while the typed get_Item below
        /// returns the datapoint directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(537329668)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Param is optional and sent as a VARIANT; the result is untyped, unlike the two-argument
        /// Add.
        /// </summary>
        [DispId(537329669)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// This is the default member at DispId 0, so late-bound indexing lands here; Index is
        /// passed as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationTemplateLinkDatapoint get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// TemplateChannel comes first and Datapoint second, matching the native parameter order.
        /// It returns the typed ApplicationTemplateLinkDatapoint for that pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationTemplateLinkDatapoint Add([In][MarshalAs(UnmanagedType.Interface)] ApplicationTemplateChannel TemplateChannel, [In][MarshalAs(UnmanagedType.Interface)] ChannelDatapoint Datapoint);
    }
}
