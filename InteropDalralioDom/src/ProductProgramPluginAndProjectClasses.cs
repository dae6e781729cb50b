/*
 * Gives managed code typed access to five COM coclasses by declaring them as imported classes
 * whose methods have no managed body, so the runtime forwards each call to the COM object behind
 * the instance. ProductProgramClass, ProgramPluginClass and ProjectClass share one set of object
 * members: lookup by path, path and text formatting, a predicate test, service and user-data
 * access, deletion and related-object lookup. The two collection classes keep the lookup,
 * formatting, predicate, service and user-data members, drop deletion and related-object lookup,
 * and add enumeration, indexed access and creation. Their typed get_Item and Add return the
 * matching single-object type. Strings cross as BSTRs, values marked Struct cross as VARIANTs, and
 * the service result crosses as a bare IUnknown pointer.
 */
namespace InteropDalralioDom {
    /// <summary>
    /// ComImport means that constructing this class with new asks COM to create the object whose
    /// class ID is the Guid below. ClassInterfaceType.None means no class interface is generated,
    /// so members are reached through the implemented interfaces. Because each method is extern
    /// with InternalCall, the runtime supplies the body and dispatches to the COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("57142226-3015-11D5-B40D-00104B091E6B")]
    public class ProductProgramClass : IProductProgram, ProductProgram {
        
        /// <summary>
        /// Sends the path string as a BSTR and returns the resolved object typed only as IDomBase,
        /// so a caller needing a specific type must cast the result. A failing HRESULT from the COM
        /// side surfaces as a managed exception rather than as a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870924)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Path) ;
        
        /// <summary>
        /// A get_ method that takes a parameter is the getter of a parameterized COM property.
        /// Parent defaults to null, which reaches COM as a null interface pointer, and the returned
        /// BSTR is converted into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870925)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Path([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] IDomBase Parent = null) ;
        
        /// <summary>
        /// The parameter shares the method's name, which C# allows. Its default lets callers omit
        /// it, and the result comes back as a BSTR converted to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870926)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Format([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Format = "") ;
        
        /// <summary>
        /// The bool result has no MarshalAs, so the runtime's default bool marshalling for this
        /// member applies. The expression is sent as a BSTR, and any parsing or validation happens
        /// on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870922)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Expression) ;
        
        /// <summary>
        /// Returns a raw IUnknown rather than a typed interface, so the caller receives a plain
        /// object and must cast it to whatever interface it expects from the named service.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870939)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_Service([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Service) ;
        
        /// <summary>
        /// Shares DispId 536870941 with set_UserData because the two are the getter and setter of
        /// one indexed COM property keyed by Key. The value comes back as a VARIANT, so it may hold
        /// any automation type and arrives as object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870941)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_UserData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Key) ;
        
        /// <summary>
        /// The setter half of the UserData property, so its DispId must stay equal to the getter's.
        /// pVal travels as a VARIANT, which means the managed value is converted to its VARIANT
        /// form before COM receives it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870941)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Key, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object pVal) ;
        
        /// <summary>
        /// Takes no arguments and returns nothing, so a caller learns of failure only through an
        /// exception raised from a failing HRESULT. Only the single-object classes and ProjectClass
        /// declare it; the collection classes do not.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870923)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete() ;
        
        /// <summary>
        /// A parameterized property getter that resolves a name rather than a path. Like GetObject,
        /// it returns the base IDomBase type, so the result needs a cast before type-specific
        /// members can be used.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870938)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Name) ;
    }
    
    /// <summary>
    /// Collection coclass with its own Guid, so new creates a different COM object from
    /// ProductProgramClass. It keeps the shared lookup, formatting, predicate, service and
    /// user-data members and adds enumeration and item access typed to ProductProgram.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("5714225C-3015-11D5-B40D-00104B091E6B")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ProductProgramsClass : IProductPrograms, ProductPrograms {
        
        /// <summary>
        /// Same DispId and signature as GetObject on the item classes. Here the call goes to the
        /// collection's COM object, and the result is again the untyped IDomBase.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870924)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Path) ;
        
        /// <summary>
        /// Matches the item classes' get_Path exactly, including the null default for Parent, so
        /// the same calling code works against a collection instance.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870925)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Path([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] IDomBase Parent = null) ;
        
