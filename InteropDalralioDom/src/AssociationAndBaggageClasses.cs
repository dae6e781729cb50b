/*
 * Lets .NET code call objects that live in an unmanaged COM component. Each class is marked
 * ComImport with a fixed GUID, and every method is an InternalCall extern, so the runtime forwards
 * the call to the COM object instead of running a managed body. Because none of the methods set
 * PreserveSig, a failing HRESULT from the component becomes a managed exception rather than a
 * return value. Strings cross as BSTRs, object values as VARIANTs, and results as interface
 * pointers that the runtime wraps, as each MarshalAs attribute says. Five classes share one set of
 * object members, and the collection, baggage and handler classes add their own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	// Coclasses
	[Guid("5714220D-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public partial class AssociationClass : IAssociation, Association
	{
		/// <summary>
		/// Sends the path as a BSTR and gets back an IDomBase interface pointer. DispId 536870924
		/// is the number late-bound callers use to reach this member, so it has to match the
		/// component's type library.
		/// </summary>
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In]string Path);

		/// <summary>
		/// SpecialName marks this as the getter of a parameterized Path property. Parent defaults
		/// to null, which travels as a null interface pointer when the caller leaves it out.
		/// </summary>
		[DispId(536870925), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([MarshalAs(UnmanagedType.Interface), In]IDomBase Parent = null);

		/// <summary>
		/// The C# compiler writes the Format default into each call site, so changing it here only
		/// affects callers that are recompiled against this file.
		/// </summary>
		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([MarshalAs(UnmanagedType.BStr), In]string Format = "");

		/// <summary>
		/// The return has no MarshalAs, so the runtime's default COM conversion for bool turns the
		/// component's answer into a managed bool.
		/// </summary>
		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In]string Expression);

		/// <summary>
		/// Service comes back as a raw IUnknown rather than a typed interface, so callers must cast
		/// it to the interface they expect. A cast the object does not support throws
		/// InvalidCastException.
		/// </summary>
		[DispId(536870939), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In]string Service);

		/// <summary>
		/// UserData is a keyed property, and the getter converts the stored VARIANT into a managed
		/// object.
		/// </summary>
		[DispId(536870941), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In]string Key);

		/// <summary>
		/// Shares DispId 536870941 with the getter because the two are the get and put halves of
		/// one COM property. pVal is converted from object to VARIANT on the way in.
		/// </summary>
		[DispId(536870941), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In]string Key, [MarshalAs(UnmanagedType.Struct), In]object pVal);

		/// <summary>
		/// Takes and returns nothing. A failure reported by the component surfaces only as an
		/// exception.
		/// </summary>
		[DispId(536870923), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete();

		/// <summary>
		/// Looks up a related object by a name string and returns it as IDomBase, the same type
		/// GetObject returns.
		/// </summary>
		[DispId(536870938), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In]string Name);
	}

	/// <summary>
	/// Repeats the AssociationClass member list with the same dispatch numbers. Only the GUID and
	/// the implemented interfaces differ, so a changed dispatch number has to be edited in every
	/// class that repeats it.
	/// </summary>
	[Guid("5714221C-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class AssociationTemplateClass : IAssociationTemplate, AssociationTemplate
	{
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In]string Path);

		[DispId(536870925), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([MarshalAs(UnmanagedType.Interface), In]IDomBase Parent = null);

		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([MarshalAs(UnmanagedType.BStr), In]string Format = "");

		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In]string Expression);

		[DispId(536870939), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In]string Service);

		[DispId(536870941), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In]string Key);

		[DispId(536870941), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In]string Key, [MarshalAs(UnmanagedType.Struct), In]object pVal);

		[DispId(536870923), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete();

		[DispId(536870938), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In]string Name);
	}

	/// <summary>
	/// A collection wrapper: it keeps the shared object members but has no Delete or RelatedObject,
	/// and instead offers enumeration, indexing and Add.
	/// </summary>
	[Guid("5714224F-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class AssociationTemplatesClass : IAssociationTemplates, AssociationTemplates
	{
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In]string Path);

		[DispId(536870925), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([MarshalAs(UnmanagedType.Interface), In]IDomBase Parent = null);

		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([MarshalAs(UnmanagedType.BStr), In]string Format = "");

		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In]string Expression);

		[DispId(536870939), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In]string Service);

		[DispId(536870941), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In]string Key);

		[DispId(536870941), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In]string Key, [MarshalAs(UnmanagedType.Struct), In]object pVal);

		/// <summary>
		/// DispId -4 is the standard COM new-enum slot. The custom marshaler turns the returned
		/// IEnumVARIANT into a .NET IEnumerator, which is what lets foreach walk the collection.
		/// FRestricted keeps it out of type-library browsers.
		/// </summary>
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// FHidden marks this as the untyped indexer returning IDomBaseObject. get_Item below is
		/// the typed form that callers normally see.
		/// </summary>
		[DispId(537329668), MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In]object Index);

		/// <summary>
		/// Param, like the Index arguments, is an object marshalled as a VARIANT, so its type is
		/// checked inside the component rather than at compile time.
		/// </summary>
		[DispId(537329669), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject _Add([MarshalAs(UnmanagedType.Struct), Optional, In]object Param);

		/// <summary>
		/// DispId 0 makes Item the default member, so late-bound callers can index the collection
		/// without naming Item. Here it yields an AssociationTemplate.
		/// </summary>
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AssociationTemplate get_Item([MarshalAs(UnmanagedType.Struct), In]object Index);

		/// <summary>
		/// Requires a GroupAddressTemplate interface pointer and returns an AssociationTemplate,
		/// where the hidden _Add returns only the base IDomBaseObject.
		/// </summary>
		[DispId(536870928), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AssociationTemplate Add([MarshalAs(UnmanagedType.Interface), In]GroupAddressTemplate GroupAddressTemplate);
	}

	[Guid("5714223A-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public partial class AssociationsClass : IAssociations, Associations
	{
		/// <summary>
		/// Mirrors AssociationTemplatesClass member for member with the same dispatch numbers. The
		/// element type is Association instead of AssociationTemplate, and Add takes a
		/// GroupAddress.
		/// </summary>
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In]string Path);

		[DispId(536870925), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([MarshalAs(UnmanagedType.Interface), In]IDomBase Parent = null);

		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([MarshalAs(UnmanagedType.BStr), In]string Format = "");

		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In]string Expression);

		[DispId(536870939), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In]string Service);

		[DispId(536870941), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In]string Key);

		[DispId(536870941), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In]string Key, [MarshalAs(UnmanagedType.Struct), In]object pVal);

		/// <summary>
		/// The attributes are listed in a different order than in the template collection, which
		/// has no effect because attribute order does not matter.
		/// </summary>
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[DispId(537329668), MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In]object Index);

		[DispId(537329669), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject _Add([MarshalAs(UnmanagedType.Struct), Optional, In]object Param);

		/// <summary>
		/// The typed default indexer, returning an Association for the VARIANT index.
		/// </summary>
		[DispId(0), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Association get_Item([MarshalAs(UnmanagedType.Struct), In]object Index);

		/// <summary>
		/// Takes a GroupAddress interface pointer and returns the Association typed result.
		/// </summary>
		[DispId(536870928), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Association Add([MarshalAs(UnmanagedType.Interface), In]GroupAddress GroupAddress);
	}

	/// <summary>
	/// Carries the full single-object member set shared with AssociationClass, plus two members
	/// numbered in a separate dispatch range starting at 536903681.
	/// </summary>
	[Guid("B990651D-B484-4851-BE2D-64C533DF2987"), ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class BaggageClass : IBaggage, Baggage
	{
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In]string Path);

		[DispId(536870925), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([MarshalAs(UnmanagedType.Interface), In]IDomBase Parent = null);

		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([MarshalAs(UnmanagedType.BStr), In]string Format = "");

		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Predicate([MarshalAs(UnmanagedType.BStr), In]string Expression);

		[DispId(536870939), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([MarshalAs(UnmanagedType.BStr), In]string Service);

		[DispId(536870941), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([MarshalAs(UnmanagedType.BStr), In]string Key);

		[DispId(536870941), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		public virtual extern void set_UserData([MarshalAs(UnmanagedType.BStr), In]string Key, [MarshalAs(UnmanagedType.Struct), In]object pVal);

		[DispId(536870923), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete();

		[DispId(536870938), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In]string Name);

		/// <summary>
		/// Sends FileName as a BSTR and Compression as a signed 16-bit value, so only -32768
		/// through 32767 can be passed.
		/// </summary>
		[DispId(536903681), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LoadFile([MarshalAs(UnmanagedType.BStr), In]string FileName, [In]short Compression);

		/// <summary>
		/// Takes no arguments. Nothing in this wrapper enforces an order between LoadFile and
		/// Install, so any sequencing lies with the caller or the component.
		/// </summary>
		[DispId(536903682), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Install();
	}

	/// <summary>
	/// The only class here with FCanCreate in its type-library flags. Unlike the others, its
	/// methods carry no DispId and implement none of the shared object members.
	/// </summary>
	[Guid("3E19F7DE-C1D1-41F6-9846-1069A4FEF9FA"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class BaggageHandlerClass : IBaggageHandler, BaggageHandler
	{
		/// <summary>
		/// cObjects is an unsigned 32-bit count passed unchanged. ppObjects goes by reference as an
		/// IUnknown and is marked In, so it is marshalled toward the component only.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void EnsureBaggageInstalled([In]uint cObjects, [MarshalAs(UnmanagedType.IUnknown), In]ref object ppObjects);

		/// <summary>
		/// pManuf goes as a raw IUnknown. lDays is unsigned 16-bit, so day counts run from 0 to
		/// 65535 and a negative count cannot be expressed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveBaggages([MarshalAs(UnmanagedType.IUnknown), In]object pManuf, [In]ushort lDays);
	}
}
