/*
 * Wraps a COM coclass so that managed code calls its methods directly. The runtime marshals each
 * extern stub to the native implementation. The class implements both
 * IDeviceTemplateCommunicationObject and DeviceTemplateCommunicationObject, so a reference of
 * either interface type reaches the same native object. Its members cover path lookup and
 * formatting, predicate tests, named services, keyed user data, related objects and deletion.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace InteropDalralioDom
{
    /// <summary>
    /// DeviceTemplateCommunicationObjectClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("5714221B-3015-11D5-B40D-00104B091E6B"), ComImport]
    public class DeviceTemplateCommunicationObjectClass : IDeviceTemplateCommunicationObject, DeviceTemplateCommunicationObject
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
        /// <summary>
        /// The Expression string goes to the native side as a BSTR and is evaluated there. The
        /// result arrives as a COM boolean, which the runtime converts to bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000A)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// The value is a VARIANT, so it comes back boxed according to its VARIANT type. For
        /// example, a stored 32-bit integer returns as a boxed int, and a BSTR returns as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000B)]
        public virtual extern void Delete();
        /// <summary>
        /// The result is an IDomBase interface pointer wrapped by the runtime. A null pointer from
        /// the native side arrives as null, so callers should check it before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001A)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
