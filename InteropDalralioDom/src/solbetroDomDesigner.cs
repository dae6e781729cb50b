#pragma warning disable 1591

namespace InteropDalralioDom
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("571421AE-3015-11D5-B40D-00104B091E6B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public partial interface IMainGroup : IDomBaseObject {
    
        /// <summary>
        /// The runtime builds this interface's vtable from the members declared here, in
        /// declaration order, so reordering, inserting or removing a member sends calls to the
        /// wrong native slot. GetObject passes the path as a BSTR and returns whatever the native
        /// side finds as an IDomBase interface pointer.
        /// </summary>
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr)] [In()] string Path);
        /// <summary>
        /// SpecialName with the get_ prefix makes this the getter of a Path property that takes an
        /// argument; the default Parent of null is passed as a null interface pointer.
        /// </summary>
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface)] [In()] IDomBase Parent=null);
        /// <summary>
        /// Because the argument has a default, callers may omit it, but the default is still sent
        /// as a real BSTR value, not as a missing argument.
        /// </summary>
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr)] [In()] string Format="");
        /// <summary>
        /// With no MarshalAs on the return, COM interop marshals this bool as a VARIANT_BOOL, which
        /// the runtime turns into true or false.
        /// </summary>
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([MarshalAs(UnmanagedType.BStr)] [In()] string Expression);
        /// <summary>
        /// The result arrives as a plain IUnknown wrapped in object; casting it to a specific
        /// interface makes the runtime call QueryInterface, and a cast to an interface the object
        /// lacks throws InvalidCastException.
        /// </summary>
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr)] [In()] string Service);
        /// <summary>
        /// get_UserData and set_UserData share DispId 536870941, so they are the get and put halves
        /// of one string-keyed UserData property; UnmanagedType.Struct carries the value as a
        /// VARIANT, so any VARIANT-compatible managed value can be stored.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr)] [In()] string Key);
        /// <summary>
        /// Key comes before the value, the order COM uses for an indexed property setter.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_UserData([MarshalAs(UnmanagedType.BStr)] [In()] string Key, [MarshalAs(UnmanagedType.Struct)] [In()] object pVal);
        /// <summary>
        /// PreserveSig is not set, so a failure HRESULT from Delete surfaces as a managed exception
        /// instead of being ignored.
        /// </summary>
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// A null pointer from the native side comes back as null, so callers should check the
        /// result before using it.
        /// </summary>
        [DispId(536870938)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr)] [In()] string Name);
    }

    [ComImport()]
    [Guid("571421DF-3015-11D5-B40D-00104B091E6B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public partial interface IMainGroups : IDomBasePrimaryCollection {
    
        /// <summary>
        /// The first seven members repeat those of IMainGroup in the same order with the same
        /// DispIds, so calls by name resolve the same way on both; the collection members follow
        /// them.
        /// </summary>
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr)] [In()] string Path);
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface)] [In()] IDomBase Parent=null);
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr)] [In()] string Format="");
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([MarshalAs(UnmanagedType.BStr)] [In()] string Expression);
        /// <summary>
        /// As on IMainGroup, the caller casts the returned object to the interface it needs.
        /// </summary>
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr)] [In()] string Service);
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr)] [In()] string Key);
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_UserData([MarshalAs(UnmanagedType.BStr)] [In()] string Key, [MarshalAs(UnmanagedType.Struct)] [In()] object pVal);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM; the custom marshaler wraps the native IEnumVARIANT as a
        /// managed IEnumerator, which is what lets foreach walk the collection. FRestricted keeps
        /// it out of view of scripting clients.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomM" +
            "arshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// FHidden keeps get__Item out of type browsers; it returns elements typed as
        /// IDomBaseObject, while get_Item below returns the same kind of lookup typed as MainGroup.
        /// </summary>
        [DispId(537329668)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct)] [In()] object Index);
        /// <summary>
        /// Param is Optional with no default value; when a C# caller omits it, Type.Missing is
        /// passed and marshals as a missing VARIANT.
        /// </summary>
        [DispId(537329669)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([MarshalAs(UnmanagedType.Struct)] [In()] [Optional] object Param);
        /// <summary>
        /// DispId 0 is DISPID_VALUE, making get_Item the default member. Index travels as a VARIANT
        /// whose type follows the caller's argument, for example an int becomes VT_I4 and a string
        /// VT_BSTR.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        MainGroup get_Item([MarshalAs(UnmanagedType.Struct)] [In()] object Index);
        /// <summary>
        /// Address is optional and Name defaults to an empty string, so Add() with no arguments is
        /// a valid call; the new element comes back typed as MainGroup.
        /// </summary>
        [DispId(536870928)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MainGroup Add([MarshalAs(UnmanagedType.Struct)] [In()] [Optional] object Address, [MarshalAs(UnmanagedType.BStr)] [In()] string Name="");
    }

    [ComImport()]
    [Guid("571421B0-3015-11D5-B40D-00104B091E6B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public partial interface IManufacturer : IDomBaseObject {
    
        /// <summary>
        /// IManufacturer has the same members, order and DispIds as IMainGroup, yet .NET treats the
        /// two as unrelated types, so a reference of one cannot be cast to the other.
        /// </summary>
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr)] [In()] string Path);
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface)] [In()] IDomBase Parent=null);
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr)] [In()] string Format="");
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([MarshalAs(UnmanagedType.BStr)] [In()] string Expression);
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr)] [In()] string Service);
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr)] [In()] string Key);
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_UserData([MarshalAs(UnmanagedType.BStr)] [In()] string Key, [MarshalAs(UnmanagedType.Struct)] [In()] object pVal);
        /// <summary>
        /// Like IMainGroup.Delete, a failure HRESULT is thrown as an exception.
        /// </summary>
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(536870938)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr)] [In()] string Name);
    }

    [ComImport()]
    [Guid("571421E3-3015-11D5-B40D-00104B091E6B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public partial interface IManufacturers : IDomBasePrimaryCollection {
    
        /// <summary>
        /// Collection of manufacturers; its first seven members mirror IManufacturer and the
        /// enumerator and item members follow.
        /// </summary>
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr)] [In()] string Path);
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface)] [In()] IDomBase Parent=null);
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr)] [In()] string Format="");
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([MarshalAs(UnmanagedType.BStr)] [In()] string Expression);
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr)] [In()] string Service);
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr)] [In()] string Key);
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_UserData([MarshalAs(UnmanagedType.BStr)] [In()] string Key, [MarshalAs(UnmanagedType.Struct)] [In()] object pVal);
        /// <summary>
        /// Same DISPID_NEWENUM enumerator as IMainGroups, giving foreach support over
        /// manufacturers.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomM" +
            "arshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        [DispId(537329668)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct)] [In()] object Index);
        /// <summary>
        /// Hidden, untyped counterpart of Add below; when Param is omitted, a missing VARIANT is
        /// passed.
        /// </summary>
        [DispId(537329669)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([MarshalAs(UnmanagedType.Struct)] [In()] [Optional] object Param);
        /// <summary>
        /// Default member typed as Manufacturer; Index is passed as a VARIANT.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        Manufacturer get_Item([MarshalAs(UnmanagedType.Struct)] [In()] object Index);
        /// <summary>
        /// Unlike IMainGroups.Add, both arguments are required: ManufacturerID is passed as a
        /// 32-bit signed integer and ManufacturerName as a BSTR.
        /// </summary>
        [DispId(536870928)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Manufacturer Add([In()] int ManufacturerID, [MarshalAs(UnmanagedType.BStr)] [In()] string ManufacturerName);
    }

    /// <summary>
    /// IMask is not declared partial, so every member it has must appear in this one declaration.
    /// </summary>
    [ComImport()]
    [Guid("571421C1-3015-11D5-B40D-00104B091E6B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IMask : IDomBaseObject {
    
        /// <summary>
        /// IMask repeats the member list, order and DispIds of IMainGroup and IManufacturer, so the
        /// same rule about keeping vtable order applies here.
        /// </summary>
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr)] [In()] string Path);
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface)] [In()] IDomBase Parent=null);
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr)] [In()] string Format="");
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Predicate([MarshalAs(UnmanagedType.BStr)] [In()] string Expression);
        /// <summary>
        /// The returned IUnknown must be cast to the needed interface before use.
        /// </summary>
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr)] [In()] string Service);
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr)] [In()] string Key);
        /// <summary>
        /// Setter half of the indexed UserData property; its shared DispId pairs it with
        /// get_UserData.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        void set_UserData([MarshalAs(UnmanagedType.BStr)] [In()] string Key, [MarshalAs(UnmanagedType.Struct)] [In()] object pVal);
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// Returns the named related object as IDomBase, or null if the native side returns a null
        /// pointer.
        /// </summary>
        [DispId(536870938)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr)] [In()] string Name);
    }
}
