/*
 * Wraps a single COM item object, identified by the class Guid, so that each extern member call is
 * routed by the runtime to the COM object's implementation. Besides lookup by path and formatting,
 * it adds Delete and a named RelatedObject accessor, which the collection wrapper does not have.
 * The shared members keep the dispatch ids used by the collection wrapper, so late-bound calls
 * reach the same slots on either kind of object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace InteropDalralioDom
{
    [Guid("57142225-3015-11D5-B40D-00104B091E6B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class AccessoryClass : IAccessory,  Accessory
    {
        //
        // Public methods of Accessory
        //
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Delete takes no arguments and returns nothing, so a caller learns of failure only
        /// through an exception raised from the COM call's HRESULT.
        /// </summary>
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        /// <summary>
        /// The relation is chosen by a name string that is passed through unchanged as a BSTR, so
        /// the COM object alone decides which names are valid.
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
        /// The setter shares DispId 536870941 with get_UserData, so together they form one indexed
        /// COM property; pVal is sent as a VARIANT.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
