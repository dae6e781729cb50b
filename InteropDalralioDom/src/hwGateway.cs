/*
 * Declares managed bindings for five COM classes of one object model: three collections (parameter
 * mappings, parameter types, polling groups) and two single items (a parameter type and a polling
 * group). Every method is extern and has no body, so each call goes to the COM object named by the
 * class's Guid, with strings sent as BSTR, object arguments as VARIANT and interface results
 * wrapped as runtime callable wrappers. All five share GetObject, get_Path, Format, Predicate,
 * get_Service and a UserData property. The collections add enumeration, indexing and Add, and the
 * items add Delete and get_RelatedObject. None of the classes has fields, so all state lives in
 * the COM objects they stand for.
 */
namespace InteropDalralioDom {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Collection of ParameterMapping objects. Because of ComImport and the Guid, constructing this
    /// class asks COM to create the object registered under that CLSID. ClassInterfaceType.None
    /// exposes no class interface, so the object is reached only through the two interfaces listed.
    /// The typed members get_Item and Add work with ParameterMapping, while the hidden get__Item
    /// and _Add do similar jobs with the base type IDomBaseObject.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComImport()]
    [Guid("F3D50F6C-E475-4D96-B015-175A1B9C3CA6")]
    public class ParameterMappingsClass : IParameterMappings, ParameterMappings {
        
        /// <summary>
        /// The path is sent as a BSTR and resolved by the COM object. The result comes back as an
        /// IDomBase wrapper, so a caller needing a more specific interface must cast it. A failed
        /// cast throws InvalidCastException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870924)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Parent defaults to null, which is passed as a null interface pointer, so callers may
        /// omit it. The BSTR result is converted to a .NET string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870925)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Path([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Parent = null);
        
        /// <summary>
        /// Format defaults to an empty string so it can be left out. The argument goes out as a
        /// BSTR and the formatted result comes back as one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870926)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Format([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Format = "");
        
        /// <summary>
        /// The bool result has no MarshalAs, so COM interop's default applies and it is marshaled
        /// as a VARIANT_BOOL. The expression string is evaluated by the COM object, not here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870922)]
        public virtual extern bool Predicate([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Expression);
        
        /// <summary>
        /// The result is marshaled as a bare IUnknown and typed as object. The caller must cast it
        /// to the interface it expects. If the object does not support that interface, the cast's
        /// QueryInterface fails and throws.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870939)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Service);
        
        /// <summary>
        /// get_UserData and set_UserData carry the same DispId, so together they form one
        /// string-keyed property with a getter and a setter. Values travel as VARIANTs in both
        /// directions, so anything expressible as a VARIANT can be stored and read back under a
        /// key.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_UserData([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);
        
        /// <summary>
        /// pVal is marshaled as a VARIANT, so a .NET null arrives as an empty VARIANT. Because
        /// there is no PreserveSig, a failing HRESULT from the COM side surfaces as an exception
        /// rather than a return code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        public virtual extern void set_UserData([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT
        /// the object returns as an IEnumerator, which lets foreach walk the collection.
        /// FRestricted hides this member from macro and script callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Indexed lookup by a VARIANT index that returns the base interface IDomBaseObject instead
        /// of ParameterMapping. FHidden keeps it out of object browsers, so typed callers normally
        /// use get_Item.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(537329668)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Optional allows Param to be omitted, in which case a missing-argument VARIANT is sent.
        /// The created object is returned as IDomBaseObject.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(537329669)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound code that indexes the collection
        /// directly lands here. Index is a VARIANT and may hold, for example, a number or a string.
        /// How it is matched is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ParameterMapping get_Item([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Takes a ChannelParameter and a UIParameter, both as interface pointers, and returns the
        /// ParameterMapping created from them. Either argument may be a wrapper obtained from
        /// elsewhere in the same object model.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870928)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ParameterMapping Add([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ChannelParameter ChannelParameter, [In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] UIParameter Parameter);
    }
    
    /// <summary>
    /// A single parameter type. Instead of the collection members, it has Delete and
    /// get_RelatedObject. Like the other classes, it is created through COM by its Guid and exposes
    /// no class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComImport()]
    [Guid("57142231-3015-11D5-B40D-00104B091E6B")]
    public class ParameterTypeClass : IParameterType, ParameterType {
        
