/*
 * Declares the dual COM collection of application template channels as a ComImport interface,
 * whose calls go straight to the native object through runtime interop. It has the same layout as
 * the channel parameter collection: the redeclared base members in vtable order, then the hidden
 * untyped accessors, then typed item access and an Add that takes a ChannelType. Member order and
 * DispIds must stay unchanged, because both vtable and late-bound callers depend on them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport]
    [TypeLibType(4176)]
    [Guid("246392DA-327B-4F54-B961-37BB3B538604")]
    public interface IApplicationTemplateChannels : IDomBasePrimaryCollection
    {
        /// <summary>
        /// Path is passed as a BSTR and the native side resolves it. The untyped IDomBase result
        /// has to be cast to the interface the caller expects.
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

        /// <summary>
        /// Only the Boolean outcome for Expression comes back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        /// <summary>
        /// Marshaled as IUnknown, so the caller receives a plain object and must cast it to the
        /// interface of the requested service.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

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
        /// Same DispId -4 enumerator as in the other collections; the custom marshaler adapts the
        /// native IEnumVARIANT for foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(537329668)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Param is optional, so omitting it sends a missing VARIANT. The result is untyped, unlike
        /// the Add further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(537329669)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// This is the default member, at DispId 0; it returns the typed channel for a VARIANT
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationTemplateChannel get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Adding takes a ChannelType interface and returns the resulting
        /// ApplicationTemplateChannel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationTemplateChannel Add([In][MarshalAs(UnmanagedType.Interface)] ChannelType ChannelType);
    }
}
