/*
 * Declares COM interop views of one object model: an instance, an instance channel and an instance
 * link, plus collections of channels and of links. Each interface is ComImport with a fixed Guid,
 * and each method is an InternalCall stub that the runtime forwards across COM, marshaling strings
 * as BSTR, variants as VARIANT and objects as interface pointers. Each interface re-declares its
 * base's leading members before its own, because the runtime builds a ComImport interface's vtable
 * from its own declarations only. Declaration order is therefore part of the binary contract. The
 * two collections add enumeration, indexing and creation members after that shared block.
 */
namespace InteropDalralioDom
{
        using System;
        using System.Runtime.CompilerServices;
        using System.Runtime.InteropServices;
                
                
        /// <summary>
        /// Dual and dispatchable, so calls go through the vtable, while late-bound clients can
        /// still reach the same members by DispId. Casting a COM wrapper to this type issues a
        /// QueryInterface for the Guid below and throws InvalidCastException if the object lacks
        /// it.
        /// </summary>
        [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
        [Guid("3D3A2A42-0A21-440D-8714-8F26AEE356C7")]
        [ComImport()]
        public interface IApplicationInstance : IDomBaseObject
        {
                
                /// <summary>
                /// PreserveSig is not set on any stub here, so a failing HRESULT is raised as an
                /// exception, and the declared return value is the COM retval out-parameter. The
                /// object returned is typed only as IDomBase, so callers cast it to the interface
                /// they expect.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(536870924)]
                IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);
                
                /// <summary>
                /// Parent defaults to null, so callers that omit it send a null interface pointer.
                /// The COM object decides what path it returns for null and for a given parent.
                /// </summary>
                [DispId(536870925)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
                
                /// <summary>
                /// The parameter shares the method's name, which C# allows. Callers that omit it
                /// send the declared default string.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(536870926)]
                string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");
                
                /// <summary>
                /// With no MarshalAs, a bool on a COM interface method is marshaled as VARIANT_BOOL
                /// and turned back into a .NET bool on return.
                /// </summary>
                [DispId(536870922)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);
                
                /// <summary>
                /// Returns a raw IUnknown wrapped as object. Cast it to the ComImport interface you
                /// need, which performs a QueryInterface that throws if the service object does not
                /// support it.
                /// </summary>
                [return: MarshalAs(UnmanagedType.IUnknown)]
                [DispId(536870939)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);
                
                /// <summary>
                /// The getter and setter share one DispId, the usual pairing for a property get and
                /// put under late binding. The value travels as a VARIANT, so numbers, strings,
                /// null and COM objects all fit in object.
                /// </summary>
                [return: MarshalAs(UnmanagedType.Struct)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870941)]
                object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);
                
