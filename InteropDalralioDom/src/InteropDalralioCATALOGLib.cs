/*
 * Declares managed wrappers for five COM coclasses of a device model: a device, its collection of
 * channels and a single channel, and its collection of accessories and a single accessory. Every
 * method is extern with InternalCall and MethodCodeType.Runtime, so it has no managed body, and
 * the runtime forwards each call to the COM object through the interface the class implements.
 * Arguments are converted as the MarshalAs attributes say: BStr for strings, Struct for VARIANTs
 * and Interface for object pointers. The classes hold no managed fields, so all state lives in the
 * COM objects, and callers move between objects through the interface pointers the methods return.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// A ClassInterface value of 0 is ClassInterfaceType.None, so no class interface is generated
    /// and callers reach members only through the listed interfaces. The Guid is the CLSID the
    /// runtime uses when creating the coclass with new. Besides the members shared by every class
    /// here, this class adds enumeration, the hidden generic collection members, and a typed
    /// default Item and Add.
    /// </summary>
    [ComImport]
    [Guid("5714223C-3015-11D5-B40D-00104B091E6B")]
    [ClassInterface((short)0)]
    public class DeviceAccessoriesClass : IDeviceAccessories, DeviceAccessories
    {
        #region Methods

        #region IDomBase implementation
        #region GetObject
        /// <summary>
        /// Path goes in as a BSTR, and the result comes back as an IDomBase interface pointer
        /// wrapped in a runtime callable wrapper. This DispId is the same in every class here, so a
        /// late-bound caller finds GetObject under the same number on any of these objects. A
        /// failing HRESULT from any of these extern methods surfaces in .NET as an exception, not
        /// as a null or default result.
        /// </summary>
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        #endregion

        #region Path
        /// <summary>
        /// Parent is optional, and its C# default of null marshals as a null interface pointer.
        /// Which path the COM side returns in that case is decided there.
        /// </summary>
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        #endregion

        #region Format
        /// <summary>
        /// The parameter shares the method's name, which C# allows. When a caller omits it, the
        /// compile-time default is passed in as a BSTR rather than a missing-argument marker.
        /// </summary>
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        #endregion

        #region Predicate
        /// <summary>
        /// The expression goes in as a BSTR and only a bool comes back. Since there is no MarshalAs
        /// on the return, the runtime's default bool conversion for COM interface methods applies.
        /// </summary>
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        #endregion
        #endregion

        #region IDomService implementation
        #region Service
        /// <summary>
        /// The result is marshaled as a raw IUnknown and handed back as object, so the caller must
        /// cast it to the interface it expects. That cast makes the runtime call QueryInterface,
        /// and it throws InvalidCastException if the COM object does not support the interface.
        /// </summary>
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        #endregion
        #endregion

        #region IDomUserData implementation
        #region UserData

        /// <summary>
        /// The value comes back as a VARIANT converted to the matching .NET type, so the caller
        /// must check or cast the returned object. The getter and the setter carry the same DispId
        /// because COM treats them as the get and put halves of a single property keyed by Key.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
            
        /// <summary>
        /// Both Key and pVal are marshaled in, as a BSTR and a VARIANT, and the method returns
        /// nothing. A later get_UserData with the same Key goes to the same dispatch member.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        #endregion
        #endregion

        #region IEnumerable implementation

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the member COM clients call to obtain an IEnumVARIANT. The
        /// custom marshaler wraps that enumerator as a .NET IEnumerator so foreach works on the
        /// wrapper. A TypeLibFunc value of 1 is FRestricted, which hides the member from
        /// macro-language callers.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        #endregion

        #region IDomCollection implementation
        #region Item

        /// <summary>
        /// A TypeLibFunc value of 64 is FHidden, so the member stays callable but is left out of
        /// object browsers. It returns the generic IDomBaseObject, while get_Item below takes the
        /// same VARIANT Index and returns a typed DeviceAccessory.
        /// </summary>
        [DispId(537329668)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        #endregion

        #region _Add
        /// <summary>
        /// Param is marked Optional, so callers may leave it out. It is marshaled as a VARIANT, and
        /// the result is the generic IDomBaseObject rather than a DeviceAccessory.
        /// </summary>
        [DispId(537329669)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add(
            [Optional, In, MarshalAs(UnmanagedType.Struct)] object Param);
        #endregion
        #endregion

        #region IDeviceAccessories implementation
        
        #region Item

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can index the collection
        /// directly without naming Item. Index travels as a VARIANT, so any index type the COM side
        /// accepts passes through unchanged.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeviceAccessory get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        #endregion

        #region Add
        
        /// <summary>
        /// Takes a CatalogEntry interface pointer and a count, and omitting Quantity passes 1.
        /// Unlike _Add, the result comes back already typed as DeviceAccessory, so no cast is
        /// needed.
        /// </summary>
        [DispId(536870928)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeviceAccessory Add([In, MarshalAs(UnmanagedType.Interface)] CatalogEntry CatalogEntry, [In] int Quantity = 1);
        #endregion
        #endregion

        #endregion
    }


    /// <summary>
    /// Wraps a single object rather than a collection. Instead of the enumeration and item members,
    /// it carries Delete and get_RelatedObject on top of the base, service and user-data members.
    /// Its DispIds match those used by the other classes, so a late-bound caller uses the same
    /// numbers everywhere in the model.
    /// </summary>
    [ComImport]
    [ClassInterface((short)0)]
    [Guid("5714220F-3015-11D5-B40D-00104B091E6B")]
    public class DeviceAccessoryClass : IDeviceAccessory, DeviceAccessory
    {
        #region Methods

        #region IDomBase implementation
        #region GetObject
        /// <summary>
        /// Same contract as the collection's GetObject. The returned IDomBase can be cast to a
        /// narrower interface, which makes the runtime issue QueryInterface on the underlying
        /// object.
        /// </summary>
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        #endregion

        #region Path
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        #endregion

        #region Format
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        #endregion

        #region Predicate
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        #endregion
        #endregion

        #region IDomService implementation
        #region Service
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        #endregion
        #endregion

        #region IDomUserData implementation
        #region UserData
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        #endregion
        #endregion

        #region IDomObject implementation
        #region Delete
        /// <summary>
        /// Has no arguments and no result on the managed side. The wrapper keeps its COM reference
        /// after the call until it is released, so whether later calls on it succeed depends on the
        /// COM object.
        /// </summary>
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        #endregion

        #region RelatedObject
        /// <summary>
        /// Name is marshaled as a BSTR and the result as an IDomBase interface. The signature gives
        /// no narrower type, so the caller casts the result to the interface it expects.
        /// </summary>
        [DispId(536870938)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        #endregion
        #endregion
        #endregion
    }


    /// <summary>
    /// Has the same members and DispIds as DeviceAccessoryClass, differing only in its CLSID and in
    /// the interfaces it implements. Code written against the shared base interfaces therefore
    /// treats a channel and an accessory alike.
    /// </summary>
    [ComImport]
    [ClassInterface((short)0)]
    [Guid("7B18DB9B-4040-4619-93ED-EB39C5BF13B7")]
    public class DeviceChannelClass : IDeviceChannel, DeviceChannel
    {
        #region Methods

        #region IDomBase implementation
        #region GetObject
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        #endregion

        #region Path
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        #endregion

        #region Format
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        #endregion

        #region Predicate
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        #endregion
        #endregion

        #region IDomService implementation
        #region Service
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        #endregion
        #endregion

        #region IDomUserData implementation
        #region UserData
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        #endregion
        #endregion

        #region IDomObject implementation
        #region Delete
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        #endregion

        #region RelatedObject
        [DispId(536870938)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        #endregion
        #endregion
        #endregion
    }


    /// <summary>
    /// Mirrors DeviceAccessoriesClass, except that its typed interface adds only a default get_Item
    /// returning DeviceChannel and no typed Add. The only adding member is the hidden _Add, which
    /// returns the generic IDomBaseObject.
    /// </summary>
    [ComImport]
    [Guid("F849400C-974B-4F0C-B8F6-6B4D8420F75F")]
    [ClassInterface((short)0)]
    public class DeviceChannelsClass : IDeviceChannels, DeviceChannels
    {
        #region Methods

        #region IDomBase implementation
        #region GetObject
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        #endregion

        #region Path
        /// <summary>
        /// Here DispId and MethodImpl share one attribute list. Combining them has the same effect
        /// as writing them in separate brackets, so the binding matches the other get_Path
        /// declarations.
        /// </summary>
        [DispId(536870925), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        #endregion

        #region Format
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        #endregion

        #region Predicate
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        #endregion
        #endregion

        #region IDomService implementation
        #region Service
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        #endregion
        #endregion

        #region IDomUserData implementation
        #region UserData
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
        #endregion
        #endregion

        #region IEnumerable implementation
        /// <summary>
        /// Works like the accessory collection's GetEnumerator. foreach yields items typed as
        /// object, so each must be cast to the interface the caller expects before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        #endregion

        #region IDomCollection implementation
        #region Item
        /// <summary>
        /// Hidden generic indexer with the same DispId as in the accessory collection. A late-bound
        /// caller indexing through this number gets an IDomBaseObject whatever the collection
        /// holds.
        /// </summary>
        [DispId(537329668), TypeLibFunc(64), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        #endregion

        #region _Add
        /// <summary>
        /// Optional Param is passed as a VARIANT. Because this collection has no typed Add, this
        /// hidden member is the only way it offers to add an item.
        /// </summary>
        [DispId(537329669), TypeLibFunc(64), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([Optional, In, MarshalAs(UnmanagedType.Struct)] object Param);
        #endregion
        #endregion

        #region IDeviceChannels implementation
        #region Item
        /// <summary>
        /// Default member through DispId 0. It returns a typed DeviceChannel, while get__Item
        /// returns the generic IDomBaseObject for the same VARIANT Index.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DeviceChannel get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        #endregion
        #endregion

        #endregion
    }


    [ClassInterface((short)0)]
    [ComImport]
    [Guid("5714220B-3015-11D5-B40D-00104B091E6B")]
    public partial class DeviceClass : IDevice, Device
    {
        #region Methods

        #region IDomBase implementation
        #region GetObject
        /// <summary>
        /// DeviceClass exposes the same single-object members as DeviceChannelClass and
        /// DeviceAccessoryClass. Only the attribute order differs, and that order has no effect on
        /// how the runtime binds the call.
        /// </summary>
        [DispId(536870924), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
        #endregion

        #region Path
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        #endregion

        #region Format
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
        #endregion

        #region Predicate
        /// <summary>
        /// As in the other classes, only a bool crosses back. An error the COM side reports through
        /// its HRESULT is raised as an exception instead of being returned as false.
        /// </summary>
        [DispId(536870922), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
        #endregion
        #endregion

        #region IDomService implementation
        #region Service
        /// <summary>
        /// The returned object is a raw IUnknown. Cast it to the interface you need before calling
        /// anything on it.
        /// </summary>
        [DispId(536870939), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
        #endregion
        #endregion

        #region IDomUserData implementation
        #region UserData

        /// <summary>
        /// Reads back a VARIANT stored under Key. The returned object's .NET type depends on what
        /// was stored, so callers should check it before casting.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

        #endregion
        #endregion

        #region IDomObject implementation
        #region Delete
        /// <summary>
        /// Forwards to the COM object with nothing marshaled either way. Any failure it reports
        /// comes back as an exception.
        /// </summary>
        [DispId(536870923)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        #endregion

        #region RelatedObject
        /// <summary>
        /// Like the other get_RelatedObject declarations, it returns a bare IDomBase. The caller
        /// must cast the result to reach members specific to the related object.
        /// </summary>
        [DispId(536870938), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
        #endregion
        #endregion
        #endregion
    }
}
