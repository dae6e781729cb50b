/*
 * Declares the COM interface for one association template, whose calls pass directly to the native
 * object's vtable. The member list must stay in the order the native layout expects: base members
 * first, then Delete and get_RelatedObject.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// TypeLibType 4176 sets the hidden, dual and dispatchable flags, so the interface can be
    /// reached both through its vtable and through IDispatch.
    /// </summary>
    [Guid("571421B4-3015-11D5-B40D-00104B091E6B")]
    [TypeLibType(4176)]
    [ComImport]
    public interface IAssociationTemplate : IDomBaseObject
    {
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);

        /// <summary>
        /// The declared default argument is supplied when a caller omits Format, and the BSTR
        /// result is converted to a managed string.
        /// </summary>
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

        /// <summary>
        /// UserData is a keyed property stored as a VARIANT. This getter and set_UserData share one
        /// dispatch id as its get and put halves.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(536870938)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);
    }
}
