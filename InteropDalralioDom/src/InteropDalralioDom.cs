/*
 * Declares COM-imported classes whose methods have no managed bodies, so each call is forwarded by
 * the runtime to a COM object created from the class GUID and routed by dispatch ID. Three classes
 * are collections whose typed items are channels, channel request parameters and application
 * programs. Each exposes an enumerator, a default item getter, hidden base-typed item and add
 * methods, and a typed Add. The fourth class is a single application program with delete,
 * related-object and attribute access. All four share base members for paths, formatting,
 * predicates, services and keyed user data, passing strings as BSTRs and object values as
 * VARIANTs.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach these
    /// members only through the two implemented interfaces. The Guid is the CLSID the runtime uses
    /// when the object is created with new.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("9BD20776-E9C8-4D27-A6D1-7A86AC906A33")]
    public class ApplicationProgramChannelsClass : IApplicationProgramChannels, ApplicationProgramChannels
    {
        /// <summary>
        /// Takes a path as a BSTR and returns the object found there through its IDomBase
        /// interface, wrapped by the runtime for managed use.
        /// </summary>
        [DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// SpecialName marks this as the getter of a Path property; when a C# caller omits Parent,
        /// the compiler inserts the null default at the call site.
        /// </summary>
        [SpecialName, DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The result is marshalled as a raw IUnknown typed as object, so callers must cast it to
        /// the interface they need, which makes the wrapper query the COM object for that
        /// interface.
        /// </summary>
        [DispId(0x2000001b), SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// Getter and setter share one DispId, so UserData is a single property indexed by a BSTR
        /// key, and values travel as VARIANTs, so only types a VARIANT can carry fit.
        /// </summary>
        [DispId(0x2000001d), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// Writes pVal under Key, the same key that get_UserData reads back.
        /// </summary>
        [DispId(0x2000001d), SpecialName]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DispId -4 is the standard enumerator slot, and the custom marshaler wraps the COM
        /// enumerator as a managed IEnumerator so foreach works over the collection; FRestricted
        /// marks it restricted in the type library.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Hidden variant of the indexer that returns the common base interface IDomBaseObject
        /// instead of the typed channel; Index is a VARIANT, so it can carry whatever key type the
        /// COM object accepts.
        /// </summary>
        [SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x20070004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Hidden untyped add; Param is marked Optional, so C# callers may leave it out.
        /// </summary>
        [DispId(0x20070005), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, MarshalAs(UnmanagedType.Struct), Optional] object Param);
        /// <summary>
        /// DispId 0 makes this the default member, so a late-bound call on the collection with only
        /// an index reaches it; it returns the typed ApplicationProgramChannel.
        /// </summary>
        [SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationProgramChannel get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Typed add that takes the channel type as an interface and returns the new
        /// ApplicationProgramChannel.
        /// </summary>
        [DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationProgramChannel Add([In, MarshalAs(UnmanagedType.Interface)] ChannelType ChannelType);
    }

    [ClassInterface(ClassInterfaceType.None), Guid("5714222F-3015-11D5-B40D-00104B091E6B"), ComImport]
    public partial class ApplicationProgramClass : IApplicationProgram, ApplicationProgram
    {
        /// <summary>
        /// The base members use the same dispatch IDs as in the collection classes, so a late-bound
        /// caller can reach them by one ID whatever the object's type.
        /// </summary>
        [DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000d), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [DispId(0x2000001b), SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [DispId(0x2000001d), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001d), SpecialName]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Takes no arguments and returns nothing, so a failure reported by the COM object surfaces
        /// only as an exception raised from its HRESULT.
        /// </summary>
        [DispId(0x2000000b)]
        public virtual extern void Delete();
        /// <summary>
        /// Looks up a related object by Name and returns it through its IDomBase interface.
        /// </summary>
        [DispId(0x2000001a), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Attribute getter and setter share one DispId, forming a single string-valued property
        /// indexed by Name, with both name and value passed as BSTRs.
        /// </summary>
        [SpecialName, DispId(0x2001000b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [SpecialName, DispId(0x2001000b)]
        public virtual extern void set_Attribute([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
    }

    /// <summary>
    /// Same collection shape as the channel collection, but its typed items are
    /// ApplicationProgramChannelReqParam.
    /// </summary>
    [Guid("3C37A31B-5A3E-44A6-BDC7-CF52C5CDD011"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class ApplicationProgramChannelReqParamsClass : IApplicationProgramChannelReqParams, ApplicationProgramChannelReqParams
    {
        [DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000d), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [SpecialName, DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [DispId(0x2000001d), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000001d), SpecialName]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Same standard enumerator slot and custom marshaler as the other collections, so this
        /// collection also supports foreach.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName, DispId(0x20070004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(0x20070005), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, MarshalAs(UnmanagedType.Struct), Optional] object Param);
        [SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationProgramChannelReqParam get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Adds an entry from a UIParameter interface and returns the new typed request parameter.
        /// </summary>
        [DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationProgramChannelReqParam Add([In, MarshalAs(UnmanagedType.Interface)] UIParameter Parameter);
    }

    /// <summary>
    /// Holds ApplicationProgram items and, beyond the common collection members, can create
    /// programs and copy existing ones.
    /// </summary>
    [Guid("57142266-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ApplicationProgramsClass : IApplicationPrograms, ApplicationPrograms
    {
        [DispId(0x2000000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [SpecialName, DispId(0x2000000d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000a)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [SpecialName, DispId(0x2000001b)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [SpecialName, DispId(0x2000001d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [SpecialName, DispId(0x2000001d)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName, DispId(0x20070004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x20070005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In, MarshalAs(UnmanagedType.Struct), Optional] object Param);
        /// <summary>
        /// Default-member indexer that returns the item through its ApplicationProgram interface.
        /// </summary>
        [SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationProgram get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DeviceType is an int while Version is a short, so a version above 32767 cannot be passed
        /// here even though AddCopy takes an int version.
        /// </summary>
        [DispId(0x20000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ApplicationProgram Add([In] int DeviceType, [In] short Version);
        /// <summary>
        /// Returns nothing directly; the copy comes back through the ref pVal argument, so callers
        /// must pass a variable and read it after the call returns.
        /// </summary>
        [DispId(0x60050003)]
        public virtual extern void AddCopy([In, MarshalAs(UnmanagedType.Interface)] ApplicationProgram Source, [In, MarshalAs(UnmanagedType.BStr)] string NewName, [In] int NewDeviceType, [In] int NewVersion, [MarshalAs(UnmanagedType.Interface)] ref ApplicationProgram pVal);
    }
}
