/*
 * Wraps a COM collection coclass of manufacturers, combining the common object members with
 * enumeration, indexing and adding. Hidden untyped accessors return IDomBaseObject, while the
 * visible ones return the typed Manufacturer. All bodies are extern InternalCall stubs, so each
 * call goes straight to the native collection through COM.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections;

namespace InteropDalralioDom
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5714224B-3015-11D5-B40D-00104B091E6B")]
	public partial class ManufacturersClass : IManufacturers, Manufacturers {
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
		/// Marked with the new-enumerator DispId -4 and restricted. The custom marshaler adapts the
		/// native IEnumVARIANT to IEnumerator, so foreach over this class iterates the native
		/// elements.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(537329668)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject get__Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Hidden generic add. Param is optional with no default value, so omitting it sends
		/// Type.Missing, and the result comes back as IDomBaseObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537329669)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject _Add([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// DispId 0 makes this the default member used by late-bound indexing. Index is a VARIANT
		/// passed unchanged to the native collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Manufacturer get_Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Both arguments are required: ManufacturerID crosses as a plain int and ManufacturerName
		/// as a BSTR. The new item comes back typed as Manufacturer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Manufacturer Add([In] int ManufacturerID, [In] [MarshalAs(UnmanagedType.BStr)] string ManufacturerName);
	}
}
