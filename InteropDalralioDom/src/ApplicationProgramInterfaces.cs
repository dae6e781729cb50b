/*
 * Declares managed views of COM interfaces so .NET code can call an external object model through
 * the runtime's COM interop layer. The object model includes two typed collections, one of
 * application instances and one of channel request parameters, plus interfaces for a program, a
 * program channel and a channel request parameter. Each interface repeats its base interface's
 * members with new, in the base order, before adding its own, so the runtime lays out method slots
 * the way the native object expects. Strings travel as BSTR and untyped values as VARIANT. The
 * interfaces hold no state, and each call is forwarded to the native object behind the reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace InteropDalralioDom
{
	/// <summary>
	/// The Guid must match the native interface identifier, because casting a COM object to this
	/// type makes the runtime query for it; a mismatch makes the cast throw InvalidCastException.
	/// </summary>
	[Guid("52B240A1-669C-44A5-B269-CB977ED4D6F9"), TypeLibType(4176), ComImport]
	public interface IApplicationInstances : IDomBasePrimaryCollection
	{
		/// <summary>
		/// A ComImport interface does not get slots for inherited members, so each base member is
		/// redeclared here with new, in base order; moving or dropping one shifts every later slot
		/// and calls the wrong native method.
		/// </summary>
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		/// <summary>
		/// SpecialName marks this as the accessor of a parameterized Path property, which C# cannot
		/// declare, so callers invoke get_Path directly; omitting Parent compiles null into the
		/// call.
		/// </summary>
		[DispId(536870925), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		/// <summary>
		/// Optional defaults are compiled into each call site, so editing this default only affects
		/// callers that are recompiled.
		/// </summary>
		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		/// <summary>
		/// Without PreserveSig, a failing native HRESULT is thrown as an exception rather than
		/// returned, and the bool is read from the method's return value.
		/// </summary>
		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		/// <summary>
		/// UnmanagedType.IUnknown hands back the raw COM object; casting it to a specific interface
		/// performs a QueryInterface, which throws if the service object lacks that interface.
		/// </summary>
		[DispId(536870939), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		/// <summary>
		/// An object marked UnmanagedType.Struct is marshaled as a VARIANT, so the result arrives
		/// as the boxed .NET type that matches the variant's type.
		/// </summary>
		[DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		/// <summary>
		/// This shares the getter's DispId because both are accessors of one keyed property; pVal
		/// becomes a VARIANT chosen by its runtime type, so a boxed int goes out as VT_I4.
		/// </summary>
		[DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM; the custom marshaler wraps the native
		/// IEnumVARIANT as an IEnumerator, which is what lets foreach iterate the collection.
		/// </summary>
		[DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The untyped base indexer and adder stay declared to keep slot order, alongside the typed
		/// get_Item and Add below.
		/// </summary>
		[DispId(537329668), SpecialName, TypeLibFunc(64), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Optional marks Param as omittable in metadata without declaring a default value.
		/// </summary>
		[DispId(537329669), TypeLibFunc(64), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// DispId 0 makes this the collection's default member; Index is a VARIANT, so any boxed
		/// value can be passed, and the native collection decides how to interpret it.
		/// </summary>
		[DispId(0), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		ApplicationInstance get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		
		/// <summary>
		/// Template is passed as an interface pointer, and the new element comes back already typed
		/// as ApplicationInstance.
		/// </summary>
		[DispId(536870928), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		ApplicationInstance Add([In, MarshalAs(UnmanagedType.Interface)] ApplicationTemplate Template);
	}

	[Guid("571421C7-3015-11D5-B40D-00104B091E6B"), TypeLibType(4176), ComImport]
	public partial interface IApplicationProgram : IDomBaseObject
	{
		/// <summary>
		/// The shared base members come first and keep the base order; only after them come the
		/// Attribute accessors that this interface adds.
		/// </summary>
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		[DispId(536870925), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		[DispId(536870939), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		[DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		[DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Delete returns nothing, and a native failure surfaces as an exception because the
		/// signature is not PreserveSig.
		/// </summary>
		[DispId(536870923), MethodImpl(MethodImplOptions.InternalCall)]
		new void Delete();

		/// <summary>
		/// The related object is looked up by Name and returned as the base IDomBase type, so
		/// callers cast it to the interface they need.
		/// </summary>
		[DispId(536870938), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// get_Attribute and set_Attribute share one DispId as the two accessors of a string-keyed
		/// property, and both the key and the value travel as BSTR.
		/// </summary>
		[DispId(536936459), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		string get_Attribute([In, MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// The new value comes last, after the key, following the COM convention that a property
		/// put passes its value as the final parameter.
		/// </summary>
		[DispId(536936459), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
		void set_Attribute([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
	}

	/// <summary>
	/// This interface declares no members of its own; its distinct Guid is what a cast to this type
	/// queries the native object for.
	/// </summary>
	[Guid("38B9CFDF-7054-4D93-93BF-9F5F51D4037F"), TypeLibType(4176), ComImport]
	public interface IApplicationProgramChannel : IDomBaseObject
	{
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		[DispId(536870925), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		[DispId(536870939), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		[DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		[DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		[DispId(536870923), MethodImpl(MethodImplOptions.InternalCall)]
		new void Delete();

		[DispId(536870938), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}

	/// <summary>
	/// This interface has the same layout as the channel interface above, so the two differ only in
	/// the Guid that casts query for.
	/// </summary>
	[Guid("FC22EA5E-A265-43B6-A77C-1993D37B1913"), TypeLibType(4176), ComImport]
	public interface IApplicationProgramChannelReqParam : IDomBaseObject
	{
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		[DispId(536870925), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		[DispId(536870939), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		[DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		[DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		[DispId(536870923), MethodImpl(MethodImplOptions.InternalCall)]
		new void Delete();

		[DispId(536870938), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}

	/// <summary>
	/// This collection follows the same pattern as IApplicationInstances: the base members are
	/// redeclared first, then a typed indexer and adder are added.
	/// </summary>
	[Guid("88A24194-64BC-487F-9C3C-67A23CB36103"), TypeLibType(4176), ComImport]
	public interface IApplicationProgramChannelReqParams : IDomBasePrimaryCollection
	{
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		[DispId(536870925), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		[DispId(536870939), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		[DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		[DispId(536870941), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		[DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(537329668), SpecialName, TypeLibFunc(64), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(537329669), TypeLibFunc(64), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// DispId 0 makes this the default member; it returns the element typed as
		/// ApplicationProgramChannelReqParam instead of the base IDomBaseObject.
		/// </summary>
		[DispId(0), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		ApplicationProgramChannelReqParam get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// The new request parameter is built from a UIParameter, which is passed as an interface
		/// pointer, and the created element is returned.
		/// </summary>
		[DispId(536870928), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
		ApplicationProgramChannelReqParam Add([In, MarshalAs(UnmanagedType.Interface)] UIParameter Parameter);
	}
}