        /// <summary>
        /// Same navigation call as on the collections, here starting from a single item. The path
        /// string is resolved by the COM object and the match is returned as IDomBase.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870924)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Parent is optional and passed as an interface pointer, or as null when omitted. The path
        /// is computed on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870925)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Path([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Parent = null);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870926)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Format([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Format = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(536870922)]
        public virtual extern bool Predicate([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Expression);
        
        /// <summary>
        /// The service name is sent as a BSTR and the result is an untyped IUnknown. The caller
        /// casts it to the needed interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870939)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Service);
        
        /// <summary>
        /// Reads a value stored under Key. It shares its DispId with set_UserData below, so both
        /// address one keyed property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_UserData([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        public virtual extern void set_UserData([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Takes no arguments and returns nothing. Any error HRESULT is thrown as an exception.
        /// Wrappers the caller still holds keep their references, but what they refer to after
        /// deletion is up to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870923)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Looks up another object by name and returns it as IDomBase, so the caller casts it to
        /// the specific interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870938)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }
    
    /// <summary>
    /// Collection of ParameterType objects with the same enumeration and indexing members as
    /// ParameterMappingsClass. Its Add differs: it takes only a name string.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComImport()]
    [Guid("57142268-3015-11D5-B40D-00104B091E6B")]
    public class ParameterTypesClass : IParameterTypes, ParameterTypes {
        
        [System.Runtime.InteropServices.DispIdAttribute(536870924)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870925)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Path([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Parent = null);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870926)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Format([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Format = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(536870922)]
        public virtual extern bool Predicate([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Expression);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870939)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Service);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_UserData([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        public virtual extern void set_UserData([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// The enumerator again uses DISPID_NEWENUM and the same custom marshaler, so foreach over
        /// this collection yields ParameterType items as plain objects to be cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Hidden untyped counterpart of get_Item that returns IDomBaseObject for the given VARIANT
        /// index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(537329668)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(537329669)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// Default member, reached by late-bound indexing. It returns the element as ParameterType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ParameterType get_Item([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Name is sent as a BSTR and the new ParameterType is returned. Whether duplicate or empty
        /// names are accepted is up to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870928)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ParameterType Add([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }
    
    /// <summary>
    /// A single polling group with the same member set as ParameterTypeClass, including Delete and
    /// get_RelatedObject. It has its own Guid and interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComImport()]
    [Guid("57142211-3015-11D5-B40D-00104B091E6B")]
    public class PollingGroupClass : IPollingGroup, PollingGroup {
        
        [System.Runtime.InteropServices.DispIdAttribute(536870924)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870925)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Path([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Parent = null);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870926)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Format([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Format = "");
        
        /// <summary>
        /// Evaluates an expression string against this polling group on the COM side and returns
        /// the answer as a VARIANT_BOOL, seen in .NET as bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870922)]
        public virtual extern bool Predicate([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Expression);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870939)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Service);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_UserData([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        public virtual extern void set_UserData([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Deletes this polling group through the COM object. A failure is reported by an
        /// exception, not by a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870923)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Fetches a related object by name. The IDomBase result needs a cast to be used as a
        /// specific type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870938)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }
    
    /// <summary>
    /// Collection of PollingGroup objects. It has the same enumeration and indexing members as the
    /// other two collections, and an Add that takes no arguments.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [ComImport()]
    [Guid("57142240-3015-11D5-B40D-00104B091E6B")]
    public class PollingGroupsClass : IPollingGroups, PollingGroups {
        
        [System.Runtime.InteropServices.DispIdAttribute(536870924)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870925)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Path([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Parent = null);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870926)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Format([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Format = "");
        
        [System.Runtime.InteropServices.DispIdAttribute(536870922)]
        public virtual extern bool Predicate([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Expression);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870939)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Service);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_UserData([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        public virtual extern void set_UserData([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// DISPID_NEWENUM enumerator. The marshaler converts IEnumVARIANT so the collection works
        /// with foreach.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(537329668)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Optional Param may be omitted and is sent as a VARIANT. It returns IDomBaseObject,
        /// unlike the typed Add below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(537329669)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// Default member with DispId 0. The VARIANT index is passed through and the element is
        /// returned as PollingGroup.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PollingGroup get_Item([In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Creates a polling group with no arguments, so any settings must be made on the returned
        /// PollingGroup afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870928)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PollingGroup Add();
    }
}
