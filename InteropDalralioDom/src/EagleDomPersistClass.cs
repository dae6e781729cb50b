/*
 * Declares the managed proxy for a creatable COM class, identified by the GUID on the class, that
 * implements three persistence interfaces. Creating an instance makes the runtime create the COM
 * object. Each extern method runs no managed code: the runtime forwards the call into the native
 * implementation and marshals the arguments both ways. Most members take the object or collection
 * being served plus a uint type cookie, and FindType's out parameter yields a uint of that same
 * type. Strings cross as BSTRs, object values as VARIANTs, and objects as interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so callers reach these
	/// members through the implemented interfaces. FCanCreate marks the class creatable, which is
	/// what lets managed code construct it with new.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("4C846FA7-1BC6-4023-9CAC-EE57191A9B11"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EagleDomPersistClass : IDomPersist, EagleDomPersist, IEagleDomPersist
	{
		/// <summary>
		/// rclsid is passed by reference but marked In, so native code gets a pointer to the
		/// caller's GUID and nothing is copied back. The out uint is the kind of value the
		/// dwTypeCookie parameters below accept.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void FindType([In] ref Guid rclsid, out uint pdwTypeCookie);
		/// <summary>
		/// Takes both a type cookie and an instance cookie, the same uint kinds that FindType and
		/// CreateNewObject hand out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void OnReleaseDomObject([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] uint dwInstanceCookie);
		/// <summary>
		/// The dispid selects the property and DISPPARAMS carries any arguments by reference. The
		/// VARIANT result is converted to a managed object, so a BSTR comes back as a string. There
		/// is no PreserveSig, so a failing HRESULT surfaces as a managed exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In] ref stdole.DISPPARAMS pParams, [Out, MarshalAs(UnmanagedType.Struct)] out object pValue);
		/// <summary>
		/// val is marshaled into a VARIANT, so a managed int arrives as VT_I4 and a string as a
		/// BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void PutProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In] ref stdole.DISPPARAMS pParams, [In, MarshalAs(UnmanagedType.Struct)] object val);
		/// <summary>
		/// ppItem is a raw interface pointer and no runtime callable wrapper is built for it. Under
		/// COM rules the caller owns that reference and must release it, for example through
		/// Marshal.Release.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetObjectProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In] ref Guid rclsidDomItem, [In] ref Guid riid, out IntPtr ppItem);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetObjectPropertyCookie([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, out uint pdwCookie);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void PutRefObjectProperty([In, MarshalAs(UnmanagedType.Interface)] IDomBase pThis, [In] uint dwTypeCookie, [In] int dispid, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pVal);
		/// <summary>
		/// The out instance cookie has the same uint type that DeleteObject, DynRefCollectionAdd
		/// and OnReleaseDomObject take as dwInstanceCookie.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CreateNewObject([In, MarshalAs(UnmanagedType.Interface)] IDomBasePrimaryCollection pCollection, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem, [In] uint dwItemTypeCookie, [In] ref stdole.DISPPARAMS pInit, out uint pdwInstanceCookie);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void DeleteObject([In, MarshalAs(UnmanagedType.Interface)] IDomBasePrimaryCollection pCollection, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem, [In] uint dwItemTypeCookie, [In] uint dwInstanceCookie);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CollectionGetCount([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, out int plValue);
		/// <summary>
		/// The returned interface pointer is wrapped in a runtime callable wrapper, so the caller
		/// gets a managed IDomBaseObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CollectionGetItem([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In] int lIndex, [In] ref Guid rclsidDomItem, [Out, MarshalAs(UnmanagedType.Interface)] out IDomBaseObject ppItem);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void DynRefCollectionAdd([In, MarshalAs(UnmanagedType.Interface)] IDomBaseDynRefCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pItem, [In] uint dwItemTypeCookie, [In] uint dwInstanceCookie);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void DynRefCollectionRemove([In, MarshalAs(UnmanagedType.Interface)] IDomBaseDynRefCollection pThis, [In] uint dwCollectionTypeCookie, [In] int lIndex);
		/// <summary>
		/// The IStream is handed over as an interface pointer, and any writing into it is done by
		/// the native side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SerializeForUndoDelete([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pThis, [In, MarshalAs(UnmanagedType.Interface)] IStream pStream);
		/// <summary>
		/// These three take no arguments, so any transaction state lives inside the COM object
		/// rather than in the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void BeginTransaction();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CommitTransaction();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RollbackTransaction();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Close();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void IsReadOnlyProp([In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pThis, [In] uint dwTypeCookie, [In] int dispid, out bool pbReadOnly);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void IsReadOnlyCollection([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwTypeCookie, out bool pbReadOnly);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CollectionNeedsRefresh([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis);
		/// <summary>
		/// A null pExclude is passed as a null interface pointer, and the condition string crosses
		/// as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CollectionGetItemByCondition([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pExclude, [In, MarshalAs(UnmanagedType.BStr)] string bstrCondition, [In] ref Guid rclsidDomItem, [Out, MarshalAs(UnmanagedType.Interface)] out IDomBaseObject ppItem);
		/// <summary>
		/// pvValues comes back as a VARIANT, and a SAFEARRAY inside it is converted to a managed
		/// array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CollectionGetAllValues([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pExclude, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression, [Out, MarshalAs(UnmanagedType.Struct)] out object pvValues);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CollectionGetAggregateValue([In, MarshalAs(UnmanagedType.Interface)] IDomBaseCollection pThis, [In] uint dwCollectionTypeCookie, [In, MarshalAs(UnmanagedType.Interface)] IDomBaseObject pExclude, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilter, [In, MarshalAs(UnmanagedType.BStr)] string bstrExpression, [In, MarshalAs(UnmanagedType.BStr)] string bstrTables, [Out, MarshalAs(UnmanagedType.Struct)] out object pvValue);
		/// <summary>
		/// SizeParamIndex 2 describes both arrays to native code as having cObjects elements, so
		/// callers keep cObjects equal to both lengths. For example, three items need cObjects 3
		/// and a three-slot cookie array, which is filled on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CreateNewObjects([In, MarshalAs(UnmanagedType.Interface)] IDomBasePrimaryCollection pCollection, [In] uint dwCollectionTypeCookie, [In] uint cObjects, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 2)] IDomBaseObject[] ppItems, [In] uint dwItemTypeCookie, [In] ref stdole.DISPPARAMS pInit, [In, MarshalAs(UnmanagedType.Interface)] IDomOperationProgress pProgress, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] uint[] pdwInstanceCookies);
		/// <summary>
		/// The result is marshaled as IDispatch into a plain object, so callers reach its members
		/// late-bound, for example through dynamic or InvokeMember.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern object GetEagleObject([In, MarshalAs(UnmanagedType.Interface)] IDomBase pDomObject);
		/// <summary>
		/// The returned BSTR is copied into a managed string, and the marshaler frees the native
		/// string.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string ConvertCookieToPath([In] int lType, [In] int lId);
		/// <summary>
		/// The interface pointer returned from the two int arguments is wrapped as IDomBase.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern IDomBase GetObjectByCookie([In] int lType, [In] int lId);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void DumpAllEagleObjects();
	}
}
