/*
 * Exposes the COM object with the Guid below as a collection of AssociationTemplate items.
 * ComImport makes construction activate that object, and the runtime forwards each extern call to
 * the COM member sharing its dispatch id, marshalling strings as BSTRs and objects as VARIANTs.
 * The class declares path lookup, formatting, predicate evaluation, service and user-data access,
 * enumeration and indexed access, but no member that adds items.
 */
using InteropDalralioDom;

namespace InteropDalralioDom {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    /// <summary>
    /// ClassInterfaceType.None limits COM callers to the two implemented interfaces.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("57142271-3015-11D5-B40D-00104B091E6B")]
    [ComImport()]
    public class RefAssociationTemplatesClass : IRefAssociationTemplates, RefAssociationTemplates {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(536870924)]
        public virtual extern IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(536870925)]
        public virtual extern string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(536870926)]
        public virtual extern string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        public virtual extern bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(536870939)]
        public virtual extern object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        /// <summary>
        /// This getter and set_UserData below use one dispatch id, so they act as the get and put
        /// of a single property indexed by Key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(536870941)]
        public virtual extern object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(536870941)]
        public virtual extern void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        /// <summary>
        /// Dispatch id -4 is the standard new-enum member; the marshaler converts the returned
        /// IEnumVARIANT to an IEnumerator so foreach works over the templates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(537329668)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern IDomBaseObject get__Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Dispatch id 0 makes this the default member for late-bound indexing; Index is a VARIANT,
        /// and the result is typed AssociationTemplate, whereas the hidden get__Item returns
        /// IDomBaseObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern AssociationTemplate get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
