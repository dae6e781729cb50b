/*
 * Wraps a COM collection class, located by its Guid, as a managed type. Each member forwards to
 * the native object, so the managed wrapper holds no state. Items can be reached in three ways: by
 * enumeration, by the typed default indexer get_Item, or by the hidden members get__Item and _Add,
 * which return the base IDomBaseObject. The typed Add builds a new entry from a template channel
 * and a datapoint. Index values are sent as VARIANTs, so the COM object decides which key types it
 * accepts.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// ClassInterfaceType.None: no class interface is generated, and members bind only through the
    /// listed interfaces.
    /// </summary>
    [ComImport, Guid("FDE38F53-48DF-44FF-A61E-09EC270DB6A0"), ClassInterface((short)0x0)]
    public class ApplicationTemplateLinkDatapointsClass : IApplicationTemplateLinkDatapoints, ApplicationTemplateLinkDatapoints
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870922)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

        [DispId(536870941), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard COM enumeration member, and TypeLibFunc 1
        /// (FRestricted) hides it from scripting clients. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which lets managed code loop over the collection with
        /// foreach.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// TypeLibFunc 0x40 is FHidden, so browsers of the type library do not list this member. It
        /// returns the base IDomBaseObject instead of the typed item that get_Item returns.
        /// </summary>
        [TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(537329669), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member. Late-bound callers that index the
        /// collection directly are routed here, and they get back a typed
        /// ApplicationTemplateLinkDatapoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationTemplateLinkDatapoint get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Both arguments are marshaled as COM interface pointers, so each one must be a COM-backed
        /// object that implements the named interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationTemplateLinkDatapoint Add([MarshalAs(UnmanagedType.Interface), In] ApplicationTemplateChannel TemplateChannel, [In, MarshalAs(UnmanagedType.Interface)] ChannelDatapoint Datapoint);

    }
}
