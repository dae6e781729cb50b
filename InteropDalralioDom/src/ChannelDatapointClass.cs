/*
 * Wraps a channel datapoint COM object so managed code can create it by Guid and call it through
 * IChannelDatapoint and ChannelDatapoint. Its members match the channel wrapper: path lookup,
 * formatting, predicates, services, user data, Delete and related objects. All are extern and
 * runtime-implemented, so calls go straight to the COM object, and a failing HRESULT becomes a
 * managed exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// ComImport plus this Guid makes new activate the registered COM class;
    /// ClassInterfaceType.None gives it no class interface of its own.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("C8FC1214-2B93-4BFF-8844-CDD8183F0013")]
    public class ChannelDatapointClass : IChannelDatapoint, ChannelDatapoint
    {
        // Methods
        [DispId(0x2000000C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Parent defaults to null, so a call without it sends a null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDomBase Parent);
        /// <summary>
        /// An omitted Format is sent as an empty BSTR.
        /// </summary>
        [DispId(0x2000000E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Format);
        /// <summary>
        /// The bool result is converted from VARIANT_BOOL by default COM marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000A)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The service arrives as an IUnknown inside an object; a cast to the target interface
        /// calls QueryInterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// The get and set of UserData share DispId 0x2000001D; pVal is converted to a VARIANT, and
        /// null becomes an empty VARIANT.
        /// </summary>
        [DispId(0x2000001D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// The removal is carried out by the COM object; the managed wrapper keeps its reference
        /// until it is released.
        /// </summary>
        [DispId(0x2000000B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        /// <summary>
        /// The related object for Name is typed as IDomBase and must be cast to the interface the
        /// caller needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001A)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
