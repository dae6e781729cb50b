/*
 * Exposes a single native association object to managed code through its COM vtable. The common
 * base members are redeclared first, then Delete and get_RelatedObject, and that order must match
 * the native layout or calls reach the wrong slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [Guid("571421A5-3015-11D5-B40D-00104B091E6B")]
    [ComImport]
    [TypeLibType(4176)]
    public partial interface IAssociation : IDomBaseObject
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");

        /// <summary>
        /// The bool result is marshaled as VARIANT_BOOL, the default for methods on COM interfaces.
        /// </summary>
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

        /// <summary>
        /// The service arrives as a plain object wrapping IUnknown. Casting it to a COM interface
        /// makes the runtime call QueryInterface on the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870941)]
        void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870923)]
        void Delete();

        /// <summary>
        /// Returns the object found for the given name typed only as IDomBase, so callers need a
        /// cast to reach richer members.
        /// </summary>
        [DispId(536870938)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);
    }
}
