/*
 * Wraps a single COM object created from its class GUID and forwards each extern call through the
 * two implemented interfaces. It offers path lookup, formatting, predicate tests, service lookup
 * and keyed user data, and adds Delete and get_RelatedObject. Objects it returns come back as
 * IDomBase interface pointers.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this GUID makes the runtime create the COM object on new.
    /// ClassInterfaceType.None leaves only the interfaces as the way to call it.
    /// </summary>
    [Guid("DF0642AF-00AE-42F4-8AD2-8D214ECA2B27"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class HardwareChannelToApplicationProgramChannelClass : IHardwareChannelToApplicationProgramChannel, HardwareChannelToApplicationProgramChannel
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2000000c)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Parent defaults to null when omitted and is passed as an interface pointer.
        /// </summary>
        [DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2000000e)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x2000001b)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// Shares dispatch ID 0x2000001d with set_UserData as the get half of one keyed property.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x2000001d)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Any failure is reported through the HRESULT, which interop raises as an exception.
        /// </summary>
        [DispId(0x2000000b)]
        public virtual extern void Delete();
        /// <summary>
        /// The lookup key goes as a BSTR, and the result is typed IDomBase.
        /// </summary>
        [DispId(0x2000001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
