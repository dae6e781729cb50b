/*
 * Declares COM interop interfaces through which managed code calls a native device-template object
 * model: two collection interfaces of templates and one each of communication objects and
 * parameters, plus a single parameter object. Every call goes through the COM object behind the
 * interface, with strings passed as BSTRs and loosely typed values as VARIANTs. Members are
 * matched to the native interface by declaration order and dispatch id, so the layout of each
 * interface has to stay as written.
 */
namespace InteropDalralioDom {
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.CustomMarshalers;

	/// <summary>
	/// ComImport with this Guid binds the interface to the native IID; TypeLibType 4176 marks it
	/// dual and dispatchable, so calls use its vtable slots in declaration order.
	/// </summary>
	[Guid("571421E6-3015-11D5-B40D-00104B091E6B")]
	[ComImport]
	[TypeLibType((short)4176)]
	public interface IDeviceTemplateCommunicationObjects : IDomBasePrimaryCollection {
		/// <summary>
		/// Slot order follows declaration order here, so moving or removing any member shifts every
		/// later slot and calls the wrong native method.
		/// </summary>
		[DispId(536870924)]
		IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

		[DispId(536870925)]
		string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);

		[DispId(536870926)]
		string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");

		[DispId(536870922)]
		bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

		/// <summary>
		/// The service comes back as a raw IUnknown, so callers must cast it to the interface they
		/// expect.
		/// </summary>
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

		/// <summary>
		/// Getter and setter share one dispatch id because they are the get and put halves of the
		/// same COM property.
		/// </summary>
		[DispId(536870941)]
		object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

		[DispId(536870941)]
		void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

		/// <summary>
		/// Dispatch id -4 is the standard new-enum id; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach works over the collection.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Hidden untyped indexer returning the base object type; the Index VARIANT is handed to
		/// the native side unchanged.
		/// </summary>
		[DispId(537329668)]
		[TypeLibFunc((short)0x40)]
		IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);

		/// <summary>
		/// Param is marked Optional, so callers may leave it out and the interop layer supplies a
		/// missing-argument value.
		/// </summary>
		[DispId(537329669)]
		[TypeLibFunc((short)0x40)]
		IDomBaseObject _Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Param);

		/// <summary>
		/// Dispatch id 0 makes this the default member, so late-bound callers reach it by indexing
		/// the collection directly.
		/// </summary>
		[DispId(0)]
		DeviceTemplateCommunicationObject get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);
	}

	/// <summary>
	/// Single-object counterpart of the collections, with the same dual, dispatchable interop
	/// binding.
	/// </summary>
	[Guid("571421B5-3015-11D5-B40D-00104B091E6B")]
	[ComImport]
	[TypeLibType((short)4176)]
	public interface IDeviceTemplateParameter : IDomBaseObject {
		[DispId(536870924)]
		IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

		[DispId(536870925)]
		string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);

		[DispId(536870926)]
		string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");

		[DispId(536870922)]
		bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

		[DispId(536870941)]
		object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

		[DispId(536870941)]
		void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

		/// <summary>
		/// Calls the native delete on the object behind this interface.
		/// </summary>
		[DispId(536870923)]
		void Delete();

		/// <summary>
		/// Looks up a related object by Name and returns it as the base IDomBase interface.
		/// </summary>
		[DispId(536870938)]
		IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);
	}

	/// <summary>
	/// Collection of parameter objects, laid out slot for slot like the communication-object
	/// collection above.
	/// </summary>
	[Guid("571421E8-3015-11D5-B40D-00104B091E6B")]
	[ComImport]
	[TypeLibType((short)4176)]
	public interface IDeviceTemplateParameters : IDomBasePrimaryCollection {
		[DispId(536870924)]
		IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

		[DispId(536870925)]
		string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);

		[DispId(536870926)]
		string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");

		[DispId(536870922)]
		bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

		[DispId(536870941)]
		object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

		[DispId(536870941)]
		void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

		[DispId(-4)]
		[TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		System.Collections.IEnumerator GetEnumerator();

		[DispId(537329668)]
		[TypeLibFunc((short)0x40)]
		IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);

		[DispId(537329669)]
		[TypeLibFunc((short)0x40)]
		IDomBaseObject _Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Param);

		[DispId(0)]
		DeviceTemplateParameter get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);
	}

	/// <summary>
	/// Collection of templates; beyond the shared collection members it adds a typed Add that
	/// creates a template.
	/// </summary>
	[Guid("571421E5-3015-11D5-B40D-00104B091E6B")]
	[ComImport]
	[TypeLibType((short)4176)]
	public interface IDeviceTemplates : IDomBasePrimaryCollection {
		[DispId(536870924)]
		IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

		[DispId(536870925)]
		string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);

		[DispId(536870926)]
		string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");

		[DispId(536870922)]
		bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

		[DispId(536870941)]
		object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

		[DispId(536870941)]
		void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

		[DispId(-4)]
		[TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		System.Collections.IEnumerator GetEnumerator();

		[DispId(537329668)]
		[TypeLibFunc((short)0x40)]
		IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);

		[DispId(537329669)]
		[TypeLibFunc((short)0x40)]
		IDomBaseObject _Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Param);

		[DispId(0)]
		DeviceTemplate get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);

		/// <summary>
		/// Number is marshaled as a 16-bit short; the catalog entry and the two application
		/// programs go across as COM interface pointers.
		/// </summary>
		[DispId(536870928)]
		DeviceTemplate Add([In] short Number, [MarshalAs(UnmanagedType.Interface), In] CatalogEntry CatalogEntry, [MarshalAs(UnmanagedType.Interface), In] ApplicationProgram ApplicationProgram, [MarshalAs(UnmanagedType.Interface), In] ApplicationProgram PEIProgram);
	}
}
