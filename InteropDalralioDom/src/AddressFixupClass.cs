/*
 * Wraps another COM item object, identified by the class Guid, and gives it the same member set as
 * the accessory wrapper, with the same dispatch ids. Every member is extern, so the runtime
 * marshals the arguments to COM, for example strings as BSTRs and objects as VARIANTs, and
 * converts failure HRESULTs into exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace InteropDalralioDom
{
    [Guid("57142235-3015-11D5-B40D-00104B091E6B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class AddressFixupClass : IAddressFixup,  AddressFixup
    {
        //
        // Public methods of AddressFixup
        //
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Delete is dispatched with no parameters; whatever the COM side does to the object's
        /// owner after deletion is not visible here.
        /// </summary>
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        /// <summary>
        /// RelatedObject is a COM property read with an argument, which is why it appears as a get_
        /// method marked SpecialName rather than as a plain method.
        /// </summary>
        [DispId(536870938)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)]IDomBase Parent = null);
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.IUnknown)]
        [SpecialName]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// The getter and setter are paired under DispId 536870941; Key is sent as a BSTR and pVal
        /// as a VARIANT.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
