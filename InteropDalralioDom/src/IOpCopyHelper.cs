/*
 * Declares an IUnknown-based COM helper for copying. One method answers for a whole source
 * collection, and the other adds a copy of a single source item and returns that copy. Both
 * receive the same operation environment, and only the adding step also receives a progress
 * object.
 */
namespace InteropDalralioDom {

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A13BC8E3-EADA-4799-8341-CD41DE07236E")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface IOpCopyHelper {
        
        /// <summary>
        /// The int is the native [out, retval] value. The interface gives no fixed meaning to
        /// particular numbers; that is up to the implementer.
        /// </summary>
        int CanCopyHere([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseCollection pSource, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomOperationEnvironment pEnvironment);
        
        /// <summary>
        /// AddCopy takes one item, not the collection, and returns the new object as
        /// IDomBaseObject. A failing HRESULT arrives as an exception.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IDomBaseObject AddCopy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject pSourceItem, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomOperationEnvironment pEnvironment, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomOperationProgress Progress);
    }
}
