/*
 * Declares the dual COM interface for a collection of medium types, extending the base primary
 * collection with typed access. Enumerating, indexing and adding all run on the native collection
 * through the runtime. The hidden _Item and _Add return the base object type, while Item and Add
 * return MediumType. Base members are redeclared with new in vtable order, so the sequence of
 * declarations must stay as it is.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom;

[ComImport]
[Guid("571421F9-3015-11D5-B40D-00104B091E6B")]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IMediumTypes : IDomBasePrimaryCollection
{
	[return: MarshalAs(UnmanagedType.Interface)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(536870924)]
	new IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(536870925)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

	[DispId(536870926)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.BStr)]
	new string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

	[DispId(536870922)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	new bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(536870939)]
	[return: MarshalAs(UnmanagedType.IUnknown)]
	new object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(536870941)]
	[SpecialName]
	[return: MarshalAs(UnmanagedType.Struct)]
	new object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

	[DispId(536870941)]
	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
	new void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

	/// <summary>
	/// DispId -4 is the standard new-enum member, so foreach and late-bound callers enumerate
	/// through it; the custom marshaler wraps the returned native enumerator as an IEnumerator.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(-4)]
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	new IEnumerator GetEnumerator();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(537329668)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(537329669)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new IDomBaseObject _Add([Optional][In][MarshalAs(UnmanagedType.Struct)] object Param);

	/// <summary>
	/// DispId 0 makes Item the default member, so late-bound callers can index the collection
	/// directly; Index is passed as a VARIANT, and the native collection decides how to look it up.
	/// </summary>
	[DispId(0)]
	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new MediumType get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

	/// <summary>
	/// ID is marshaled as a 16-bit short and the new element comes back typed as MediumType; if the
	/// native side rejects the addition, its failing HRESULT surfaces as an exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(536870928)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new MediumType Add([In] short ID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string ShortName);
}
