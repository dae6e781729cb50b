/*
 * Describes a dual COM interface for an object type. It can say whether one type may contain
 * another, create an instance tied to a persistence provider, and return its type information as a
 * System.Type. Late-bound IDispatch calls use the DispId values, while early-bound calls use the
 * order of declaration.
 */
namespace InteropDalralioDom {

    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("27DFBEFD-124F-4BD7-B963-36B88CCC75EE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IObjectType {
        
        /// <summary>
        /// The bool is the native [out, retval] value. In a COM interface it marshals as
        /// VARIANT_BOOL, where -1 means true and 0 means false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool CanContain([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ObjectType Type);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CreateInstance([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pPersistenceProvider);
        
        /// <summary>
        /// TypeToTypeInfoMarshaler converts the native type information returned here into a
        /// System.Type. lcid is the locale id passed to the native call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, Cust" +
            "omMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")]
        System.Type GetObjectTypeInfo([System.Runtime.InteropServices.InAttribute()] uint lcid);
    }
}
