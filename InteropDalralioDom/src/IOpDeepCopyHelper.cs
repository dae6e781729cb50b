/*
 * Declares an IUnknown-based COM hook that receives a source item and its copy together, along
 * with the operation environment and a progress object, so further copies tied to that pair can be
 * made.
 */
namespace InteropDalralioDom {

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7FF0B7ED-3218-4CC3-AC95-3A01E4EF0712")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface IOpDeepCopyHelper {
        
        /// <summary>
        /// Both objects must be supplied in one call. Nothing is returned, and with no PreserveSig
        /// a failing HRESULT is raised as an exception.
        /// </summary>
        void DoAdditionalCopies([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject pSourceItem, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject pCopy, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomOperationEnvironment pEnvironment, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomOperationProgress Progress);
    }
}
