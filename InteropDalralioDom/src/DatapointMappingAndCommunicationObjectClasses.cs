/*
 * Declares four COM-imported classes whose methods have no managed bodies. Each call is forwarded
 * to the registered COM object identified by the class's Guid, through the interfaces the class
 * lists. Two classes wrap single objects and two wrap collections of them; a collection's Add and
 * Item members return the single-object interface, so callers reach a mapping or communication
 * object through its collection. All four share the GetObject, path, service, user-data, Format
 * and Predicate members under the same dispatch ids, so late-bound callers address them alike.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport makes a new DatapointMappingClass() create the COM object with this Guid.
    /// ClassInterfaceType.None means no class interface is generated, so callers work through
    /// IDatapointMapping or DatapointMapping.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("92F72F7F-502A-416A-88AE-81ECB848B9BE")]
    [ComImport]
    public class DatapointMappingClass : IDatapointMapping, DatapointMapping
    {
        [DispId(0x2000000C)]
        public extern virtual IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000B)]
        public extern virtual void Delete();
        [DispId(0x2000000D)]
        public extern virtual string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000001A)]
        public extern virtual IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The result is a raw IUnknown surfaced as object; casting it to a specific interface
        /// makes the runtime query the COM object for that interface.
        /// </summary>
        [DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public extern virtual object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// The setter and getter share one dispatch id because they are the put and get halves of
        /// one COM property indexed by Key; pVal crosses as a VARIANT.
        /// </summary>
        [DispId(0x2000001D)]
        public extern virtual void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x2000001D)]
        public extern virtual object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// The default argument only lets managed callers omit Format; the string is still sent as
        /// a BSTR.
        /// </summary>
        [DispId(0x2000000E)]
        public extern virtual string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        /// <summary>
        /// Expression goes to the COM object as a BSTR, which evaluates it and returns the bool.
        /// </summary>
        [DispId(0x2000000A)]
        public extern virtual bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
    }

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C69C2DE1-66EF-4BFF-AC6B-1C8F502F3C52")]
    [ComImport]
    public class DatapointMappingsClass : IDatapointMappings, DatapointMappings
    {
        /// <summary>
        /// TypeLibFunc(0x40) is TypeLibFuncFlags.FHidden, which hides get__Item and _Add from type
        /// browsers. Index is marshaled as a VARIANT, and the COM side decides how to read it.
        /// </summary>
        [DispId(0x20070004)]
        [TypeLibFunc(0x40)]
        public extern virtual IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Takes a channel datapoint and a communication object as interface pointers and returns
        /// the new DatapointMapping.
        /// </summary>
        [DispId(0x20000010)]
        public extern virtual DatapointMapping Add([In, MarshalAs(UnmanagedType.Interface)] ChannelDatapoint ChannelDatapoint, [In, MarshalAs(UnmanagedType.Interface)] CommunicationObject CommunicationObject);
        [TypeLibFunc(0x40)]
        [DispId(0x20070005)]
        public extern virtual IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
        /// <summary>
        /// DispId 0 makes get_Item the default member, so late-bound indexing such as mappings(i)
        /// reaches it and gets the typed DatapointMapping rather than the hidden IDomBaseObject
        /// form.
        /// </summary>
        [DispId(0)]
        public extern virtual DatapointMapping get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM and TypeLibFunc(1) is FRestricted. The custom
        /// marshaler wraps the returned IEnumVARIANT as an IEnumerator, which lets foreach walk the
        /// collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
        [DispId(0x2000000C)]
        public extern virtual IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000D)]
        public extern virtual string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public extern virtual object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [DispId(0x2000001D)]
        public extern virtual void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x2000001D)]
        public extern virtual object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000000E)]
        public extern virtual string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000A)]
        public extern virtual bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
    }

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("57142230-3015-11D5-B40D-00104B091E6B")]
    [ComImport]
    public partial class CommunicationObjectClass : ICommunicationObject, CommunicationObject
    {
        [DispId(0x2000000C)]
        public extern virtual IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000B)]
        public extern virtual void Delete();
        [DispId(0x2000000D)]
        public extern virtual string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000001A)]
        public extern virtual IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public extern virtual object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [DispId(0x2000001D)]
        public extern virtual void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x2000001D)]
        public extern virtual object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000000E)]
        public extern virtual string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000A)]
        public extern virtual bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
    }

    /// <summary>
    /// Same pattern as DatapointMappingsClass, with CommunicationObject as the element type and a
    /// different Guid.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("57142267-3015-11D5-B40D-00104B091E6B")]
    [ComImport]
    public class CommunicationObjectsClass : ICommunicationObjects, CommunicationObjects
    {
        [TypeLibFunc(0x40)]
        [DispId(0x20070004)]
        public extern virtual IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Unlike DatapointMappingsClass.Add, this takes no arguments; the COM object creates the
        /// new CommunicationObject and returns it.
        /// </summary>
        [DispId(0x20000010)]
        public extern virtual CommunicationObject Add();
        [TypeLibFunc(0x40)]
        [DispId(0x20070005)]
        public extern virtual IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
        /// <summary>
        /// Default member at DispId 0, returning the typed CommunicationObject for the given
        /// VARIANT index.
        /// </summary>
        [DispId(0)]
        public extern virtual CommunicationObject get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Standard new-enum member; the marshaler adapts the COM enumerator so foreach works on
        /// this collection.
        /// </summary>
        [TypeLibFunc(1)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
        [DispId(0x2000000C)]
        public extern virtual IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x2000000D)]
        public extern virtual string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        [DispId(0x2000001B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public extern virtual object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// Put half of the keyed user-data property; get_UserData below shares its dispatch id.
        /// </summary>
        [DispId(0x2000001D)]
        public extern virtual void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [DispId(0x2000001D)]
        public extern virtual object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(0x2000000E)]
        public extern virtual string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(0x2000000A)]
        public extern virtual bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
    }
}
