/*
 * Wraps a single native device template object for .NET callers, with every call handed straight
 * to COM through the runtime. It shares the lookup, path, formatting, predicate, service and
 * user-data members seen on the other wrappers here. It adds Delete, a related-object lookup by
 * name, and Refresh. Slot layout follows declaration order, so members must stay in this sequence.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x1050), Guid("571421B2-3015-11D5-B40D-00104B091E6B")]
    public interface IDeviceTemplate : IDomBaseObject
    {
        [DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000d)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        /// <summary>
        /// Format defaults to an empty string, so a call with no argument still sends a BSTR. How
        /// the format text is read is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// Returns the service as a raw IUnknown surfaced as object. The caller must cast it to
        /// whatever COM interface it expects, and the cast fails if the object does not support
        /// that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001b)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x2000001d)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Takes no arguments and returns nothing. Any failure reported by the COM object reaches
        /// .NET as an exception rather than a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000b)]
        void Delete();
        /// <summary>
        /// Looks up a related object by its Name string and hands it back as an IDomBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001a), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Refresh has a DispId outside the 0x2000xxxx range used by the other members in this
        /// document. It is a plain void call with no inputs.
        /// </summary>
        [DispId(0x20008001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
    }
}
