/*
 * Exposes a native COM collection to managed code. The runtime forwards each extern stub to the
 * COM object, and the class is declared partial so that other declarations can add to it.
 * Enumeration goes through GetEnumerator, whose native enumerator is adapted so that foreach
 * works. Element access goes through the default indexer, which returns
 * DeviceTemplateCommunicationObject, or through the hidden get__Item, which returns
 * IDomBaseObject. _Add is the hidden entry point that passes an optional VARIANT argument to the
 * native side.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace InteropDalralioDom
{
    /// <summary>
    /// DeviceTemplateCommunicationObjectsClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("5714224E-3015-11D5-B40D-00104B091E6B"), ComImport]
    public partial class DeviceTemplateCommunicationObjectsClass : IDeviceTemplateCommunicationObjects, DeviceTemplateCommunicationObjects
    {
        // Methods 
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000A)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection.
        /// FRestricted keeps the member out of scripting environments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Both get__Item and the indexer take Index as a VARIANT, so the value is passed as
        /// whatever VARIANT type the caller's object maps to. The indexer uses DispId 0, which
        /// makes it the collection's default member for late-bound callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20070004), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Param is marked Optional, so a caller may leave it out. The result is typed only as
        /// IDomBaseObject, so callers that need a more specific interface must cast it. FHidden
        /// hides the member from type browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20070005), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);

        // Properties 
        public virtual extern DeviceTemplateCommunicationObject this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
