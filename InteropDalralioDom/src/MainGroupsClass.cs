/*
 * Wraps a COM collection coclass of main groups. It has the same path, format, predicate, service
 * and user-data members as a single group, plus collection members. Indexing and adding each come
 * in two forms: a hidden untyped form returning IDomBaseObject and a visible typed form returning
 * MainGroup. All members are extern InternalCall stubs that the runtime dispatches to the native
 * object, so storage, ordering and lookup rules are decided on the native side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections;

namespace InteropDalralioDom
{
	[ComImport]
	[Guid("57142247-3015-11D5-B40D-00104B091E6B")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class MainGroupsClass : IMainGroups, MainGroups {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870941)]
		public virtual extern void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// DispId -4 is the COM new-enumerator identifier. The custom marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator, which lets foreach walk the collection. FRestricted
		/// hides the member from late-bound callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Index crosses as a VARIANT, so callers may pass a number or another automation value.
		/// Which kinds the native collection accepts is decided there, not here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(537329668)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537329669)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject _Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// DispId 0 marks this as the collection's default member, which late-bound callers reach
		/// with plain indexing syntax. It returns the typed MainGroup rather than IDomBaseObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MainGroup get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Address is optional with no default value, so an omitted argument is sent as
		/// Type.Missing. Name defaults to an empty string, so a call with no arguments is legal.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MainGroup Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Address, [In] [MarshalAs(UnmanagedType.BStr)] string Name = "");
	}
}
