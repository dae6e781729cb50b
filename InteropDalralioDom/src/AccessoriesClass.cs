/*
 * Wraps a COM collection object, identified by the class Guid, so that each extern member is
 * forwarded by the runtime to the COM object instead of running a managed body. Callers can reach
 * items in three ways: by index through get_Item or the hidden get__Item, by enumeration through
 * GetEnumerator, or by a path string through GetObject. The Path, Format, Predicate, Service and
 * UserData members use the same dispatch ids as the other wrapper classes in this namespace.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace InteropDalralioDom
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients see only
    /// IAccessories and Accessories; ComImport makes constructing this class create the COM object
    /// registered under the Guid.
    /// </summary>
    [Guid("5714225B-3015-11D5-B40D-00104B091E6B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class AccessoriesClass : IAccessories,  Accessories
    {
        //
        // Public methods of Accessories
        //
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// DispId -4 is the standard new-enum id, so foreach lands here; the custom marshaler turns
        /// the returned IEnumVARIANT into a managed IEnumerator, and TypeLibFunc 1 marks the member
        /// restricted.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc((short)(1))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// TypeLibFunc 64 hides this accessor from type-library browsers; it takes the same VARIANT
        /// index as get_Item but returns the base IDomBaseObject under its own dispatch id.
        /// </summary>
        [DispId(537329668)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)(64))]
        [return : MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(537329669)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)(64))]
        [return : MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDomBaseObject _Add([In][MarshalAs(UnmanagedType.Struct)][Optional] object Param);
        /// <summary>
        /// DispId 0 makes this the default member, so late-bound code such as items(1) dispatches
        /// here; the index is marshaled as a VARIANT, and the COM object decides which index kinds
        /// it accepts.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern Accessory get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(536870928)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Interface)]
        public virtual extern Accessory Add();
        /// <summary>
        /// Parent defaults to null, which crosses to COM as a null interface pointer, so a caller
        /// may omit it.
        /// </summary>
        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)]IDomBase Parent = null);
        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");
        [DispId(536870922)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);
        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.IUnknown)]
        [SpecialName]
        public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);
        /// <summary>
        /// The getter and setter share DispId 536870941, which is how COM expresses the single
        /// indexed property UserData[Key]; values travel as VARIANTs in both directions.
        /// </summary>
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return : MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);
        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
    }
}
