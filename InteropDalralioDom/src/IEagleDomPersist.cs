/*
 * Declares a COM interface that maps DOM objects and type/id cookie pairs to Eagle objects, paths
 * or DOM objects; each call runs in the native object.
 */
namespace InteropDalralioDom 
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(((short)4176)), Guid("D9B85943-DC43-408D-89E3-B3BC965241B4")]
    public interface IEagleDomPersist
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetEagleObject([In, MarshalAs(UnmanagedType.Interface)] IDomBase pDomObject);
        /// <summary>
        /// GetObjectByCookie takes this same lType and lId pair, so one cookie yields either a path
        /// or an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        string ConvertCookieToPath([In] int lType, [In] int lId);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObjectByCookie([In] int lType, [In] int lId);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DumpAllEagleObjects();
    }
}