        /// <summary>
        /// Same formatting member as on the items. The omitted-argument default keeps calls without
        /// a format string compiling against this class too.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870926)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Format([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Format = "") ;
        
        /// <summary>
        /// Same predicate test as on the items, evaluated against the collection's COM object
        /// rather than against any single element.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870922)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Expression) ;
        
        /// <summary>
        /// Same service lookup as on the items. The IUnknown result still has to be cast by the
        /// caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870939)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_Service([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Service) ;
        
        /// <summary>
        /// UserData on a collection is a separate store from the items' UserData, because the call
        /// reaches the collection's own COM object. The getter and setter share one DispId here as
        /// well.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870941)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_UserData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Key) ;
        
        /// <summary>
        /// Setter paired with get_UserData above. The shared DispId is what ties the two halves
        /// into one COM property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870941)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Key, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object pVal) ;
        
        /// <summary>
        /// DispId -4 is the standard COM automation ID for the enumerator member. The custom
        /// marshaler turns the returned IEnumVARIANT into a System.Collections.IEnumerator, which
        /// lets C# foreach walk the collection through this public GetEnumerator. Elements arrive
        /// through Current as object and need a cast. FRestricted marks the member as restricted in
        /// the type library, so macro languages are not meant to call it directly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator() ;
        
        /// <summary>
        /// Hidden, loosely typed indexer returning the base IDomBaseObject type. Index is a
        /// VARIANT, so any automation value can be passed, and the COM object decides which kinds
        /// it accepts. get_Item below is the typed counterpart.
        /// </summary>
        [System.Runtime.InteropServices.DispId(537329668)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object Index) ;
        
        /// <summary>
        /// Hidden, untyped creation entry point. Because Param carries the Optional attribute, C#
        /// callers may omit it, and the runtime then sends COM the standard missing-argument
        /// VARIANT. The result is the base IDomBaseObject, not ProductProgram.
        /// </summary>
        [System.Runtime.InteropServices.DispId(537329669)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object Param) ;
        
        /// <summary>
        /// DispId 0 makes this the collection's default member, so late-bound clients that index
        /// the collection directly reach it. It returns the element typed as ProductProgram, which
        /// saves the cast that get__Item would need.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ProductProgram get_Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object Index) ;
        
