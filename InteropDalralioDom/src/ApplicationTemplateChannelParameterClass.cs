/*
 * Exposes a native COM object through a managed class whose extern members have no body: the
 * runtime forwards each call, turning strings into BSTRs and object arguments into VARIANTs. Its
 * members and dispatch IDs match ApplicationTemplateChannelClass one for one, so the two can be
 * changed side by side.
 */
namespace InteropDalralioDom {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Add and get_Item of ApplicationTemplateChannelParametersClass return the
    /// ApplicationTemplateChannelParameter interface that this class implements.
    /// ClassInterfaceType.None means only the implemented interfaces are exposed.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6447C6C4-02BD-4A21-95E1-C6ED724E2373")]
    public class ApplicationTemplateChannelParameterClass : IApplicationTemplateChannelParameter, ApplicationTemplateChannelParameter {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(536870925)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        /// <summary>
        /// The result is marshaled as a bare IUnknown, so the caller must cast it to the interface
        /// it expects. That cast performs a QueryInterface and throws InvalidCastException if the
        /// native object does not support the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        /// <summary>
        /// Paired with get_UserData through the shared DispId 536870941. A failing HRESULT from
        /// either accessor is raised as an exception rather than returned.
        /// </summary>
        [DispId(536870941)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
