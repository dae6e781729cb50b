/*
 * Binds a COM collection class, located by its Guid, to managed code. Creating it with `new`
 * activates the native object, and every extern member forwards to that object. Callers read
 * entries by enumeration or through the typed default get_Item. New entries come from the
 * parameterless Add. The hidden get__Item and _Add members return only the base IDomBaseObject
 * type. Any failing HRESULT is thrown as an exception, because PreserveSig is not set on any
 * member.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport, Guid("789D03FA-B2AB-4195-B353-54BD19BA388C"), ClassInterface((short)0x0)]
    public class ApplicationTemplateLinksClass : IApplicationTemplateLinks, ApplicationTemplateLinks
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Leaving out Parent passes null, because the default value is compiled into each call
        /// site.
        /// </summary>
        [DispId(536870925), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870922)]
        public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

        [DispId(536870941), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

        [DispId(536870941), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// DispId -4 (DISPID_NEWENUM) marks the enumeration member, and FRestricted (TypeLibFunc 1)
        /// keeps it away from scripting clients. The custom marshaler turns the native IEnumVARIANT
        /// into an IEnumerator.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(537329668), TypeLibFunc((short)0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The Optional attribute lets Param be left out, and it is marshaled as a VARIANT when it
        /// is passed. FHidden (0x40) keeps this member out of type-library browsers, and its result
        /// is the base IDomBaseObject.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x40), DispId(537329669)]
        public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound indexing lands here. Index is a
        /// VARIANT, which leaves key handling to the COM object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        public virtual extern ApplicationTemplateLink get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Takes no arguments, so all setup of the new entry is done by the COM object. The result
        /// comes back typed as ApplicationTemplateLink.
        /// </summary>
        [DispId(536870928), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationTemplateLink Add();

    }
}
