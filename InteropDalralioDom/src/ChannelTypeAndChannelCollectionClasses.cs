/*
 * Declares four runtime-callable wrapper classes through which managed code creates and calls COM
 * collection objects for channel-type restriction parameters, channel-type restrictions, channel
 * types and channels. No member has a managed body: each is an extern InternalCall that the
 * runtime forwards to the COM object created from the class's Guid. Strings cross as BSTRs and
 * untyped values as VARIANTs. All four classes share the same members for path lookup, formatting,
 * predicates, services, user data, enumeration and hidden untyped item access. They differ only in
 * the element type returned by get_Item and Add and in the arguments Add takes.
 */
namespace InteropDalralioDom {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// ComImport with this Guid makes new ChannelTypeRestrictionParametersClass() create the COM
    /// object with that class ID. ClassInterface 0 is ClassInterfaceType.None, so no class
    /// interface is generated and callers reach the object through the two interfaces listed. Its
    /// elements are ChannelTypeRestrictionParameter objects.
    /// </summary>
    [ComImport()]
    [Guid("966E8446-618A-4FA5-927A-D263847873D4")]
    [ClassInterface(((short)(0)))]
    public class ChannelTypeRestrictionParametersClass : IChannelTypeRestrictionParameters, ChannelTypeRestrictionParameters {
        /// <summary>
        /// Looks up another object by a string path; the path goes out as a BSTR and the result
        /// comes back as an interface pointer typed IDomBase, and how the path is resolved is up to
        /// the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// SpecialName marks this as the read accessor of the Path property; Parent defaults to
        /// null, so a call without it passes a null interface pointer and the COM side decides what
        /// a null parent means.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        /// <summary>
        /// When Format is omitted the default argument is still marshalled and sent as a BSTR; the
        /// returned BSTR is turned into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        /// <summary>
        /// With no MarshalAs, the bool return follows the COM interop default for methods on COM
        /// interfaces, a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        public virtual extern bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        /// <summary>
        /// The service comes back as a raw IUnknown typed object, so the caller must cast it to the
        /// interface it expects; a cast the object does not support throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        /// <summary>
        /// get_UserData and set_UserData share one DispId, making them the read and write halves of
        /// a single UserData property indexed by a string key; values travel as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        /// <summary>
        /// pVal is converted to a VARIANT before the call and, being an [In] parameter, nothing is
        /// copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        public virtual extern void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, which lets foreach run over the collection; the custom
        /// marshaler wraps the IEnumVARIANT the object returns as a managed IEnumerator.
        /// TypeLibFunc 1 is the FRestricted flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// TypeLibFunc 64 is FHidden; this untyped indexer returns the base IDomBaseObject, while
        /// get_Item at DispId 0 gives a typed indexer, so calling code here would normally use
        /// get_Item and cast nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(537329668)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Hidden untyped add whose single Param is marked Optional, so C# lets callers omit it and
        /// Type.Missing is passed in its place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(537329669)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, making this the default member that late-bound callers reach
        /// when they index the object without naming a member; it returns
        /// ChannelTypeRestrictionParameter rather than IDomBaseObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChannelTypeRestrictionParameter get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// The full channel parameter comes first and the restricted one second; both have the same
        /// type, so swapping them still compiles and the caller alone keeps the order right.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChannelTypeRestrictionParameter Add([In] [MarshalAs(UnmanagedType.Interface)] ChannelParameter FullChannelParameter, [In] [MarshalAs(UnmanagedType.Interface)] ChannelParameter RestrictedChannelParameter);
    }

    /// <summary>
    /// Wrapper for the COM class whose elements are ChannelTypeRestriction objects; it is set up
    /// like the parameters collection above but with its own class ID, so constructing it creates a
    /// different COM object.
    /// </summary>
    [ComImport()]
    [ClassInterface(((short)(0)))]
    [Guid("735964EA-F6A5-46BB-942C-29BC82B9A9B5")]
    public class ChannelTypeRestrictionsClass : IChannelTypeRestrictions, ChannelTypeRestrictions {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        public virtual extern bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        public virtual extern void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Same DISPID_NEWENUM enumeration as the other collections; each item comes back through
        /// IEnumerator.Current as object and has to be cast to ChannelTypeRestriction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Hidden untyped indexer sharing DispId 537329668 with the other three classes, so
        /// late-bound code can read items without knowing the element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc(((short)(64)))]
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(537329669)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// Typed default indexer; Index is sent as a VARIANT, so a number or a string both compile,
        /// and which values are accepted is the COM object's own rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChannelTypeRestriction get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Takes only the full channel type, unlike the parameters collection's Add, which takes
        /// two ChannelParameter values; the result is typed ChannelTypeRestriction, not the base
        /// type _Add returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChannelTypeRestriction Add([In] [MarshalAs(UnmanagedType.Interface)] ChannelType FullChannelType);
    }

    /// <summary>
    /// Wrapper for the COM collection of ChannelType objects; its Add takes a name string and
    /// returns a ChannelType, the type that ChannelsClass.Add and ChannelTypeRestrictionsClass.Add
    /// accept as input.
    /// </summary>
    [ComImport()]
    [ClassInterface(((short)(0)))]
    [Guid("E9C4BCCB-69EA-42BE-855E-6801E0B40320")]
    public class ChannelTypesClass : IChannelTypes, ChannelTypes {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        public virtual extern bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        public virtual extern void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Untyped counterpart of get_Item; the typed get_Item below returns ChannelType directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc(((short)(64)))]
        [DispId(537329668)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(537329669)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// Default member at DispId 0, typed ChannelType; a failing HRESULT from the object, for
        /// example for an index it rejects, is thrown as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChannelType get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Name crosses as a BSTR; what happens with a name already in the collection is decided by
        /// the COM object, and a failing HRESULT surfaces as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChannelType Add([In] [MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// Wrapper for the COM collection of Channel objects; like the other three it exposes the
    /// shared path, format, predicate, service, user-data and enumeration members and adds a typed
    /// indexer and Add.
    /// </summary>
    [ComImport()]
    [Guid("80756709-27F3-4A22-BC36-04ECFBAE9F31")]
    [ClassInterface(((short)(0)))]
    public class ChannelsClass : IChannels, Channels {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        public virtual extern bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        public virtual extern void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// foreach over a ChannelsClass yields each item as object through the wrapped enumerator,
        /// so each one must be cast to Channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(537329668)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Same hidden untyped add as in the other collections; typed code should call Add, which
        /// states the ChannelType it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(537329669)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// Same default-member role as in the other collections, typed here as Channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Channel get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Type is a ChannelType such as one returned by ChannelTypesClass.Add or get_Item; passing
        /// null sends a null interface pointer and the COM object decides the outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Channel Add([In] [MarshalAs(UnmanagedType.Interface)] ChannelType Type);
    }
}
