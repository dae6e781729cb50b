/*
 * Declares the dual COM interface of one parameter calculation object. It inherits from
 * IDomBaseObject but still lists path lookup, formatting, a predicate test, service and user-data
 * access, deletion and related-object lookup. A ComImport interface lays out its vtable only from
 * its own declared members, in order. Each DispId is the id that late-bound IDispatch calls use.
 */
namespace InteropDalralioDom {

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6648A492-823A-4E5E-AA39-0D94158ABC6C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IParameterCalculation : IDomBaseObject {
        
        /// <summary>
        /// The Path string crosses as a BSTR that the marshaler allocates and frees. The resolved
        /// object comes back as IDomBase.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870924)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IDomBase GetObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Parent is optional with a default of null, so omitting it passes a null interface
        /// pointer. The returned BSTR becomes a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870925)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Path([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Parent);
        
        /// <summary>
        /// Format is optional, so a C# caller may omit it, and the declared default is then sent as
        /// the BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870926)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Format([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OptionalAttribute(), System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Format);
        
        /// <summary>
        /// Expression is sent as a BSTR. The bool result marshals from VARIANT_BOOL, where -1 is
        /// true and 0 is false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870922)]
        bool Predicate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Expression);
        
        /// <summary>
        /// get_Service returns a raw IUnknown, so the caller has to cast it to the interface it
        /// expects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870939)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object get_Service([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Service);
        
        /// <summary>
        /// get_UserData and set_UserData share DispId 536870941, forming one property indexed by
        /// Key. Values cross as VARIANTs in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_UserData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870941)]
        void set_UserData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
        
        [System.Runtime.InteropServices.DispIdAttribute(536870923)]
        void Delete();
        
        [System.Runtime.InteropServices.DispIdAttribute(536870938)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IDomBase get_RelatedObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }
}
