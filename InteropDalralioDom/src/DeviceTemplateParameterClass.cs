/*
 * Maps a COM coclass onto a managed class. Every method is an extern stub that the runtime
 * forwards to the native object, and arguments are converted to BSTR, VARIANT or interface
 * pointers. Callers reach the members through IDeviceTemplateParameter or DeviceTemplateParameter
 * because no class interface is generated.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace InteropDalralioDom
{
    /// <summary>
    /// DeviceTemplateParameterClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("5714221D-3015-11D5-B40D-00104B091E6B"), ComImport]
    public class DeviceTemplateParameterClass : IDeviceTemplateParameter, DeviceTemplateParameter
    {
        // Methods 
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Parent travels as an interface pointer. Any IDomBase returned by another call here, such
        /// as GetObject or get_RelatedObject, can be passed back in.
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
        /// The named service is returned as an untyped IUnknown wrapper, and the caller must cast
        /// it to the expected interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Delete acts on the native object. A failing HRESULT from the native side is raised as a
        /// managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000B)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001A)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
