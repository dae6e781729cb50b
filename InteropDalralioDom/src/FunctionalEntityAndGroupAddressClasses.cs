/*
 * Declares COM wrapper classes for two collection types and three element types, each bound to a
 * coclass ID by its Guid attribute, so that creating one with new asks COM to create that coclass.
 * None of them has a managed body: every member is extern with InternalCall, so the runtime
 * forwards each call through the matching interface to the underlying COM object, marshalling
 * strings as BSTRs and object values as VARIANTs. All five classes share a common member set for
 * path lookup, formatting, predicates, services and per-key user data. The element classes add
 * Delete and a related-object lookup, and the collections add enumeration, indexing and an Add
 * method.
 */
namespace InteropDalralioDom {
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;


    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated for this type, so callers
    /// reach these members through the implemented interfaces rather than through the class itself.
    /// </summary>
    [ComImport][ClassInterface(ClassInterfaceType.None)][Guid("5714224C-3015-11D5-B40D-00104B091E6B")]
    public class FunctionalEntitiesClass : IFunctionalEntities, FunctionalEntities {

        /// <summary>
        /// Path goes out as a BSTR and the result comes back as an interface pointer wrapped as
        /// IDomBase; a null interface pointer arrives as null.
        /// </summary>
        [DispId(0x2000000C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);


        /// <summary>
        /// SpecialName and the get_ prefix make this the getter of an indexed Path property; Parent
        /// is optional with a null default, which crosses to COM as a null interface pointer.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In][Optional][DefaultParameterValue(null)][MarshalAs(UnmanagedType.Interface)] IDomBase Parent);


        /// <summary>
        /// When the caller omits the argument, the declared default is sent as a BSTR. The BSTR
        /// that comes back is converted into a managed string.
        /// </summary>
        [DispId(0x2000000E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string Format);


        /// <summary>
        /// The bool return has no MarshalAs, so it uses the runtime's default COM marshalling for
        /// Boolean, and a failure HRESULT is raised as an exception rather than returned as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000A)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);


        /// <summary>
        /// The result is marshalled as a bare IUnknown into object, so callers must cast it to the
        /// interface they expect, which performs a QueryInterface that can fail with
        /// InvalidCastException.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);


        /// <summary>
        /// This getter shares DispId 0x2000001D with set_UserData below, which makes the two the
        /// get and put halves of one string-keyed UserData property; UnmanagedType.Struct on object
        /// means the value travels as a VARIANT.
        /// </summary>
        [DispId(0x2000001D)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);


        /// <summary>
        /// pVal is converted from a managed object to a VARIANT, so only values that have a VARIANT
        /// representation can be stored under Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001D)]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);
        
        /// <summary>
        /// DispId -4 is the standard new-enum identifier. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so the collection can be used with foreach, and
        /// FRestricted keeps the member out of scripting views.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// This is the hidden, loosely typed indexer: Index goes as a VARIANT, and the item comes
        /// back through the IDomBaseObject interface rather than as FunctionalEntity.
        /// </summary>
        [DispId(0x20070004)]
        [SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        
        /// <summary>
        /// This is the hidden counterpart of Add. Its optional Param is a VARIANT and its result is
        /// typed as IDomBaseObject, so callers needing entity members must cast it.
        /// </summary>
        [DispId(0x20070005)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Param);
        
        /// <summary>
        /// DispId 0 is the default member, so late-bound callers can index the collection directly;
        /// the item is returned through the FunctionalEntity interface.
        /// </summary>
        [DispId(0), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FunctionalEntity get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        
        /// <summary>
        /// Number is sent as a BSTR, and the result comes back through the FunctionalEntity
        /// interface, the same type that get_Item returns.
        /// </summary>
        [DispId(0x20000010), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FunctionalEntity Add([In][MarshalAs(UnmanagedType.BStr)] string Number);
    }

    /// <summary>
    /// This element counterpart of FunctionalEntitiesClass has no enumeration or indexing members;
    /// beyond the shared members it adds Delete and get_RelatedObject.
    /// </summary>
    [ComImport][Guid("57142219-3015-11D5-B40D-00104B091E6B")][ClassInterface(ClassInterfaceType.None)]
    public class FunctionalEntityClass : IFunctionalEntity, FunctionalEntity {

        [DispId(0x2000000C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);


        [SpecialName, DispId(0x2000000D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In][Optional][DefaultParameterValue(null)][MarshalAs(UnmanagedType.Interface)] IDomBase Parent);


        [DispId(0x2000000E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([Optional, DefaultParameterValue(""), In][MarshalAs(UnmanagedType.BStr)] string Format);


        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000A)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);


        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);


        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);


        [DispId(0x2000001D)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);


        /// <summary>
        /// Delete takes no arguments and returns nothing, so its only failure signal is an
        /// exception raised from a failure HRESULT.
        /// </summary>
        [DispId(0x2000000B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();


        /// <summary>
        /// This getter of an indexed RelatedObject property takes a name as a BSTR and wraps the
        /// returned pointer as IDomBase.
        /// </summary>
        [SpecialName, DispId(0x2000001A), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
    }

    [Guid("57142214-3015-11D5-B40D-00104B091E6B")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class GroupAddressClass : IGroupAddress, GroupAddress {
        /// <summary>
        /// The shared members keep the same DispIds in every class here, so a late-bound call by ID
        /// reaches the same member on each of these objects.
        /// </summary>
        [DispId(0x2000000C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);


        [SpecialName, DispId(0x2000000D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In][DefaultParameterValue(null)][MarshalAs(UnmanagedType.Interface)][Optional] IDomBase Parent);


        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([Optional, MarshalAs(UnmanagedType.BStr), In, DefaultParameterValue("")] string Format);


        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000A)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);


        [SpecialName, DispId(0x2000001B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);


        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);


        [DispId(0x2000001D)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);


        /// <summary>
        /// As in FunctionalEntityClass, this delete call carries no arguments and reports failure
        /// only by throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000B)]
        public virtual extern void Delete();


        [SpecialName, DispId(0x2000001A), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
    }


    /// <summary>
    /// This element class has the same member set and DispIds as FunctionalEntityClass and
    /// GroupAddressClass, and it is the item type that GroupAddressTemplatesClass hands out.
    /// </summary>
    [Guid("57142221-3015-11D5-B40D-00104B091E6B"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class GroupAddressTemplateClass : IGroupAddressTemplate, GroupAddressTemplate {

        [DispId(0x2000000C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);


        [DispId(0x2000000D)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([DefaultParameterValue(null), Optional, In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent);


        [DispId(0x2000000E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Format);


        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000A)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);


        [DispId(0x2000001B), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);


        /// <summary>
        /// The Key parameter lists its attributes in a different order here, but the marshalling is
        /// unchanged: the key is still a BSTR and the value a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001D)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);


        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000001D)]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);


        [DispId(0x2000000B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();


        [DispId(0x2000001A)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// This collection mirrors FunctionalEntitiesClass but is typed for GroupAddressTemplate items,
    /// and its Add method takes no arguments.
    /// </summary>
    [Guid("57142255-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class GroupAddressTemplatesClass : IGroupAddressTemplates, GroupAddressTemplates {

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);


        [SpecialName, DispId(0x2000000D), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In][Optional, MarshalAs(UnmanagedType.Interface), DefaultParameterValue(null)] IDomBase Parent);


        [DispId(0x2000000E)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string Format([In][Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Format);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000A)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);


        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001B)]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);


        [DispId(0x2000001D)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);


        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001D)]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
        

        /// <summary>
        /// The same custom marshaler as in FunctionalEntitiesClass turns the COM enumerator into an
        /// IEnumerator; each element comes out as whatever object the runtime wraps from a VARIANT.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        

        [DispId(0x20070004)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        

        [DispId(0x20070005)]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Param);
        
        /// <summary>
        /// As the default member with DispId 0, this indexer takes a VARIANT index and returns the
        /// item through the GroupAddressTemplate interface.
        /// </summary>
        [SpecialName, DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GroupAddressTemplate get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);


        /// <summary>
        /// Unlike FunctionalEntitiesClass.Add, this method sends no arguments, and its result is
        /// returned through the GroupAddressTemplate interface.
        /// </summary>
        [DispId(0x20000010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GroupAddressTemplate Add();
    }
}
