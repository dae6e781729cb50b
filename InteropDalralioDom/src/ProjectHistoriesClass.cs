/*
 * A runtime-callable wrapper for a COM collection of project histories. None of the extern methods
 * has a managed body. The runtime uses each method's DispId and marshaling attributes to forward
 * the call to the COM object, with strings sent as BSTRs and object values as VARIANTs. Add and
 * get_Item return the typed ProjectHistory, while the hidden _Add and get__Item return the base
 * IDomBaseObject. GetEnumerator lets foreach walk the items, and get_UserData and set_UserData
 * form one keyed property.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5714224A-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
    public class ProjectHistoriesClass : IProjectHistories, ProjectHistories
    {
        [DispId(0x2000000e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        /// <summary>
        /// Dispatch id -4 is the standard new-enumerator member, and TypeLibFunc 1 marks it
        /// restricted. The custom marshaler turns the returned COM enumerator into an IEnumerator,
        /// which is what lets foreach iterate the collection.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// TypeLibFunc 0x40 hides this member and get__Item from type-library browsers, and both
        /// return the base IDomBaseObject. Param is marshaled as a VARIANT and is marked Optional,
        /// so callers may leave it out.
        /// </summary>
        [DispId(0x20070005), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([Optional, In, MarshalAs(UnmanagedType.Struct)] object Param);
        [DispId(0x20070004), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Both arguments are optional. An omitted Date takes the tick count given in the
        /// DateTimeConstant attribute, and an omitted Text is passed as an empty BSTR.
        /// </summary>
        [DispId(0x20000010), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectHistory Add([DateTimeConstant(599264352000000000L), Optional, In] DateTime Date, [In, MarshalAs(UnmanagedType.BStr)] string Text = "");
        /// <summary>
        /// Dispatch id 0 makes this the default member, so late-bound callers can index the
        /// collection directly. Index travels as a VARIANT, so the COM object decides which key
        /// types it accepts.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectHistory get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x2000000c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// Parent defaults to null, so the method can be called with no argument; the COM object
        /// builds the returned path string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000000a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// This shares dispatch id 0x2000001d with get_UserData, making the two a get/put pair on
        /// one keyed property; pVal is sent as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
