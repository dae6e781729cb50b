/*
 * Wraps a COM device-parameter class as a managed type made of extern stubs that the runtime
 * forwards to the COM object. Its members use the same signatures and DispIds as
 * DeviceCommunicationObjectClass, so late-bound code using those ids reaches matching members on
 * both.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom {
    [ComImport]
    [GuidAttribute("5714220E-3015-11D5-B40D-00104B091E6B")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public partial class DeviceParameterClass : IDeviceParameter, DeviceParameter {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Property getter. If Parent is left at its null default, a null interface pointer is sent
        /// to the COM object.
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
        /// Returns an untyped IUnknown-based object, which callers cast to the interface they need.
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
        /// Uses the same DispId as the getter above, making the pair one property indexed by the
        /// string key. The value is marshalled as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870923)]
        public virtual extern void Delete();

        /// <summary>
        /// Looks up a related object by name and returns it through the IDomBase interface rather
        /// than a concrete type, so callers cast to the type they expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
