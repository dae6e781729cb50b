/*
 * Declares an IUnknown-based COM callback that runs one check, using an error reporter, an
 * operation environment and a progress object supplied by the caller.
 */
namespace InteropDalralioDom {

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("460AFBE2-6FCB-46CE-92A3-216E3CD3C6E2")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    public interface IOpCheckHelper {
        
        /// <summary>
        /// Check returns nothing, so findings can only go out through pReportError. A failing
        /// HRESULT is thrown as an exception rather than returned.
        /// </summary>
        void Check([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ICheckReportError pReportError, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomOperationEnvironment pEnvironment, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomOperationProgress pProgress);
    }
}
