/*
 * Exposes five COM classes as .NET types, so managed code can create each one from its CLSID and
 * call its members directly. Every member is an extern marked InternalCall, so the runtime
 * forwards each call to the underlying COM object. Strings cross as BSTR, object parameters as
 * VARIANT, and interfaces as interface pointers. Three classes are collections, sharing an
 * enumerator, a hidden item getter, a hidden generic add and a default indexer; two of them also
 * have an Add that takes an EibDataSubtype. The two single-element classes add Delete and
 * get_RelatedObject, and all five repeat the same base members with identical dispatch IDs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	#region PROJECTDATABASE.INCLUDE
	[ComImport,
		ClassInterface(ClassInterfaceType.None),
		Guid("5812421D-D6FC-4C88-9CD7-B4AA9515CE0A")]
	public partial class ChannelDatapointsClass : IChannelDatapoints, ChannelDatapoints
	{
		/// <summary>
		/// ComImport plus the Guid makes new ChannelDatapointsClass() create the COM object
		/// registered under that CLSID. ClassInterfaceType.None means no class interface is
		/// generated, so callers reach these members through the implemented interfaces. GetObject
		/// sends Path as a BSTR and returns the result as an IDomBase interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		/// <summary>
		/// Parent is optional, and omitting it passes a null interface pointer; the returned BSTR
		/// is converted to a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		/// <summary>
		/// When Format is omitted, the compiler copies the default from this signature into each
		/// call site, so changing it here affects only callers that are recompiled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		/// <summary>
		/// The result is returned as a raw IUnknown, so callers receive an untyped object and must
		/// cast it to the interface they expect; a cast the COM object does not support throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		/// <summary>
		/// get_UserData and set_UserData share one DispId because they are the get and put sides of
		/// the same dispatch member, so their IDs must stay identical.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		/// <summary>
		/// pVal is marshaled as a VARIANT, so only managed values that have a VARIANT mapping can
		/// be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM, and the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, which is what lets foreach work over this collection.
		/// FRestricted affects type-library consumers such as scripts, not calls from C#.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// This getter is hidden from type browsers; it takes the same VARIANT index as the indexer
		/// but returns the base IDomBaseObject instead of ChannelDatapoint.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329668)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Optional lets callers leave out Param, and C# then passes Type.Missing, which is
		/// marshaled as a missing VARIANT argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537329669)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// DispId 0 marks the default member, so late-bound callers that index the object reach
		/// this getter. Index is passed as a VARIANT, and which index values are accepted is
		/// decided by the COM object.
		/// </summary>
		[DispId(0)]
		public virtual extern ChannelDatapoint this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Typed counterpart to the hidden _Add: it sends the subtype as an interface pointer and
		/// returns the result already typed as ChannelDatapoint, so no cast is needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ChannelDatapoint Add([In, MarshalAs(UnmanagedType.Interface)] EibDataSubtype Type);
	}
	#endregion

	#region PROJECTINSTANCE.INCLUDE
	/// <summary>
	/// Single-element class with its own CLSID, carrying the shared base members plus Delete and
	/// get_RelatedObject but no enumerator or indexer. Unlike the three collection classes, it is
	/// not declared partial.
	/// </summary>
	[ComImport,
		Guid("5C60B8BB-6855-41BF-84BB-A41427456618"),
		ClassInterface(ClassInterfaceType.None)]
	public class ChannelInstanceParameterClass : IChannelInstanceParameter, ChannelInstanceParameter
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Delete takes no arguments and returns nothing, so a failing HRESULT from the COM object
		/// reaches the caller only as a thrown exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870923)]
		public virtual extern void Delete();

		/// <summary>
		/// Name is sent as a BSTR and the result comes back as an IDomBase pointer, so callers cast
		/// it to a narrower interface when they need one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}

	[ComImport,
		ClassInterface(ClassInterfaceType.None),
		Guid("6065206A-34F4-4918-B062-E8FB6CBC31CC")]
	public partial class ChannelInstanceParametersClass : IChannelInstanceParameters, ChannelInstanceParameters
	{
		/// <summary>
		/// This collection has the same base members and enumeration members as
		/// ChannelDatapointsClass but no typed Add, so additions can go only through the hidden
		/// _Add.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// The attribute order differs from the other enumerators, which has no effect: DispId -4
		/// and the custom marshaler work the same way here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329668)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// As in the other collections, Param may be omitted, in which case it is marshaled as a
		/// missing VARIANT argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(537329669)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// The default member returns elements typed as ChannelInstanceParameter, whereas get__Item
		/// returns only IDomBaseObject.
		/// </summary>
		[DispId(0)]
		public virtual extern ChannelInstanceParameter this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	#endregion

	#region PROJECTINTERFACEOBJECT.INCLUDE
	/// <summary>
	/// This class has the same member set and dispatch IDs as ChannelInstanceParameterClass and
	/// differs only in its CLSID and the interfaces it implements.
	/// </summary>
	[ComImport,
		Guid("0F6A31FA-AF70-4CB5-8EE0-D84A544D4393"),
		ClassInterface(ClassInterfaceType.None)]
	public class ChannelParameterClass : IChannelParameter, ChannelParameter
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Delete shares DispId 536870923 with the other single-element class, so late-bound
		/// callers reach both the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870923)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}

	[ComImport,
		ClassInterface(ClassInterfaceType.None),
		Guid("932B5740-3FC9-43D8-8B5A-6D4CC5F2A7E0")]
	public partial class ChannelParametersClass : IChannelParameters, ChannelParameters
	{
		/// <summary>
		/// This class mirrors ChannelDatapointsClass member for member, with ChannelParameter as
		/// the element type for both the indexer and Add.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// The custom marshaler converts the COM enumerator into an IEnumerator, so foreach over
		/// ChannelParametersClass yields each element as an object that callers cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537329668)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537329669)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// Because this indexer holds DispId 0, late-bound indexing reaches it rather than
		/// get__Item.
		/// </summary>
		[DispId(0)]
		public virtual extern ChannelParameter this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Add has the same signature as the Add in ChannelDatapointsClass except that its return
		/// value is typed as ChannelParameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ChannelParameter Add([In, MarshalAs(UnmanagedType.Interface)] EibDataSubtype Type);
	}
	#endregion
}
