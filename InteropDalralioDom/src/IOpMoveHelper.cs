/*
 * Declares an IUnknown-based COM helper for moving. CanMoveHere returns an int for a whole source
 * collection, and MoveHere moves from that same collection while reporting to a progress object.
 * Both methods take the collection itself, not single items.
 */
namespace InteropDalralioDom {
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F9D7B0DB-DF07-4707-9339-954A3F4CBD13")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface IOpMoveHelper {
        
        /// <summary>
        /// The int is the native [out, retval] value. The interface assigns no meaning to
        /// particular numbers.
        /// </summary>
        int CanMoveHere([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseCollection pSource, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomOperationEnvironment pEnvironment);
        
        /// <summary>
        /// MoveHere returns nothing, and a failing HRESULT becomes an exception.
        /// </summary>
        void MoveHere([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseCollection pSource, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomOperationEnvironment pEnvironment, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomOperationProgress Progress);
    }
}
