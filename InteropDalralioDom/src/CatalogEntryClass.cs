/*
 * Wraps a single catalog entry COM object so managed code can create it by Guid and call it
 * through ICatalogEntry and CatalogEntry. Besides the members shared with the other wrappers, it
 * adds Delete, named related objects, and named attributes read and written as VARIANTs. Every
 * call is forwarded by the runtime to the COM object, and a failing HRESULT is raised as an
 * exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// ClassInterfaceType.None leaves only the listed interfaces as ways in; ComImport with this
    /// Guid makes new activate the registered COM class.
    /// </summary>
    [ComImport, Guid("57142224-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
    public class CatalogEntryClass : ICatalogEntry, CatalogEntry
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// A null Parent, the default, is passed straight through as a null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDomBase Parent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Format);
        /// <summary>
        /// The result is marshaled from VARIANT_BOOL, the COM interop default for bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000A)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// Returns an IUnknown as object; a cast to a concrete interface performs QueryInterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// get_UserData and set_UserData share DispId 0x2000001D, so late binding treats them as
        /// one property; a null pVal becomes an empty VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001D)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// The object is removed through its own COM implementation; this wrapper still holds a
        /// reference afterwards, and how later calls behave is decided on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000B)]
        public virtual extern void Delete();
        /// <summary>
        /// Name selects the related object; the result is typed as the base IDomBase, so callers
        /// cast to the specific interface they expect.
        /// </summary>
        [DispId(0x2000001A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// get_Attribute and set_Attribute share DispId 0x20010007, forming one indexed property
        /// Attribute[AttributeName] whose values cross as VARIANTs.
        /// </summary>
        [DispId(0x20010007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string AttributeName);
        /// <summary>
        /// Attribute is converted to a VARIANT from its runtime type, so a .NET value must be
        /// COM-compatible or the call throws before reaching the object.
        /// </summary>
        [DispId(0x20010007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Attribute([In, MarshalAs(UnmanagedType.BStr)] string AttributeName, [In, MarshalAs(UnmanagedType.Struct)] object Attribute);
    }
}
