/*
 * Wraps a COM class, identified by the CLSID in its Guid attribute, as a managed type whose
 * methods are all extern stubs with no managed body. The runtime forwards each call to the COM
 * object, converting strings to BSTRs and object values to VARIANTs on the way in and out. With
 * ClassInterfaceType.None, callers reach these members through IDeviceCommunicationObject or
 * DeviceCommunicationObject, not through a generated class interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom {
    [ComImport]
    [GuidAttribute("5714220C-3015-11D5-B40D-00104B091E6B")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public partial class DeviceCommunicationObjectClass : IDeviceCommunicationObject, DeviceCommunicationObject {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// SpecialName marks this as a property getter. Parent defaults to null, in which case a
        /// null interface pointer is passed to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

        /// <summary>
        /// The result is an untyped IUnknown-based object, so callers cast it to the interface they
        /// need, which makes the runtime issue a QueryInterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

        /// <summary>
        /// Shares its DispId with get_UserData, so the two are the write and read halves of one
        /// string-keyed property, with values marshalled as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870923)]
        public virtual extern void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
