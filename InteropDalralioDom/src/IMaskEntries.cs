/*
 * Exposes a native collection of mask entries to .NET code as a COM interface, so callers can
 * enumerate it, fetch entries by index and create new ones. No member has a managed body, and the
 * runtime routes each call to the native object behind the interface. The members inherited from
 * the base collection are repeated first so the slot layout matches, and the typed indexer and Add
 * that return MaskEntry come after them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace InteropDalralioDom
{
	/// <summary>
	/// A ComImport interface builds its vtable from its own declarations in the order written,
	/// which is why the base members are repeated here with new; reordering, removing or inserting
	/// any member moves every later slot and sends calls to the wrong native method.
	/// </summary>
	[Guid("571421F7-3015-11D5-B40D-00104B091E6B")]
	[ComImport()]
	[TypeLibType((System.Int16)4176)]
	public interface IMaskEntries : IDomBasePrimaryCollection
	{
		[DispId(536870924)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		[SpecialName]
		[DispId(536870925)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
		[DispId(536870926)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
		[DispId(536870922)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
		[SpecialName]
		[DispId(536870939)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		/// <summary>
		/// Uses the same dispatch ID as get_UserData because the two are the read and write halves
		/// of one COM property keyed by a string.
		/// </summary>
		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		[DispId(-4)]
		[TypeLibFunc((System.Int16)1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		[SpecialName]
		[DispId(537329668)]
		[TypeLibFunc((System.Int16)64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(537329669)]
		[TypeLibFunc((System.Int16)64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
		/// <summary>
		/// Dispatch ID 0 marks this as the default member, so late-bound callers that index the
		/// collection reach it; Index travels as a VARIANT.
		/// </summary>
		[SpecialName]
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MaskEntry get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(536870928)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		MaskEntry Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int Address);
	}
}
