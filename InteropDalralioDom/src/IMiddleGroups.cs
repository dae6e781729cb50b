/*
 * Declares the dual COM interface for a collection of middle groups, adding typed Item and Add to
 * the base primary collection. The hidden _Item and _Add return the base object type, while the
 * typed Item and Add return MiddleGroup, and enumeration uses the standard new-enum member. Every
 * call is forwarded through the runtime to the native collection. Base members are redeclared with
 * new so that the vtable order matches.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom;

[Guid("571421DB-3015-11D5-B40D-00104B091E6B")]
[ComImport]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public partial interface IMiddleGroups : IDomBasePrimaryCollection
{
	[return: MarshalAs(UnmanagedType.Interface)]
	[DispId(536870924)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	new IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

	[DispId(536870925)]
	[return: MarshalAs(UnmanagedType.BStr)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	new string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

	[DispId(536870926)]
	[return: MarshalAs(UnmanagedType.BStr)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	new string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(536870922)]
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

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(536870941)]
	new void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

	/// <summary>
	/// The custom marshaler adapts the native enumerator returned under DispId -4 into an
	/// IEnumerator, which is what lets foreach walk the groups.
	/// </summary>
	[DispId(-4)]
	[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	new IEnumerator GetEnumerator();

	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(537329668)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

	[DispId(537329669)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new IDomBaseObject _Add([Optional][In][MarshalAs(UnmanagedType.Struct)] object Param);

	/// <summary>
	/// DispId 0 marks Item as the default member, so late-bound indexing on the collection arrives
	/// here.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(0)]
	[SpecialName]
	[return: MarshalAs(UnmanagedType.Interface)]
	new MiddleGroup get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

	/// <summary>
	/// Address is optional, so callers may omit it and a missing-argument marker is sent in its
	/// place; Name may be omitted too, and the created group is returned typed as MiddleGroup.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(536870928)]
	[return: MarshalAs(UnmanagedType.Interface)]
	new MiddleGroup Add([Optional][In][MarshalAs(UnmanagedType.Struct)] object Address, [In][MarshalAs(UnmanagedType.BStr)] string Name = "");
}
