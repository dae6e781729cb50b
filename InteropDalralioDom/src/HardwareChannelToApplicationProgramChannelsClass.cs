/*
 * Exposes a COM collection whose items are typed HardwareChannelToApplicationProgramChannel and
 * forwards each extern call to the object the runtime creates from the class GUID. Items are read
 * through get_Item as the default member, the hidden get__Item, or enumeration. Entries are added
 * through Add, which takes an ApplicationProgramChannel, or through the hidden _Add, which takes
 * an optional VARIANT. Failing HRESULTs come back as exceptions.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so members are reached
    /// through the two implemented interfaces.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("09BB1DCE-2C7A-4F53-AFAA-AE76C9D6B87F")]
    public class HardwareChannelToApplicationProgramChannelsClass : IHardwareChannelToApplicationProgramChannels, HardwareChannelToApplicationProgramChannels
    {
        [DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2000000d)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2000000e)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The result is marshaled as IUnknown and typed object, so callers cast it to the
        /// interface they need.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x2000001b)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// Shares dispatch ID 0x2000001d with set_UserData because COM pairs them as the get and
        /// put of one keyed property.
        /// </summary>
        [DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Dispatch ID -4 is the COM new-enum member, and the custom marshaler adapts its
        /// IEnumVARIANT to IEnumerator for foreach.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Hidden from object browsers and typed only as IDomBaseObject.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x20070004)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Param may be omitted, in which case a missing-argument VARIANT is sent. The result is
        /// the untyped base interface.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x20070005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
        /// <summary>
        /// Dispatch ID 0 makes this the default member for late-bound indexing, and the index
        /// travels as a VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern HardwareChannelToApplicationProgramChannel get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// The argument is marshaled as an interface pointer rather than a VARIANT, so only objects
        /// implementing ApplicationProgramChannel can be passed. The result is typed
        /// HardwareChannelToApplicationProgramChannel.
        /// </summary>
        [DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern HardwareChannelToApplicationProgramChannel Add([In, MarshalAs(UnmanagedType.Interface)] ApplicationProgramChannel ApplicationProgramChannel);
    }
}
