/*
 * Declares one link datapoint of an application template as a dual COM interface reached through
 * runtime interop. Its members match the link interface: the redeclared base members first, then
 * Delete and a lookup of related objects by name. Declaration order fixes the vtable slots, so
 * inserting or moving a member breaks calls made through the vtable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport]
    [Guid("50EBB1D0-B0D6-431F-8C23-F22455F63E09")]
    [TypeLibType(4176)]
    public interface IApplicationTemplateLinkDatapoint : IDomBaseObject
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// The optional Parent defaults to a null interface pointer; the path returns as a BSTR
        /// converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        /// <summary>
        /// The value is marshaled as a VARIANT; this accessor shares DispId 536870941 with
        /// set_UserData as one keyed property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Any native failure surfaces as an exception from the returned HRESULT, since the method
        /// has no result of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870923)]
        void Delete();

        /// <summary>
        /// Looks up a related object by the BSTR Name and returns it as untyped IDomBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870938)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
