#pragma warning disable 1591

namespace InteropDalralioDom
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A symbol object from the DOM component. Member order and DispId values must match the
    /// component's type library, because reordering or renumbering would send calls to the wrong
    /// member.
    /// </summary>
    [ComImport]
    [TypeLibType(((short)(4176)))]
    [Guid("571421C3-3015-11D5-B40D-00104B091E6B")]
    public interface ISymbol : IDomBaseObject
    {
        
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");
        
        [DispId(536870922)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);
        
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        /// <summary>
        /// This getter and set_UserData share one DispId because they are the get and put halves of
        /// the same keyed property; the value travels as a VARIANT, so any boxed value can be
        /// stored under Key.
        /// </summary>
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(536870941)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);
        
        [DispId(536870923)]
        void Delete();

        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// Collection of symbols. Its members need the same strict declaration order and DispIds as
    /// ISymbol.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4176)))]
    [Guid("571421FA-3015-11D5-B40D-00104B091E6B")]
    public interface ISymbols : IDomBasePrimaryCollection
    {
        
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In()] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
        
        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In()] [MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        bool Predicate([In()] [MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In()] [MarshalAs(UnmanagedType.BStr)] string Service);
        
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        void set_UserData([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The custom marshaler wraps the component's COM enumerator as a .NET IEnumerator, which
        /// lets foreach run over the collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
            "1d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The untyped indexer: Index is marshaled as a VARIANT and the result comes back as the
        /// base object interface instead of Symbol.
        /// </summary>
        [DispId(537329668)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Param is optional, so callers may call this with no argument.
        /// </summary>
        [DispId(537329669)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([Optional()] [In()] [MarshalAs(UnmanagedType.Struct)] object Param);
     
        /// <summary>
        /// Typed indexer returning Symbol. Like get__Item, it takes Index as a VARIANT.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Symbol get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
     
        /// <summary>
        /// Creates a symbol named SymbolName and returns it as a Symbol.
        /// </summary>
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Symbol Add([In()] [MarshalAs(UnmanagedType.BStr)] string SymbolName);
    }

    /// <summary>
    /// The COM running object table, declared here so the assembly carries its own copy.
    /// </summary>
    [Guid("00000010-0000-0000-C000-000000000046")]
    [ComImport()]
    [InterfaceType(((short)(1)))]
    public interface IRunningObjectTable
    {
        /// <summary>
        /// The cookie returned in pdwRegister is the only handle that Revoke and NoteChangeTime
        /// accept, so the caller must keep it until it revokes the registration.
        /// </summary>
        void Register([In()] uint grfFlags, [In()] [MarshalAs(UnmanagedType.IUnknown)] object punkObject, [In()] [MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName, out uint pdwRegister);
        void Revoke([In()] uint dwRegister);
        /// <summary>
        /// No PreserveSig is given, so a failing HRESULT is thrown as an exception.
        /// </summary>
        void IsRunning([In()] [MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName);
        void GetObject([In()] [MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName, [MarshalAs(UnmanagedType.IUnknown)] out object ppunkObject);
        void NoteChangeTime([In()] uint dwRegister, [In()] ref _FILETIME pfiletime);
        void GetTimeOfLastChange([In()] [MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName, out _FILETIME pfiletime);
        void EnumRunning([MarshalAs(UnmanagedType.Interface)] out IEnumMoniker ppenumMoniker);
    }

    /// <summary>
    /// The basic COM byte stream. In both methods cb is the number of bytes requested, and the out
    /// count reports how many were actually moved, which can be fewer.
    /// </summary>
    [Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D")]
    [ComImport()]
    [InterfaceType(((short)(1)))]
    public interface ISequentialStream
    {
        void RemoteRead(out byte pv, [In()] uint cb, out uint pcbRead);

        void RemoteWrite([In()] ref byte pv, [In()] uint cb, out uint pcbWritten);
    }


    /// <summary>
    /// The full COM stream. Inherited COM methods are not part of a derived interop interface's
    /// slot layout, so the two sequential-stream methods are declared again with new and come
    /// first.
    /// </summary>
    [Guid("0000000C-0000-0000-C000-000000000046")]
    [ComImport]
    [InterfaceType(((short)(1)))]
    public interface IStream : ISequentialStream
    {
        new void RemoteRead(out byte pv, [In()] uint cb, out uint pcbRead);
        new void RemoteWrite([In()] ref byte pv, [In()] uint cb, out uint pcbWritten);
        /// <summary>
        /// dlibMove is a signed offset applied from the origin chosen by dwOrigin, and the
        /// resulting unsigned position comes back in plibNewPosition.
        /// </summary>
        void RemoteSeek([In()] _LARGE_INTEGER dlibMove, [In()] uint dwOrigin, out _ULARGE_INTEGER plibNewPosition);
        void SetSize([In()] _ULARGE_INTEGER libNewSize);
        void RemoteCopyTo([In()] [MarshalAs(UnmanagedType.Interface)] IStream pstm, [In()] _ULARGE_INTEGER cb, out _ULARGE_INTEGER pcbRead, out _ULARGE_INTEGER pcbWritten);
        void Commit([In()] uint grfCommitFlags);
        void Revert();
        void LockRegion([In()] _ULARGE_INTEGER libOffset, [In()] _ULARGE_INTEGER cb, [In()] uint dwLockType);
        void UnlockRegion([In()] _ULARGE_INTEGER libOffset, [In()] _ULARGE_INTEGER cb, [In()] uint dwLockType);
        void Stat(out tagSTATSTG pstatstg, [In()] uint grfStatFlag);
        /// <summary>
        /// Returns a second stream over the same data with its own seek pointer.
        /// </summary>
        void Clone([MarshalAs(UnmanagedType.Interface)] out IStream ppstm);
    }

    /// <summary>
    /// ComConversionLoss marks that some unmanaged signatures could not be expressed fully. Here
    /// the description pointers arrive as raw IntPtr values.
    /// </summary>
    [Guid("00020403-0000-0000-C000-000000000046")]
    [ComConversionLoss]
    [ComImport()]
    [InterfaceType(((short)(1)))]
    public interface ITypeComp
    {
        /// <summary>
        /// ppFuncDesc and ppVarDesc are passed by value as IntPtr, so the caller supplies the
        /// memory they point into. The custom marshaler returns the bound type information as a
        /// System.Type.
        /// </summary>
        void RemoteBind([MarshalAs(UnmanagedType.LPWStr)] [In()] string szName, [In()] uint lHashVal, [In()] ushort wFlags, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                    ", Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTInfo, out tagDESCKIND pDescKind, [Out()] System.IntPtr ppFuncDesc, [Out()] System.IntPtr ppVarDesc, [MarshalAs(UnmanagedType.Interface)] out ITypeComp ppTypeComp, [ComAliasName("InteropDalralioDom.DWORD")] out uint pDummy);
        void RemoteBindType([MarshalAs(UnmanagedType.LPWStr)] [In()] string szName, [In()] uint lHashVal, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                    ", Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTInfo);
    }
    
    /// <summary>
    /// COM type information, used together with ITypeComp and ITypeLib.
    /// </summary>
    [Guid("00020401-0000-0000-C000-000000000046")]
    [InterfaceType(((short)(1)))]
    [ComImport()]
    [ComConversionLoss()]
    public interface ITypeInfo
    {
        void RemoteGetTypeAttr([Out()] System.IntPtr ppTypeAttr, [ComAliasName("InteropDalralioDom.DWORD")] out uint pDummy);
        void GetTypeComp([MarshalAs(UnmanagedType.Interface)] out ITypeComp ppTComp);
        void RemoteGetFuncDesc([In()] uint Index, [Out()] System.IntPtr ppFuncDesc, [ComAliasName("InteropDalralioDom.DWORD")] out uint pDummy);
        void RemoteGetVarDesc([In()] uint Index, [Out()] System.IntPtr ppVarDesc, [ComAliasName("InteropDalralioDom.DWORD")] out uint pDummy);
        void RemoteGetNames([In()] int memid, [MarshalAs(UnmanagedType.BStr)] out string rgBstrNames, [In()] uint cMaxNames, out uint pcNames);
        void GetRefTypeOfImplType([In()] uint Index, out uint pRefType);
        void GetImplTypeFlags([In()] uint Index, out int pImplTypeFlags);
        /// <summary>
        /// The parameterless Local methods hold their positions in the slot order, so every method
        /// after them still reaches the right slot. Removing or reordering any of them would shift
        /// those later methods.
        /// </summary>
        void LocalGetIDsOfNames();
        void LocalInvoke();
        void RemoteGetDocumentation([In()] int memid, [In()] uint refPtrFlags, [MarshalAs(UnmanagedType.BStr)] out string pBstrName, [MarshalAs(UnmanagedType.BStr)] out string pBstrDocString, out uint pdwHelpContext, [MarshalAs(UnmanagedType.BStr)] out string pBstrHelpFile);
        void RemoteGetDllEntry([In()] int memid, [In()] tagINVOKEKIND invkind, [In()] uint refPtrFlags, [MarshalAs(UnmanagedType.BStr)] out string pBstrDllName, [MarshalAs(UnmanagedType.BStr)] out string pBstrName, out ushort pwOrdinal);
        /// <summary>
        /// hreftype comes from GetRefTypeOfImplType or from a type description, and the referenced
        /// type is returned as a System.Type through the custom marshaler.
        /// </summary>
        void GetRefTypeInfo([In()] uint hreftype, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                    ", Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTInfo);
        void LocalAddressOfMember();
        void RemoteCreateInstance([In()] ref System.Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvObj);
        void GetMops([In()] int memid, [MarshalAs(UnmanagedType.BStr)] out string pBstrMops);
        /// <summary>
        /// pIndex gives this type's position inside the returned library.
        /// </summary>
        void RemoteGetContainingTypeLib([MarshalAs(UnmanagedType.Interface)] out ITypeLib ppTLib, out uint pIndex);
        void LocalReleaseTypeAttr();
        void LocalReleaseFuncDesc();
        void LocalReleaseVarDesc();
    }
}
