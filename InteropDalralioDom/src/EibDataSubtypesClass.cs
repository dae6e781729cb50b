/*
 * Declares the managed proxy for a COM collection class whose extern members the runtime forwards
 * to the native object. It repeats the shared members of EibDataSubtypeClass with the same
 * DispIds. It adds enumeration, a hidden indexer and adder that work with IDomBaseObject, and
 * public typed versions that return EibDataSubtype.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("57142264-3015-11D5-B40D-00104B091E6B")]
	public class EibDataSubtypesClass : IEibDataSubtypes, EibDataSubtypes
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870924)]
		public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870925)]
		[SpecialName]
		public virtual extern string get_Path([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDomBase Parent);
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870926)]
		public virtual extern string Format([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Format);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870939)]
		[SpecialName]
		public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870941)]
		[SpecialName]
		public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870941)]
		[SpecialName]
		public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		/// <summary>
		/// The custom marshaler turns the native IEnumVARIANT into an IEnumerator, which is what
		/// lets foreach walk the collection. DispId -4 is the standard new-enum member, and
		/// TypeLibFunc 1 is the restricted flag.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(-4)]
		[TypeLibFunc((short) 1)]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// TypeLibFunc 64 is the hidden flag, so this untyped indexer and _Add stay out of
		/// browsers. The Index VARIANT can carry either a number or a key.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		[DispId(537329668)]
		[SpecialName]
		public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(537329669)]
		[TypeLibFunc(64)]
		public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
		/// <summary>
		/// DispId 0 makes this the default member, so late-bound code that indexes the collection
		/// directly lands here and gets an EibDataSubtype.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0)]
		[SpecialName]
		public virtual extern EibDataSubtype get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// ID crosses as a 16-bit short and Name as a BSTR, and the new item comes back typed as
		/// EibDataSubtype.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870928)]
		public virtual extern EibDataSubtype Add([In] short ID, [In, MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
