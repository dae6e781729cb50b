/*
 * Declares the managed view of the COM moniker interface, whose well-known interface id is given
 * in the Guid attribute, so managed code can call a native moniker through its vtable. The
 * interface is IUnknown-based, so the runtime builds its call table only from the members declared
 * here, in written order. That is why the persistence methods it inherits are declared again ahead
 * of the moniker methods. No method sets PreserveSig, so a failing HRESULT is thrown as an
 * exception and a success code returns normally.
 */
namespace InteropDalralioDom {

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0000000f-0000-0000-c000-000000000046")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMoniker : IPersistStream {
        
        /// <summary>
        /// The first five members repeat the inherited persistence methods in their base order:
        /// GetClassID, then IsDirty, Load, Save and GetSizeMax. Moving any of them shifts every
        /// later slot, and calls then reach the wrong native method.
        /// </summary>
        void GetClassID(out System.Guid pClassID);
        
        void IsDirty();
        
        void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pstm);
        
        /// <summary>
        /// fClearDirty is a COM BOOL carried as an int. Zero leaves the dirty flag alone, and any
        /// nonzero value asks the object to clear it once the save succeeds.
        /// </summary>
        void Save([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pstm, [System.Runtime.InteropServices.InAttribute()] int fClearDirty);
        
        void GetSizeMax(out _ULARGE_INTEGER pcbSize);
        
        /// <summary>
        /// pmkToLeft is the moniker to this one's left in a composite. The bound object comes back
        /// as a raw IUnknown for the interface named by riidResult, so the caller must cast it.
        /// riidResult is passed by ref only because the native signature takes a pointer to the
        /// GUID.
        /// </summary>
        void RemoteBindToObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IBindCtx pbc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkToLeft, [System.Runtime.InteropServices.InAttribute()] ref System.Guid riidResult, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppvResult);
        
        void RemoteBindToStorage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IBindCtx pbc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkToLeft, [System.Runtime.InteropServices.InAttribute()] ref System.Guid riid, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppvObj);
        
        /// <summary>
        /// ppmkToLeft is both In and Out: the caller passes the current left context and may
        /// receive a different moniker back. The variable must therefore be read again after the
        /// call, not reused as it was.
        /// </summary>
        void Reduce([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IBindCtx pbc, [System.Runtime.InteropServices.InAttribute()] uint dwReduceHowFar, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IMoniker ppmkToLeft, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IMoniker ppmkReduced);
        
        /// <summary>
        /// fOnlyIfNotGeneric is an int BOOL. A nonzero value makes the call fail rather than fall
        /// back to a generic composite, and that failure reaches managed code as an exception.
        /// </summary>
        void ComposeWith([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkRight, [System.Runtime.InteropServices.InAttribute()] int fOnlyIfNotGeneric, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IMoniker ppmkComposite);
        
        /// <summary>
        /// fForward is an int BOOL: nonzero enumerates the components left to right, and zero
        /// enumerates them right to left.
        /// </summary>
        void Enum([System.Runtime.InteropServices.InAttribute()] int fForward, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IEnumMoniker ppenumMoniker);
        
        void IsEqual([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkOtherMoniker);
        
        void Hash(out uint pdwHash);
        
        void IsRunning([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IBindCtx pbc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkToLeft, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkNewlyRunning);
        
        void GetTimeOfLastChange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IBindCtx pbc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkToLeft, out _FILETIME pfiletime);
        
        void Inverse([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IMoniker ppmk);
        
        void CommonPrefixWith([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkOther, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IMoniker ppmkPrefix);
        
        void RelativePathTo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkOther, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IMoniker ppmkRelPath);
        
        /// <summary>
        /// The marshaler copies the native LPWStr into a managed string and then frees the native
        /// buffer, so the caller has nothing to release.
        /// </summary>
        void GetDisplayName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IBindCtx pbc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkToLeft, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppszDisplayName);
        
        /// <summary>
        /// pchEaten returns how many characters of pszDisplayName were consumed. For example, if
        /// the first 5 of 12 characters form this moniker, it is 5, and parsing of the remaining 7
        /// continues from there.
        /// </summary>
        void ParseDisplayName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IBindCtx pbc, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IMoniker pmkToLeft, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IMoniker ppmkOut);
        
        void IsSystemMoniker(out uint pdwMksys);
    }
}