        /// <summary>
        /// Both arguments default to null, which reaches COM as null interface pointers, so a C#
        /// caller can pass either, both or neither. The COM object decides which combinations it
        /// accepts, and a rejected call surfaces as an exception. The result is typed as
        /// ProductProgram.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870928)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ProductProgram Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] ApplicationProgram ApplicationProgram = null, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] ApplicationProgram PEIProgram = null) ;
    }
    
    /// <summary>
    /// Repeats ProductProgramClass member for member, with the same DispIds and marshalling; only
    /// the Guid differs, and with it the COM class that new creates. A change to a shared member's
    /// signature or DispId has to be repeated in every class that declares it to keep them
    /// matching.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("C2C431D8-E462-4D4F-8804-763B05845E14")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ProgramPluginClass : IProgramPlugin, ProgramPlugin {
        
        /// <summary>
        /// Path lookup returning the untyped IDomBase, which needs a cast to reach plugin-specific
        /// members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870924)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Path) ;
        
        /// <summary>
        /// Parameterized getter; omitting Parent sends a null interface pointer to COM.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870925)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Path([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] IDomBase Parent = null) ;
        
        /// <summary>
        /// Format string is optional; the text result is converted from a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870926)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Format([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Format = "") ;
        
        /// <summary>
        /// Bool result uses default marshalling; any parsing of the expression happens inside the
        /// COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870922)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Expression) ;
        
        /// <summary>
        /// Returns a bare IUnknown, so the caller casts it to the interface it expects from the
        /// named service.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870939)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_Service([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Service) ;
        
        /// <summary>
        /// Getter of the indexed UserData property; its DispId must stay equal to set_UserData's.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870941)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_UserData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Key) ;
        
        /// <summary>
        /// Setter of the same property; pVal is converted to a VARIANT before COM receives it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870941)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Key, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object pVal) ;
        
        /// <summary>
        /// No result value, so only an exception reports a failure from the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870923)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete() ;
        
        /// <summary>
        /// Name-based counterpart to GetObject, also returning the base IDomBase type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870938)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Name) ;
    }
    
    /// <summary>
    /// Collection counterpart to ProgramPluginClass with the same layout as ProductProgramsClass.
    /// Its typed members return ProgramPlugin, and its Add takes a plugin type and a CLSID string
    /// instead of two program references.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("0EDB0930-E88C-4CA4-B477-044481026192")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ProgramPluginsClass : IProgramPlugins, ProgramPlugins {
        
        /// <summary>
        /// Shared path lookup, forwarded to this collection's COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870924)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Path) ;
        
        /// <summary>
        /// Shared path getter; Parent may be omitted and is then sent as null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870925)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Path([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] IDomBase Parent = null) ;
        
        /// <summary>
        /// Shared formatting member with an omittable format argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870926)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Format([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Format = "") ;
        
        /// <summary>
        /// Shared predicate test, applied to the collection object itself.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870922)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Expression) ;
        
        /// <summary>
        /// Shared service lookup returning a raw IUnknown.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870939)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_Service([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Service) ;
        
        /// <summary>
        /// UserData getter for the collection itself, separate from any plugin's own UserData.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870941)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_UserData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Key) ;
        
        /// <summary>
        /// UserData setter; shares its DispId with the getter so COM sees one property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870941)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Key, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object pVal) ;
        
        /// <summary>
        /// Standard enumerator member (DispId -4). The custom marshaler adapts IEnumVARIANT to
        /// IEnumerator, so foreach works over the plugins, each arriving as object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator() ;
        
        /// <summary>
        /// Hidden indexer that returns the base IDomBaseObject type; prefer get_Item when a
        /// ProgramPlugin is wanted.
        /// </summary>
        [System.Runtime.InteropServices.DispId(537329668)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object Index) ;
        
        /// <summary>
        /// Hidden untyped creation member. Param may be omitted, in which case COM receives the
        /// missing-argument VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(537329669)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object Param) ;
        
        /// <summary>
        /// Default member (DispId 0), typed to return ProgramPlugin, so late-bound indexing of the
        /// collection lands here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ProgramPlugin get_Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object Index) ;
        
        /// <summary>
        /// Unlike ProductProgramsClass.Add, neither parameter has a default, so both must be
        /// supplied. PluginType is an enum without MarshalAs, so it crosses as its underlying
        /// integer. bstrCLSID is a plain string sent as a BSTR rather than a Guid, so no format
        /// check happens before the COM call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870928)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ProgramPlugin Add([System.Runtime.InteropServices.In()] DalralioPluginType PluginType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string bstrCLSID) ;
    }
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("5714220A-3015-11D5-B40D-00104B091E6B")]
    public partial class ProjectClass : IProject, Project {
        
        /// <summary>
        /// Shared path lookup; the untyped IDomBase result needs a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870924)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Path) ;
        
        /// <summary>
        /// Shared path getter with an optional Parent that defaults to null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870925)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Path([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] IDomBase Parent = null) ;
        
        /// <summary>
        /// Shared formatting member; omitting the argument uses its declared default.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870926)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Format([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Format = "") ;
        
        /// <summary>
        /// Shared predicate test with default bool marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870922)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Expression) ;
        
        /// <summary>
        /// Shared service lookup; the IUnknown result must be cast by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870939)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_Service([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Service) ;
        
        /// <summary>
        /// UserData getter; its DispId must match set_UserData's so the two form one COM property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870941)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_UserData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Key) ;
        
        /// <summary>
        /// UserData setter; the value is converted to a VARIANT on the way in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870941)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_UserData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Key, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.In()] object pVal) ;
        
        /// <summary>
        /// Returns nothing, so any failure reported by the COM side arrives only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870923)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete() ;
        
        /// <summary>
        /// Name-based lookup returning the base IDomBase type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870938)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Name) ;
        
        /// <summary>
        /// Only ProjectClass declares this member. The password travels as a BSTR and nothing is
        /// returned, so any failure the COM side reports reaches the caller only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(536870945)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Unlock([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Password) ;
    }
}
