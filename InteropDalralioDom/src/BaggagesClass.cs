/*
 * Binds a COM coclass, found by the Guid on the class, to a managed type so .NET code can create
 * it and call it through IBaggages and Baggages. Every method is extern with InternalCall and
 * Runtime code type, so it has no managed body and the CLR forwards each call to the COM object.
 * Strings travel as BSTR, object values as VARIANT and interfaces as COM pointers. The collection
 * members form one path: create items with Add, find one with get_Item, or walk them all with
 * GetEnumerator; each returns Baggage items.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// With ComImport, new BaggagesClass() creates the COM object registered under this Guid rather
    /// than a managed instance. ClassInterfaceType.None means no class interface is generated, so
    /// callers reach the object only through the interfaces it implements.
    /// </summary>
    [ComImport, Guid("2411BDF7-EE76-4025-9F7D-8CC98B962671"), ClassInterface(ClassInterfaceType.None)]
    public class BaggagesClass : IBaggages, Baggages
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Parent is optional and defaults to null, so a call with no argument passes a null
        /// interface pointer; the COM object decides what path that yields.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDomBase Parent);
        /// <summary>
        /// If Format is omitted, an empty BSTR is sent; no PreserveSig is set, so a failing HRESULT
        /// surfaces as an exception rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Format);
        /// <summary>
        /// With no MarshalAs on the result, the bool return uses the COM interop default,
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000000A)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The service comes back as a bare IUnknown wrapped in object; casting it to a specific
        /// interface makes the runtime issue QueryInterface, which throws InvalidCastException if
        /// that interface is unsupported.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// Shares DispId 0x2000001D with get_UserData, so late-bound callers see one indexed
        /// property UserData[Key]; a null pVal is marshaled as an empty VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2000001D)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and FRestricted hides it from scripting clients; the custom
        /// marshaler wraps the COM IEnumVARIANT as an IEnumerator so foreach works over the
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// This hidden indexer returns the base IDomBaseObject, while get_Item returns the typed
        /// Baggage for the same Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20070004), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20070005), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
        /// <summary>
        /// DispId 0 is DISPID_VALUE, making this the default member, so late-bound code can index
        /// the collection directly; Index is passed as a VARIANT, and how a number or string is
        /// matched is up to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Baggage get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Both arguments default to an empty string, so Add() sends two empty BSTRs and returns
        /// the new item as Baggage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Baggage Add([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string LocalFileDir, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string LocalFileName);
    }
}
