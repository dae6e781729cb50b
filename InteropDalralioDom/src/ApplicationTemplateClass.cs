/*
 * Gives a native COM object a managed face: the runtime forwards each extern method, strings cross
 * as BSTRs and failing HRESULTs come back as exceptions. It has the same members and dispatch IDs
 * as ApplicationTemplateChannelClass, Delete and get_RelatedObject included, so changes to one
 * usually apply to the other.
 */
namespace InteropDalralioDom {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [Guid("89AC78B3-62E9-4A53-BCDB-E6463AE12DB6")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class ApplicationTemplateClass : IApplicationTemplate, ApplicationTemplate {

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        /// <summary>
        /// Format is optional, so C# callers may omit the argument and get the declared default.
        /// The native side produces the returned string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        [return: MarshalAs(UnmanagedType.IUnknown)]
        [SpecialName]
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870941)]
        public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Delete and get_RelatedObject appear on the item classes only; neither collection class
        /// declares them.
        /// </summary>
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// Name travels as a BSTR, and the result is marshaled as an interface pointer typed
        /// IDomBase. Casting it to a more specific interface performs a QueryInterface on the
        /// native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(536870938)]
        public virtual extern IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
