/*
 * Wraps a channel COM object so managed code can create it by Guid and call it through IChannel
 * and Channel. It offers the same lookup, path, formatting, user-data and service members as the
 * other wrappers, plus Delete and named related objects. Each extern method runs in the runtime,
 * which marshals strings as BSTR and values as VARIANT and raises failing HRESULTs as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// new ChannelClass() activates the COM class registered under this Guid; with
    /// ClassInterfaceType.None it is reached only through IChannel and Channel.
    /// </summary>
    [ComImport, Guid("8742A477-01A2-4C61-B0CD-4D53265A7055"), ClassInterface(ClassInterfaceType.None)]
    public class ChannelClass : IChannel, Channel
    {
        // Methods
        [DispId(0x2000000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Leaving out Parent passes null, as declared by DefaultParameterValue(null).
        /// </summary>
        [DispId(0x2000000D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface), Optional, DefaultParameterValue(null)] IDomBase Parent);
        /// <summary>
        /// The attributes list Optional and DefaultParameterValue(""), so an omitted Format is sent
        /// as an empty BSTR.
        /// </summary>
        [DispId(0x2000000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), Optional] string Format);
        [DispId(0x2000000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The service is returned as an untyped IUnknown; cast it to use it.
        /// </summary>
        [DispId(0x2000001B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [DispId(0x2000001D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// Shares its DispId with get_UserData, making UserData a single indexed property for
        /// late-bound callers.
        /// </summary>
        [DispId(0x2000001D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// No arguments and no result; an error is reported only as an exception from the failing
        /// HRESULT.
        /// </summary>
        [DispId(0x2000000B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        /// <summary>
        /// Returns the named related object typed as IDomBase; a cast narrows it and fails with
        /// InvalidCastException if the interface is unsupported.
        /// </summary>
        [DispId(0x2000001A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
