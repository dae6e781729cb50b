/*
 * Binds a COM coclass, identified by its Guid, to a managed class whose members are extern stubs
 * that the runtime marshals to the native object. It has the same navigation, formatting,
 * predicate, user-data and deletion members as the other template classes in this namespace, and
 * it adds Refresh. Data crosses as BSTR strings, VARIANT objects and IDomBase interface pointers,
 * and the runtime releases each wrapper's native reference when the wrapper is released or
 * collected.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace InteropDalralioDom
{
    /// <summary>
    /// DeviceTemplateClass
    /// </summary>
    [ComImport, Guid("5714221A-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
    public class DeviceTemplateClass : IDeviceTemplate, DeviceTemplate
    {
        // Methods 
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        /// <summary>
        /// The default value of Format is compiled into each caller's call site. Changing it here
        /// affects only code that is recompiled against this class.
        /// </summary>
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
        /// Delete returns nothing. Because the stub does not use PreserveSig, a failing HRESULT
        /// from the native side is turned into a managed exception instead of a result code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000B)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001A)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Refresh is the only member in this class whose DispId lies outside the 0x200000xx range
        /// used by the others, and it is the one member this class adds beyond the shared set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20008001)]
        public virtual extern void Refresh();
    }
}
