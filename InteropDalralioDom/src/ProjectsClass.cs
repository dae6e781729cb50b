/*
 * Binds a managed class to the COM object with the Guid below, so constructing it activates that
 * object and the runtime forwards each extern method to the COM member with the matching dispatch
 * id. Strings are marshalled as BSTRs and object arguments as VARIANTs. The members offer path
 * lookup, formatting, a predicate test, service and keyed user-data access, enumeration, indexed
 * access to projects, and creation of a new project or a copy of an existing one.
 */
using InteropDalralioDom;

namespace InteropDalralioDom {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM callers see the object
    /// only through the two interfaces it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("57142237-3015-11D5-B40D-00104B091E6B")]
    [ComImport()]
    public class ProjectsClass : IProjects, Projects {
        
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
        /// This getter and set_UserData share one dispatch id, which makes them the read and write
        /// halves of a single property keyed by Key, with the value carried as a VARIANT.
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
        /// Dispatch id -4 is the standard new-enum member; the custom marshaler turns the
        /// IEnumVARIANT returned by the COM object into an IEnumerator, so foreach can walk the
        /// collection.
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
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(537329669)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern IDomBaseObject _Add([Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Param);
        
        /// <summary>
        /// Dispatch id 0 marks the default member, so late-bound indexing lands here; Index travels
        /// as a VARIANT and the result comes back typed as Project instead of the IDomBaseObject of
        /// the hidden get__Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern Project get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(536870928)]
        public virtual extern Project Add([In()] [MarshalAs(UnmanagedType.BStr)] string ProjectName, [In()] [MarshalAs(UnmanagedType.Interface)] MediumType DefaultMediumType);
        
        /// <summary>
        /// Source is passed as an interface pointer to an existing project, and NewProjectName
        /// names the copy that is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610940419)]
        public virtual extern Project AddCopy([In()] [MarshalAs(UnmanagedType.Interface)] Project Source, [In()] [MarshalAs(UnmanagedType.BStr)] string NewProjectName);
    }
}
