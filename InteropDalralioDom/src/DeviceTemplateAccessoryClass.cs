/*
 * Lets managed code drive a COM-created object as if it were a .NET class. Each method is an
 * extern InternalCall stub with no managed body, so the runtime forwards the call to the native
 * implementation. ClassInterfaceType.None means no class interface is generated, so callers reach
 * the members through IDeviceTemplateAccessory or DeviceTemplateAccessory. Strings cross the
 * boundary as BSTR, and objects cross as VARIANTs or interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace InteropDalralioDom
{
    /// <summary>
    /// DeviceTemplateAccessoryClass
    /// </summary>
    [ComImport, Guid("5714221E-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
    public class DeviceTemplateAccessoryClass : IDeviceTemplateAccessory, DeviceTemplateAccessory
    {
        // Methods 
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// When the caller omits Parent, null is marshalled as a null interface pointer, and the
        /// native side decides what path that yields.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000A)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The service comes back as a raw IUnknown inside a runtime callable wrapper. Callers must
        /// cast it to the interface they expect, and a cast to an interface the object lacks throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// get_UserData and set_UserData share DispId 0x2000001D because in COM automation a
        /// property's getter and setter are one dispatch member, told apart by the invoke kind.
        /// Changing one id without the other splits the pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000B)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001A)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
