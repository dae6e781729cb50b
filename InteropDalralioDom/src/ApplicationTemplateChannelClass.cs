/*
 * Wraps a native COM object in a managed class: each extern method has no managed body, so the
 * runtime forwards every call to the COM object, sends strings as BSTRs and marshals the results
 * back. The object can be reached by path through GetObject and get_Path and examined with Format
 * and Predicate. It also holds keyed user data and named related objects, and Delete acts on it.
 */
namespace InteropDalralioDom {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The Guid is the class identifier the runtime uses when this type is created with new. With
    /// ClassInterfaceType.None no class interface is generated, so callers work through the two
    /// implemented interfaces.
    /// </summary>
    [ComImport()]
    [Guid("9B558CC5-6F62-46EE-862F-4DB2AE2CCA21")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ApplicationTemplateChannelClass : IApplicationTemplateChannel, ApplicationTemplateChannel {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Parent is optional and defaults to null, so C# callers may omit it. The native object
        /// computes the returned string.
        /// </summary>
        [DispId(536870925)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        /// <summary>
        /// This setter shares DispId 536870941 with get_UserData, which makes the pair one
        /// read/write property indexed by Key. pVal travels as a VARIANT.
        /// </summary>
        [DispId(536870941)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870923)]
        public virtual extern void Delete();

        [DispId(536870938)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
