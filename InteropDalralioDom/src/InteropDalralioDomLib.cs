/*
 * Declares four COM interfaces so that managed code can call collection objects of a native
 * document object model through calls the runtime generates. Each interface repeats the members of
 * its base collection interface and then adds item access and insertion for one element type.
 * Calls go through the COM object's vtable in declaration order, while the DispId values serve
 * late-bound IDispatch callers. The download-parameter collection builds new elements from
 * arguments, whereas the three dynamic-reference collections accept existing objects and can
 * remove them.
 */
namespace InteropDalralioDom
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The TypeLibTypeFlags value combines the dispatchable, dual and hidden flags, so the
    /// interface can be reached both through its vtable and through IDispatch. With ComImport, a
    /// cast to this interface becomes a QueryInterface for this Guid, so changing the Guid makes
    /// that cast fail at run time.
    /// </summary>
    [TypeLibType(((Int16)(4176)))]
    [ComImport()]
    [GuidAttribute("57142205-3015-11D5-B40D-00104B091E6B")]
    public interface IDownloadParameters : InteropDalralioDom.IDomBasePrimaryCollection
    {
        /// <summary>
        /// The members from here through GetEnumerator repeat the inherited base methods, because a
        /// ComImport interface does not lay out base members in its own vtable. They must keep this
        /// order and stay ahead of the members below, or each call would land on the wrong vtable
        /// slot.
        /// </summary>
        [DispId(536870924)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Parent is optional and marshaled as an interface pointer, so omitting it passes a null
        /// pointer to the native method.
        /// </summary>
        [DispId(536870925)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.IDomBase Parent = null);

        /// <summary>
        /// Format defaults to an empty string. Both the argument and the result cross the boundary
        /// as BSTRs and are converted to and from managed strings.
        /// </summary>
        [DispId(536870926)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");

        /// <summary>
        /// The return has no MarshalAs, so it uses the default rule for COM interface methods and
        /// crosses as a VARIANT_BOOL.
        /// </summary>
        [DispId(536870922)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);

        /// <summary>
        /// The service comes back as a raw IUnknown typed as object. Casting it to a specific
        /// interface triggers a QueryInterface on that pointer.
        /// </summary>
        [DispId(536870939)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);

        /// <summary>
        /// The getter and setter share one DispId because IDispatch treats them as one property
        /// indexed by Key. The value travels as a VARIANT, so only automation-compatible types
        /// round-trip.
        /// </summary>
        [DispId(536870941)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);

        /// <summary>
        /// pVal is converted to a VARIANT before the call, so a managed value with no VARIANT
        /// mapping fails to marshal. This DispId must stay equal to the getter's.
        /// </summary>
        [DispId(536870941)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and the restricted function flag hides the method from
        /// scripting clients. The custom marshaler wraps the returned IEnumVARIANT in a managed
        /// IEnumerator, which lets foreach walk the collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFuncAttribute(((Int16)(0001)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Flag 64 hides this accessor. It returns the base object type, while the visible get_Item
        /// below is the default member and returns the specific element type.
        /// </summary>
        [DispId(537329668)]
        [TypeLibFuncAttribute(((Int16)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.IDomBaseObject get__Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// In this primary collection, the hidden _Add returns the new object and takes an optional
        /// VARIANT argument that the caller may leave out.
        /// </summary>
        [DispId(537329669)]
        [TypeLibFuncAttribute(((Int16)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.IDomBaseObject _Add([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Param);

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound indexing reaches it. Index is
        /// passed through as a VARIANT, and the native collection interprets it.
        /// </summary>
        [DispId(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.DownloadParameter get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Creates and returns a new element instead of taking an existing one. BitOffset defaults
        /// to 0 and AddressSpace to standard memory, so Add(p, 0x100) sends address 0x100 with
        /// offset 0 in the standard memory space.
        /// </summary>
        [DispId(536870928)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.DownloadParameter Add([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.UIParameter UIParameter, [In()] int Address, [In()] short BitOffset = 0, [In()] InteropDalralioDom.DalralioAddressSpace AddressSpace = InteropDalralioDom.DalralioAddressSpace.dalralioASStandardMemory);
    }

    /// <summary>
    /// This interface uses the same flags and member-repeating layout, but it derives from the
    /// dynamic-reference collection base. That base adds Remove and a void _Add that takes an
    /// existing object.
    /// </summary>
    [TypeLibType(((Int16)(4176)))]
    [ComImport()]
    [GuidAttribute("571421EF-3015-11D5-B40D-00104B091E6B")]
    public interface IDynRefDeviceTemplates : InteropDalralioDom.IDomBaseDynRefCollection
    {
        /// <summary>
        /// These repeated base members must keep the same order and signatures as in the other
        /// interfaces, because their vtable positions follow from this order.
        /// </summary>
        [DispId(536870924)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(536870925)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.IDomBase Parent = null);

        [DispId(536870926)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Same enumerator contract as above: restricted, DISPID_NEWENUM, and wrapped for foreach
        /// by the custom marshaler.
        /// </summary>
        [DispId(-4)]
        [TypeLibFuncAttribute(((Int16)(0001)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        [DispId(537329668)]
        [TypeLibFuncAttribute(((Int16)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.IDomBaseObject get__Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Takes an already built object and returns nothing, unlike the primary collection's _Add,
        /// which creates an object and returns it.
        /// </summary>
        [DispId(537329669)]
        [TypeLibFuncAttribute(((Int16)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _Add([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.IDomBaseObject pItem);

        /// <summary>
        /// Only the dynamic-reference collections declare Remove. Index is passed as a VARIANT,
        /// like in the item getters.
        /// </summary>
        [DispId(536870930)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The default member, typed to DeviceTemplate. The returned interface pointer reaches
        /// managed code wrapped in a runtime-callable wrapper.
        /// </summary>
        [DispId(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.DeviceTemplate get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// This visible Add expects an existing template and returns nothing, so the caller keeps
        /// its own reference to the object it added.
        /// </summary>
        [DispId(536870928)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.DeviceTemplate DeviceTemplate);
    }

    /// <summary>
    /// Unlike the other dynamic-reference collections, this one holds elements of the general
    /// object type and adds SetDomRoot after the collection members.
    /// </summary>
    [TypeLibType(((Int16)(4176)))]
    [ComImport()]
    [GuidAttribute("BC349D40-D43A-4663-8A09-55A5D7443E88")]
    public interface IDynRefDomObjects : InteropDalralioDom.IDomBaseDynRefCollection
    {
        /// <summary>
        /// The base members are repeated in the same vtable order as in the other interfaces.
        /// </summary>
        [DispId(536870924)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(536870925)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.IDomBase Parent = null);

        [DispId(536870926)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);

        [DispId(-4)]
        [TypeLibFuncAttribute(((Int16)(0001)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Hidden accessor, kept even though get_Item below returns the same base type, because its
        /// slot belongs to the repeated base layout.
        /// </summary>
        [DispId(537329668)]
        [TypeLibFuncAttribute(((Int16)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.IDomBaseObject get__Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(537329669)]
        [TypeLibFuncAttribute(((Int16)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _Add([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.IDomBaseObject pItem);

        [DispId(536870930)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Returns the general IDomBaseObject, so callers cast it to a concrete interface. Each
        /// cast is a QueryInterface and throws InvalidCastException if the object does not support
        /// that interface.
        /// </summary>
        [DispId(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.IDomBaseObject get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Accepts any document object, since the element type here is the general base interface.
        /// </summary>
        [DispId(536870928)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.IDomBaseObject Item);

        /// <summary>
        /// SetDomRoot comes after every inherited and collection member, so it occupies the last
        /// vtable slot. Moving it would send calls to a different native method.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetDomRoot([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.DomRoot Root);
    }

    /// <summary>
    /// This dynamic-reference collection has GroupAddress elements, and its members match the
    /// device-template collection one for one.
    /// </summary>
    [TypeLibType(((Int16)(4176)))]
    [ComImport()]
    [GuidAttribute("571421DA-3015-11D5-B40D-00104B091E6B")]
    public interface IDynRefGroupAddresses : InteropDalralioDom.IDomBaseDynRefCollection
    {
        /// <summary>
        /// The repeated base members start here. Their order fixes the vtable layout, so it must
        /// not change.
        /// </summary>
        [DispId(536870924)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(536870925)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.IDomBase Parent = null);

        [DispId(536870926)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Same restricted DISPID_NEWENUM enumerator, which lets foreach walk the group addresses.
        /// </summary>
        [DispId(-4)]
        [TypeLibFuncAttribute(((Int16)(0001)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        [DispId(537329668)]
        [TypeLibFuncAttribute(((Int16)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.IDomBaseObject get__Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Void _Add that takes an existing object, matching the other dynamic-reference
        /// collections.
        /// </summary>
        [DispId(537329669)]
        [TypeLibFuncAttribute(((Int16)(64)))]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _Add([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.IDomBaseObject pItem);

        [DispId(536870930)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The default member, typed to GroupAddress. Index travels as a VARIANT to the native
        /// collection.
        /// </summary>
        [DispId(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropDalralioDom.GroupAddress get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Adds an existing GroupAddress and returns nothing. Declared last, it holds the final
        /// vtable slot of this interface.
        /// </summary>
        [DispId(536870928)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In()] [MarshalAs(UnmanagedType.Interface)] InteropDalralioDom.GroupAddress GroupAddress);
    }
}
