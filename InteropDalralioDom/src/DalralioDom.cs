/*
 * Declares COM interop interfaces for a COM object model: typed collections of product programs,
 * program plug-ins and project histories, a single plug-in entry, and a project object. None of
 * the members has a managed body. Each call is routed by the runtime to the COM server, so the
 * result for a bad path, a missing key or a duplicate is the server's. Each interface re-declares
 * the shared base members (GetObject, get_Path, Format, Predicate, Service, UserData) ahead of its
 * own, because a ComImport interface's slots follow its own declaration order and not the
 * inherited one. Collections are indexed through get_Item, walked with foreach, and grown with
 * Add.
 */
namespace InteropDalralioDom {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface identifier used in QueryInterface when a COM object is cast to
    /// this type, so changing it makes every such cast fail. Keep the member order below as it is:
    /// with ComImport, the position of each method decides which slot of the server's interface it
    /// calls, and a swap silently calls the wrong method.
    /// </summary>
    [TypeLibType(4176)]
    [Guid("571421F4-3015-11D5-B40D-00104B091E6B")]
    [ComImport()]
    public interface IProductPrograms : IDomBasePrimaryCollection {
        
        /// <summary>
        /// Resolves Path against this collection and returns the match typed only as IDomBase. The
        /// path syntax, and what happens for a path that matches nothing, are decided by the
        /// server.
        /// </summary>
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Read accessor of a Path property that takes a parameter. It is written as a SpecialName
        /// get_ method because C# cannot declare a named property with an argument. A null Parent
        /// crosses as a null interface pointer.
        /// </summary>
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        /// <summary>
        /// Format travels as a BSTR. When the caller gives no argument, the empty-string default is
        /// still sent, so the server always receives a string.
        /// </summary>
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        /// <summary>
        /// Evaluates Expression on the server. The bool return uses COM interop's default for
        /// interface methods, a VARIANT_BOOL, which the runtime converts to a managed bool.
        /// </summary>
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        /// <summary>
        /// Returns the service as a bare IUnknown typed object. The caller must cast it to the
        /// interface it expects. That cast performs QueryInterface and throws InvalidCastException
        /// if the object does not support the interface.
        /// </summary>
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        /// <summary>
        /// Shares DispId 536870941 with set_UserData below. That is how the get and put halves of
        /// one COM property with a Key parameter are expressed, so both must keep the same id. The
        /// value comes back as a VARIANT converted to a managed object, and its runtime type
        /// depends on what was stored.
        /// </summary>
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        /// <summary>
        /// Stores pVal under Key after converting it to a VARIANT. A later read returns the
        /// converted value, not necessarily the same managed instance.
        /// </summary>
        [DispId(536870941)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// DispId -4 is the standard COM id for the new-enumerator member. The custom marshaler
        /// wraps the server's IEnumVARIANT in a managed IEnumerator, which is what lets foreach
        /// walk the collection. FRestricted keeps the member out of view for scripting clients.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Hidden untyped counterpart of get_Item that returns the base IDomBaseObject. It occupies
        /// its own slot, so it must stay declared here even if managed code only uses the typed
        /// accessor.
        /// </summary>
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBaseObject get__Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Hidden untyped add. Param is optional: when a C# caller omits it, the compiler supplies
        /// Type.Missing, which reaches the server as the COM parameter-not-found VARIANT.
        /// </summary>
        [DispId(537329669)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBaseObject _Add([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound clients can index the collection
        /// directly. Index crosses as a VARIANT, so a number or a string can be passed. Which kinds
        /// the server accepts, and where its numbering starts, is up to the server.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ProductProgram get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Both programs default to null and then cross as null interface pointers. Whether an
        /// entry with neither program is accepted is decided by the server.
        /// </summary>
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ProductProgram Add([In()] [MarshalAs(UnmanagedType.Interface)] ApplicationProgram ApplicationProgram = null, [In()] [MarshalAs(UnmanagedType.Interface)] ApplicationProgram PEIProgram = null);
    }
    
    /// <summary>
    /// A single plug-in entry, not a collection. Because it derives from IDomBaseObject, it adds
    /// Delete and get_RelatedObject after the shared members instead of enumeration and Add.
    /// </summary>
    [TypeLibType(4176)]
    [Guid("BBD2F10A-9337-4A11-AFC4-C6ED482EFA36")]
    [ComImport()]
    public interface IProgramPlugin : IDomBaseObject {
        
        /// <summary>
        /// Same path lookup as the collections, but resolved relative to this plug-in entry.
        /// </summary>
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        /// <summary>
        /// As elsewhere, the returned object must be cast to a concrete interface before use, and
        /// that cast can fail if the server object lacks the interface.
        /// </summary>
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        /// <summary>
        /// Write half of the UserData pair. It must keep the same DispId as get_UserData just above
        /// it.
        /// </summary>
        [DispId(536870941)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Removes this object on the server side. What the same managed reference does if used
        /// afterwards is decided by the server, so callers should stop using it.
        /// </summary>
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        
        /// <summary>
        /// Name selects which related object to return. The result is typed only as IDomBase, so a
        /// cast, and with it QueryInterface, is needed to reach a specific interface.
        /// </summary>
        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBase get_RelatedObject([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
    }
    
    /// <summary>
    /// Same slot layout as IProductPrograms. It differs only in its GUID and in the element type
    /// and arguments of the typed members at the end.
    /// </summary>
    [TypeLibType(4176)]
    [Guid("ACF1E94A-5847-49D9-8F11-F22101A65BA8")]
    [ComImport()]
    public interface IProgramPlugins : IDomBasePrimaryCollection {
        
        /// <summary>
        /// Re-declared in the same leading position as in the other collections, so the shared
        /// members map to the same slots in each interface.
        /// </summary>
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(536870941)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Enumerator under the standard new-enum id, letting foreach walk the plug-ins as
        /// IDomBaseObject-compatible items.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBaseObject get__Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(537329669)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBaseObject _Add([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// Typed default member that returns ProgramPlugin, under DispId 0 like the other
        /// collections.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ProgramPlugin get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// The plug-in is identified by a CLSID passed as a string, together with its
        /// DalralioPluginType. How the string is checked and what happens on a duplicate is decided by
        /// the server.
        /// </summary>
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ProgramPlugin Add([In()] DalralioPluginType PluginType, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrCLSID);
    }
    
    [TypeLibType(4176)]
    [Guid("571421A2-3015-11D5-B40D-00104B091E6B")]
    [ComImport()]
    public partial interface IProject : IDomBaseObject {
        
        /// <summary>
        /// The project object repeats the shared object members first, then Delete,
        /// get_RelatedObject and Unlock in that fixed order.
        /// </summary>
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(536870941)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        
        /// <summary>
        /// Same lookup-by-name as on a plug-in entry, returning an untyped IDomBase.
        /// </summary>
        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBase get_RelatedObject([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// The password crosses as a BSTR. Unlock returns nothing, so any failure the server
        /// reports comes back as a failing HRESULT, which the runtime throws as an exception.
        /// </summary>
        [DispId(536870945)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Unlock([In()] [MarshalAs(UnmanagedType.BStr)] string Password);
    }
    
    /// <summary>
    /// History collection with the same layout as the other collections. Only its typed get_Item
    /// and Add differ.
    /// </summary>
    [TypeLibType(4176)]
    [Guid("571421E2-3015-11D5-B40D-00104B091E6B")]
    [ComImport()]
    public interface IProjectHistories : IDomBasePrimaryCollection {
        
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(536870941)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Standard new-enum member. Through the custom marshaler, foreach over this collection
        /// yields the history entries.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f" +
            "11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBaseObject get__Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(537329669)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDomBaseObject _Add([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// Typed default member that returns ProjectHistory for the given VARIANT index.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ProjectHistory get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Date is optional with a DateTimeConstant default, which C# callers receive when they
        /// omit it. The value reaches COM as an OLE DATE. Text defaults to an empty string. Because
        /// Date comes first, passing only Text requires a named argument.
        /// </summary>
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ProjectHistory Add([In()] [Optional()] [DateTimeConstant(599264352000000000L)] System.DateTime Date, [In()] [MarshalAs(UnmanagedType.BStr)] string Text = "");
    }
}
