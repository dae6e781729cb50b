/*
 * Declares managed wrappers for COM classes in a document object model, so .NET code can create
 * and call them through the runtime's COM interop. Each class is ComImport, so `new` asks the
 * runtime to create the COM object registered under that class's Guid. Each extern InternalCall
 * method has no managed body; the runtime forwards the call to the matching member of the
 * implemented interface. All five classes share the same base members for path lookup, formatting,
 * predicates, services and keyed user data. The two collection classes add enumeration, indexing
 * and adding, while the three single-object classes add Delete and related-object lookup.
 */
namespace InteropDalralioDom
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// A collection wrapper whose typed members hand back ApplicationCategory items. With
    /// ClassInterfaceType.None no class interface is exposed, so callers reach these members
    /// through the listed interfaces, and late-bound callers reach them through the DispIds on each
    /// member.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("5B717529-DD26-438F-A9CF-6FF58403E9C4")]
    public class ApplicationCategoriesClass : IApplicationCategories, ApplicationCategories
    {
        /// <summary>
        /// The Path string crosses as a BSTR, and the returned interface pointer comes back wrapped
        /// in a runtime callable wrapper typed as IDomBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// SpecialName marks this as the getter of an indexed Path property. When Parent is left at
        /// its default, a null interface pointer is passed to the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        /// <summary>
        /// No MarshalAs is given on the result, so the default COM-interop marshaling for bool
        /// applies, which is a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The service comes back as a plain IUnknown typed as object. A caller has to cast it to
        /// the interface it expects, and that cast makes the runtime query the object for that
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// Shares DispId 0x2000001d with set_UserData, which pairs the two as the get and put
        /// halves of one keyed property. The value is returned as a VARIANT, so its managed type
        /// depends on what was stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// The value is marshaled as a VARIANT, so it must be a type the runtime can convert to
        /// one. It is stored under the same Key that get_UserData reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach works over the collection, and TypeLibFunc 1
        /// flags the member as restricted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// TypeLibFunc 0x40 marks this untyped indexer as hidden. Index travels as a VARIANT, so a
        /// number or a string can both be passed, and the item comes back only as IDomBaseObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(0x40), DispId(0x20070004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// The hidden untyped counterpart of Add. Because of Optional, a caller may omit Param, and
        /// the runtime then passes a missing-argument VARIANT instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20070005), TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
        /// <summary>
        /// DispId 0 makes this the default member, so a late-bound expression that indexes the
        /// collection directly lands here. It returns the typed ApplicationCategory rather than
        /// IDomBaseObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationCategory get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// The typed add, keyed by a Name string sent as a BSTR, which returns the new entry as an
        /// ApplicationCategory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationCategory Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
    /// <summary>
    /// The single-item wrapper matching the items returned by ApplicationCategoriesClass. It has no
    /// enumeration or indexer and adds Delete and get_RelatedObject to the shared base members.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("2EC83036-2A8E-4AC4-BE4B-759990222133")]
    public class ApplicationCategoryClass : IApplicationCategory, ApplicationCategory
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Takes no arguments and returns nothing. Any failure the COM side reports as an HRESULT
        /// surfaces as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000b)]
        public virtual extern void Delete();
        /// <summary>
        /// Another SpecialName indexed getter, keyed by Name, whose result is only as specific as
        /// IDomBase. Callers cast it to a narrower interface when they need more members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
    /// <summary>
    /// The single-item wrapper for the channel objects returned by
    /// ApplicationInstanceChannelsClass, carrying the same members as ApplicationCategoryClass.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("4FC86757-1601-494C-89DA-3B8657D325E8")]
    public class ApplicationInstanceChannelClass : IApplicationInstanceChannel, ApplicationInstanceChannel
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000b)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
    /// <summary>
    /// The collection wrapper whose default indexer and Add return ApplicationInstanceChannel. It
    /// has the same layout as ApplicationCategoriesClass except for the Add signature.
    /// </summary>
    [ComImport, Guid("514688B8-5183-4E1C-AEC3-899B917F2929"), ClassInterface(ClassInterfaceType.None)]
    public class ApplicationInstanceChannelsClass : IApplicationInstanceChannels, ApplicationInstanceChannels
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(0x40), DispId(0x20070004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x20070005), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
        /// <summary>
        /// Also DispId 0, so it is the default indexed member for late-bound callers. The VARIANT
        /// Index works the same way as in get__Item.
        /// </summary>
        [SpecialName, DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationInstanceChannel get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Unlike the category Add, this takes two interface pointers instead of a name: an
        /// ApplicationTemplateChannel and a Channel. Both are passed as COM interfaces, so each
        /// argument must be a COM-backed object.
        /// </summary>
        [DispId(0x20000010), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationInstanceChannel Add([In, MarshalAs(UnmanagedType.Interface)] ApplicationTemplateChannel TemplateChannel, [In, MarshalAs(UnmanagedType.Interface)] Channel Channel);
    }
    /// <summary>
    /// The single-object wrapper with the same base members plus Delete and get_RelatedObject. It
    /// has no collection members, so child objects are reached by path through GetObject or through
    /// get_RelatedObject.
    /// </summary>
    [ComImport, Guid("05D7C13A-0372-4237-AAF2-55FC8C01A471"), ClassInterface(ClassInterfaceType.None)]
    public class ApplicationInstanceClass : IApplicationInstance, ApplicationInstance
    {
        [DispId(0x2000000c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [DispId(0x2000001d), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x2000000b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [DispId(0x2000001a), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
