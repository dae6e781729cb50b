/*
 * Gives managed code a wrapper for a COM class found by its Guid. Each extern member forwards its
 * call to the native object, and the wrapper keeps no fields. Strings are marshaled as BSTRs,
 * interface results as interface pointers, and the keyed user data as VARIANTs. A failing HRESULT
 * from the object is raised as an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// ClassInterfaceType.None is value zero: no class interface is generated, so calls bind
    /// through the two implemented interfaces.
    /// </summary>
    [ComImport, ClassInterface((short)0x0), Guid("55F1D01C-5AB5-4657-B2C3-49A04E852C98")]
    public class ApplicationTemplateRoleClass : IApplicationTemplateRole, ApplicationTemplateRole
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(536870925), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870922)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

        /// <summary>
        /// Returns a raw IUnknown as an object, and the caller must cast it to the interface it
        /// needs.
        /// </summary>
        [DispId(536870939), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

        /// <summary>
        /// Uses the same DispId as get_UserData, so the two together form one keyed property with
        /// get and put accessors.
        /// </summary>
        [DispId(536870941), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

        /// <summary>
        /// Takes no arguments and returns nothing. An error reported by the COM object arrives as a
        /// thrown exception, not as a return value.
        /// </summary>
        [DispId(536870923), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        [DispId(536870938), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);

    }
}
