/*
 * Wraps a single COM object created from its class GUID, with each extern member forwarding to it
 * through IHardwareChannel or HardwareChannel. Unlike the collection wrappers it has no indexer or
 * enumerator, but it adds Delete and a related-object lookup by name.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport makes new HardwareChannelClass() ask COM to create the object registered under
    /// this GUID.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("56D3CA35-72AF-4338-99E8-6BE18DC1968C")]
    public class HardwareChannelClass : IHardwareChannel, HardwareChannel
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2000000c)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The object comes back as a raw IUnknown, so callers cast it to the interface they need.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x2000001b)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// The get and put share dispatch ID 0x2000001d as one keyed COM property, and values
        /// travel as VARIANTs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x2000001d)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Takes and returns nothing, so the HRESULT is the only failure signal, and interop raises
        /// it as an exception.
        /// </summary>
        [DispId(0x2000000b)]
        public virtual extern void Delete();
        /// <summary>
        /// Name is sent as a BSTR, and the result is returned as an IDomBase interface pointer.
        /// </summary>
        [DispId(0x2000001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
