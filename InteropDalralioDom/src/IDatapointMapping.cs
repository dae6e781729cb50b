/*
 * Declares the COM contract through which managed code calls a datapoint mapping object held by a
 * COM server. Calls go through the object's vtable in declaration order, so members must not be
 * reordered or removed. The first eight members match those of the other object interfaces in this
 * namespace, and get_RelatedObject follows them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport()]
    [Guid("C406131C-CBD6-46D7-963F-86B5913365D8")]
    [TypeLibType((short)4176)]
    public interface IDatapointMapping : IDomBaseObject
    {
        /// <summary>
        /// Sends Path to the server as a BSTR and returns whatever IDomBase object the server
        /// resolves it to.
        /// </summary>
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// A property getter that takes a parameter, so it is declared as a method because C#
        /// cannot name such a property. Parent is optional and is passed as a COM interface
        /// pointer.
        /// </summary>
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        string get_Path([In] [Optional] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent);

        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string Format([In] [Optional] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Format);

        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);

        /// <summary>
        /// Shares its DispId with get_UserData, so the two form the get and put halves of one keyed
        /// property. Key goes as a BSTR and pVal as a VARIANT.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(536870938)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        IDomBase get_RelatedObject([In] [MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
