/*
 * Declares COM views of a document object model: three element interfaces, two collection
 * interfaces and the standard error-information interface. All five element and collection
 * interfaces begin with the same seven members under the same dispatch IDs, so a caller can
 * navigate by path, format, test an expression, read or write user data and look up a service the
 * same way on any of them. The collections then add enumeration, hidden untyped indexing and
 * adding, and a typed default indexer and typed Add. Member order in each interface fixes its
 * vtable layout, so members must not be reordered or inserted in the middle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace InteropDalralioDom 
{
    /// <summary>
    /// Dual and dispatchable: early-bound calls go through vtable slots and late-bound calls go
    /// through the DispId values, so both member order and each DispId must match the server. The
    /// inherited members are declared again here because an imported interface gets slots only for
    /// the members it declares itself, in declaration order.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("571421B1-3015-11D5-B40D-00104B091E6B")]
    public interface IFunctionalEntity : IDomBaseObject
    {
        /// <summary>
        /// Resolves an object from a path string and returns it as the base interface, so the
        /// caller must cast it to the concrete type it expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// SpecialName and the get_ prefix make this the getter of an indexed property at DispId
        /// 536870925. Parent is optional, and leaving it out passes a null interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDomBase Parent);
        /// <summary>
        /// Leaving the argument out makes the compiler pass the value given in
        /// DefaultParameterValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format(
            [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] 
            string Format);
        /// <summary>
        /// Sends an expression string to the server and returns its outcome as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        /// <summary>
        /// The service comes back as a raw IUnknown typed as object, so the caller must cast it to
        /// the interface it needs, and a cast to an unsupported interface throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// The getter and setter share DispId 536870941, which makes them one property keyed by a
        /// string. Values travel as VARIANTs, so any value that marshals to a VARIANT can be stored
        /// and read back as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        /// <summary>
        /// Setter half of UserData, which must keep the same DispId as the getter or late-bound
        /// reads and writes would reach different members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, 
            [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Takes no arguments and returns nothing, so a failure shows up only as an exception
        /// raised from the returned HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870923)]
        void Delete();
        /// <summary>
        /// Looks up a related object by name and, like GetObject, returns it through the base
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("571421AC-3015-11D5-B40D-00104B091E6B")]
    public partial interface IGroupAddress : IDomBaseObject
    {
        /// <summary>
        /// Same members, order and DispIds as IFunctionalEntity, which lets late-bound code treat
        /// both kinds of object alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDomBase Parent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format(
            [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] 
            string Format);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, 
            [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870923)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
    /// <summary>
    /// A third element interface with the same layout as IFunctionalEntity, differing only in its
    /// interface identifier.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("571421B9-3015-11D5-B40D-00104B091E6B")]
    public interface IGroupAddressTemplate : IDomBaseObject
    {
        /// <summary>
        /// Declared in the same position as in the other element interfaces so its slot matches
        /// theirs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDomBase Parent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format(
            [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] 
            string Format);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, 
            [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870923)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
    /// <summary>
    /// Collection interface with the seven shared members first, then the enumerator, the hidden
    /// indexer and hidden add, and last the typed Item and Add for FunctionalEntity elements.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("571421E4-3015-11D5-B40D-00104B091E6B")]
    public interface IFunctionalEntities : IDomBasePrimaryCollection
    {
        
        /// <summary>
        /// These shared members must stay ahead of GetEnumerator and the indexers, because their
        /// positions fix every later slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDomBase Parent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format(
            [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] 
            string Format);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, 
            [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// DispId -4 marks the standard new-enum member, and the custom marshaler wraps the
        /// returned IEnumVARIANT in an IEnumerator so foreach can walk the collection. FRestricted
        /// hides it from scripting clients.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, 
            MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Hidden indexer returning the base object interface. Index is any VARIANT, so the server
        /// decides which value types it accepts and what a bad index raises.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(537329668)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item(
            [In, MarshalAs(UnmanagedType.Struct)] 
            object Index);
        /// <summary>
        /// Hidden untyped add taking one optional VARIANT. When C# callers omit it, Type.Missing is
        /// sent as the missing-argument value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(537329669)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] 
            object Param);
        /// <summary>
        /// DispId 0 makes this the default member, reached when late-bound code indexes the
        /// collection directly, and it returns the element typed as FunctionalEntity rather than as
        /// the base interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FunctionalEntity get_Item(
            [In, MarshalAs(UnmanagedType.Struct)] 
            object Index);
        /// <summary>
        /// Typed add that takes a number string and returns the new element. The template
        /// collection's Add takes no argument at the same DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FunctionalEntity Add([In, MarshalAs(UnmanagedType.BStr)] string Number);
    }


    /// <summary>
    /// Same collection layout as IFunctionalEntities, with the typed members returning
    /// GroupAddressTemplate.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("571421ED-3015-11D5-B40D-00104B091E6B")]
    public interface IGroupAddressTemplates : IDomBasePrimaryCollection
    {
        /// <summary>
        /// The shared members come first here too, in the same order, so the slot positions match
        /// the other collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDomBase Parent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format(
            [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] 
            string Format);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, 
            [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Same enumeration hookup as IFunctionalEntities. foreach yields each element as object,
        /// so each one needs a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, 
            MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// This hidden indexer stays in place because removing it would shift the slots of get_Item
        /// and Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(537329668)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item(
            [In, MarshalAs(UnmanagedType.Struct)] 
            object Index);
        /// <summary>
        /// Hidden untyped add with an optional VARIANT argument, placed before the typed Add in
        /// slot order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(537329669)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] 
            object Param);
        /// <summary>
        /// Default member at DispId 0, returning a typed GroupAddressTemplate for a VARIANT index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GroupAddressTemplate get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Takes no arguments, unlike IFunctionalEntities.Add, yet uses the same DispId 536870928.
        /// Dispatch IDs belong to each interface, so the reuse does not collide.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        GroupAddressTemplate Add();
    }
    /// <summary>
    /// Derives from IUnknown only, so its vtable has no IDispatch slots and its five methods must
    /// stay in exactly this order.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("1CF2B120-547D-101B-8E65-08002B2BD119")]
    public interface IErrorInfo
    {
        /// <summary>
        /// Each method hands back its value through an out parameter. Under the default signature
        /// rules a failing HRESULT becomes an exception, so the caller never reads an unset out
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGUID(out Guid pGUID);
        /// <summary>
        /// Source, description and help file come back as BSTRs that the marshaler turns into
        /// managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSource([MarshalAs(UnmanagedType.BStr)] out string pBstrSource);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDescription([MarshalAs(UnmanagedType.BStr)] out string pBstrDescription);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetHelpFile([MarshalAs(UnmanagedType.BStr)] out string pBstrHelpFile);
        /// <summary>
        /// The help context is an unsigned 32-bit value, hence uint rather than int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetHelpContext(out uint pdwHelpContext);
    }
}