                /// <summary>
                /// Declared right after the getter, so the put takes the vtable slot after the get.
                /// Swapping the two would route each call to the other's slot.
                /// </summary>
                [DispId(536870941)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
                
                /// <summary>
                /// Takes no arguments and returns nothing, so the only sign of failure is an
                /// exception from the HRESULT.
                /// </summary>
                [DispId(536870923)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                void Delete();
                
                /// <summary>
                /// Looks up by name and returns the same loose IDomBase type as GetObject, so the
                /// caller casts the result.
                /// </summary>
                [return: MarshalAs(UnmanagedType.Interface)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870938)]
                IDomBase get_RelatedObject([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        }
        
        /// <summary>
        /// Has the same member block, DispIds and marshaling as IApplicationInstance, but a
        /// different Guid. An object that answers a QueryInterface for one need not answer it for
        /// the other.
        /// </summary>
        [Guid("67298E21-FE40-47A8-B7E1-95A42799EA74")]
        [ComImport()]
        [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
        public interface IApplicationInstanceChannel : IDomBaseObject
        {
                
                /// <summary>
                /// This block repeats the base members in the same order as IApplicationInstance.
                /// Keep the two in step, because a slot out of place here calls a different native
                /// method.
                /// </summary>
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(536870924)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870925)]
                [return: MarshalAs(UnmanagedType.BStr)]
                string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(536870926)]
                string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");
                
                [DispId(536870922)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);
                
                [return: MarshalAs(UnmanagedType.IUnknown)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870939)]
                object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);
                
                [return: MarshalAs(UnmanagedType.Struct)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870941)]
                object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);
                
                /// <summary>
                /// Shares its DispId with get_UserData, as a property put does with its get.
                /// </summary>
                [DispId(536870941)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
                
                [DispId(536870923)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                void Delete();
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(536870938)]
                IDomBase get_RelatedObject([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        }
        
        /// <summary>
        /// A collection view that starts with the same shared block and adds an enumerator, two
        /// hidden untyped members, and two typed members for indexing and adding channels.
        /// </summary>
        [Guid("12151AD7-5DCD-4042-8955-CF60B4BC4545")]
        [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
        [ComImport()]
        public interface IApplicationInstanceChannels : IDomBasePrimaryCollection
        {
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(536870924)]
                IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);
                
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(536870925)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
                
                [return: MarshalAs(UnmanagedType.BStr)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870926)]
                string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870922)]
                bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);
                
                [return: MarshalAs(UnmanagedType.IUnknown)]
                [DispId(536870939)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);
                
                [return: MarshalAs(UnmanagedType.Struct)]
                [DispId(536870941)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870941)]
                void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
                
                /// <summary>
                /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the
                /// returned IEnumVARIANT as an IEnumerator, which lets C# foreach walk the
                /// collection, with each item coming out as object. TypeLibFunc 1 is FRestricted,
                /// which hides the member from scripting clients.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [TypeLibFunc(((short)(1)))]
                [DispId(-4)]
                [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
                        ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7" +
                        "f11d50a3a")]
                System.Collections.IEnumerator GetEnumerator();
                
                /// <summary>
                /// TypeLibFunc 64 is FHidden. This returns the untyped IDomBaseObject, while
                /// get_Item at DispId 0 returns the typed channel for the same kind of VARIANT
                /// index. Which index types the object accepts is decided on the COM side.
                /// </summary>
                [return: MarshalAs(UnmanagedType.Interface)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [TypeLibFunc(((short)(64)))]
                [DispId(537329668)]
                IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

                /// <summary>
                /// Param is marked Optional with no default, so a C# caller may omit it. The
                /// compiler then passes Type.Missing, which reaches COM as a missing-argument
                /// VARIANT.
                /// </summary>
                [DispId(537329669)]
                [TypeLibFunc(((short)(64)))]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.Interface)]
                IDomBaseObject _Add([In] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Param);

                /// <summary>
                /// DispId 0 makes this the default member, which late-bound clients reach with
                /// plain indexing syntax. From C# it is still called by name with one index
                /// argument.
                /// </summary>
                [DispId(0)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.Interface)]
                ApplicationInstanceChannel get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
                
                /// <summary>
                /// Unlike _Add, both arguments are required and typed, and the result comes back
                /// already typed as the new instance channel.
                /// </summary>
                [return: MarshalAs(UnmanagedType.Interface)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870928)]
                ApplicationInstanceChannel Add([In] [MarshalAs(UnmanagedType.Interface)] ApplicationTemplateChannel TemplateChannel, [In] [MarshalAs(UnmanagedType.Interface)] Channel Channel);
        }


        /// <summary>
        /// Has the same member block and DispIds as the other single-object interfaces, but its own
        /// Guid, so it is a separate interface identity for QueryInterface.
        /// </summary>
        [Guid("DDED39C7-8949-4C9B-93D1-7A9F84F64ED0")]
        [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
        [ComImport()]
        public interface IApplicationInstanceLink : IDomBaseObject
        {
                /// <summary>
                /// This starts the repeated base block. The order must match IApplicationInstance
                /// slot for slot.
                /// </summary>
                [DispId(536870924)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);
                
                [DispId(536870925)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
                
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(536870926)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870922)]
                bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);
                
                [return: MarshalAs(UnmanagedType.IUnknown)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870939)]
                object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870941)]
                [return: MarshalAs(UnmanagedType.Struct)]
                object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);
                
                /// <summary>
                /// Takes the vtable slot after get_UserData and shares its DispId.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870941)]
                void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
                
                [DispId(536870923)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                void Delete();
                
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(536870938)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                IDomBase get_RelatedObject([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        }
        
        /// <summary>
        /// Matches IApplicationInstanceChannels slot for slot, with links in place of channels. Add
        /// here takes a template link and a group address.
        /// </summary>
        [Guid("1A924CF4-AED6-40C8-BD85-978B180602FB")]
        [ComImport()]
        [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
        public interface IApplicationInstanceLinks : IDomBasePrimaryCollection
        {
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(536870924)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [DispId(536870925)]
                [return: MarshalAs(UnmanagedType.BStr)]
                string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(536870926)]
                string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");
                
                [DispId(536870922)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.IUnknown)]
                [DispId(536870939)]
                object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);
                
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.Struct)]
                [DispId(536870941)]
                object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);
                
                [DispId(536870941)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
                
                /// <summary>
                /// Gives this collection the same foreach support as the channel collection, again
                /// restricted from scripting clients.
                /// </summary>
                [TypeLibFunc(((short)(1)))]
                [DispId(-4)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
                        ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7" +
                        "f11d50a3a")]
                System.Collections.IEnumerator GetEnumerator();
                
                /// <summary>
                /// This is the hidden untyped indexer. Prefer get_Item, which returns the typed
                /// link, unless a caller needs only the base interface.
                /// </summary>
                [TypeLibFunc(((short)(64)))]
                [DispId(537329668)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
                
                /// <summary>
                /// An omitted argument is sent as a missing VARIANT, as in the channel collection.
                /// </summary>
                [DispId(537329669)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [TypeLibFunc(((short)(64)))]
                [return: MarshalAs(UnmanagedType.Interface)]
                IDomBaseObject _Add([In] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Param);

                /// <summary>
                /// The default member under late binding. The VARIANT index lets numeric or named
                /// lookup pass through unchanged to the COM object.
                /// </summary>
                [DispId(0)]
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.Interface)]
                ApplicationInstanceLink get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
                
                /// <summary>
                /// Both interface pointers are required. The returned link is typed, so no cast is
                /// needed.
                /// </summary>
                [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(536870928)]
                ApplicationInstanceLink Add([In] [MarshalAs(UnmanagedType.Interface)] ApplicationTemplateLink TemplateLink, [In] [MarshalAs(UnmanagedType.Interface)] GroupAddress GroupAddress);
        }
}
