/*
 * Declares managed views of native COM objects so that C# code can call them: a type-library
 * reader (ITypeLib), a parameter object and its collection, and two creatable classes for a line
 * and a line collection. None of this runs managed logic. Every method is either an interface slot
 * or extern, and the runtime forwards each call to the native object, marshaling arguments as the
 * attributes specify. The collections hand out items as interfaces: callers read or create items
 * through get_Item or Add, and walk them with foreach through GetEnumerator.
 */
using System.Runtime.CompilerServices;
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace InteropDalralioDom {
	/// <summary>
	/// This interface is reached only through IUnknown, so calls are dispatched by vtable slot. The
	/// order of the methods below must match the native layout, and moving or inserting one makes
	/// every later call reach the wrong native method.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00020402-0000-0000-C000-000000000046")]
	[ComConversionLoss]
	public interface ITypeLib {
		/// <summary>
		/// The count comes back through an out parameter rather than a return value, because the
		/// declared signature keeps the native result code hidden.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoteGetTypeInfoCount([Out] out uint pcTInfo);
		/// <summary>
		/// The custom marshaler turns the returned native type-info pointer into a managed Type, so
		/// callers never handle the raw pointer; GetTypeInfoOfGuid and RemoteFindName do the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetTypeInfo([In] uint Index, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [Out] out Type ppTInfo);
		/// <summary>
		/// Index counts from zero up to the count reported by RemoteGetTypeInfoCount.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetTypeInfoType([In] uint Index, [Out] out tagTYPEKIND pTKind);
		/// <summary>
		/// guid is passed by ref because the native method takes a pointer to it, so the value is
		/// read from the caller's own variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetTypeInfoOfGuid([In] ref Guid guid, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [Out] out Type ppTInfo);
		/// <summary>
		/// ppTLibAttr is a raw IntPtr, so no structure is marshaled here and the caller must read
		/// the memory behind it itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoteGetLibAttr([Out] IntPtr ppTLibAttr, [Out][ComAliasName("InteropDalralioDom.DWORD")] out uint pDummy);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetTypeComp([Out][MarshalAs(UnmanagedType.Interface)] out ITypeComp ppTComp);
		/// <summary>
		/// Each string comes back as a BSTR, which the marshaler copies into a managed string and
		/// frees.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoteGetDocumentation([In] int Index, [In] uint refPtrFlags, [Out][MarshalAs(UnmanagedType.BStr)] out string pBstrName, [Out][MarshalAs(UnmanagedType.BStr)] out string pBstrDocString, [Out] out uint pdwHelpContext, [Out][MarshalAs(UnmanagedType.BStr)] out string pBstrHelpFile);
		/// <summary>
		/// pfName is an int rather than a bool, so callers test it for nonzero instead of comparing
		/// it with true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoteIsName([In][MarshalAs(UnmanagedType.LPWStr)] string szNameBuf, [In] uint lHashVal, [Out] out int pfName, [Out][MarshalAs(UnmanagedType.BStr)] out string pBstrLibName);
		/// <summary>
		/// pcFound is passed in both directions: the caller sets it before the call and reads it
		/// again afterward.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoteFindName([In][MarshalAs(UnmanagedType.LPWStr)] string szNameBuf, [In] uint lHashVal, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [Out] out Type ppTInfo, [Out] out int rgMemId, [In][Out] ref ushort pcFound, [MarshalAs(UnmanagedType.BStr)] [Out] out string pBstrLibName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LocalReleaseTLibAttr();
	}

	[ComImport]
	[Guid("571421CB-3015-11D5-B40D-00104B091E6B")]
	[TypeLibType(4176)]
	public partial interface IUIParameter : IDomBaseObject {
		/// <summary>
		/// The interface has no InterfaceType attribute, so it is treated as dual. Callers can bind
		/// either through the vtable, in declaration order, or by the DispId on each member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

		/// <summary>
		/// Parent defaults to null, so callers may omit it, and the native object then receives a
		/// null interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

		/// <summary>
		/// The service comes back as a plain IUnknown wrapped as object, so callers must cast it to
		/// the interface they expect; a wrong cast throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[SpecialName]
		object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

		/// <summary>
		/// The UserData getter and setter share one dispatch id, so late-bound callers see a single
		/// keyed property. Its value travels as a VARIANT and can hold any type the marshaler can
		/// convert.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[SpecialName]
		void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870923)]
		void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
	}

	[ComImport]
	[TypeLibType(4176)]
	[Guid("57142204-3015-11D5-B40D-00104B091E6B")]
	public interface IUIParameters : IDomBasePrimaryCollection {
		/// <summary>
		/// The object members are listed again here with the same DispIds, so early-bound and
		/// late-bound calls on the collection reach the same native methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[SpecialName]
		object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[SpecialName]
		void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// DispId -4 is the standard COM id for the enumerator member. The custom marshaler wraps
		/// the native enumerator as an IEnumerator, which lets foreach walk the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		/// <summary>
		/// get__Item and _Add return the base IDomBaseObject, while get_Item and Add below return
		/// UIParameter directly and spare the caller a cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537329668)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537329669)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBaseObject _Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// DispId 0 makes get_Item the default member, so late-bound callers can index the
		/// collection without naming Item. Index travels as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		UIParameter get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Unlike LinesClass.Add, this Add takes no arguments and returns the new entry typed as
		/// UIParameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UIParameter Add();
	}

	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("57142212-3015-11D5-B40D-00104B091E6B")]
	public partial class LineClass : ILine, Line {
		/// <summary>
		/// Because the class is ComImport with a Guid, new LineClass() asks COM to create the
		/// native object with that class id. ClassInterfaceType.None means no class interface is
		/// generated, so the members are reached only through ILine and Line. Each virtual extern
		/// method is routed by the runtime to the matching native member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[SpecialName]
		public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

		/// <summary>
		/// This getter and set_UserData below share one DispId, and together they form the keyed
		/// UserData property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[SpecialName]
		public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Delete acts on the native object; the managed wrapper still exists after the call
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870923)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		public virtual extern IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
	}

	[ComImport]
	[Guid("57142241-3015-11D5-B40D-00104B091E6B")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class LinesClass : ILines, Lines {
		/// <summary>
		/// As with LineClass, constructing this class creates the native object for this Guid, and
		/// callers reach it only through ILines and Lines.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[SpecialName]
		public virtual extern string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[SpecialName]
		public virtual extern object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		public virtual extern object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870941)]
		[SpecialName]
		public virtual extern void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// foreach over a LinesClass goes through this method, which wraps the native enumerator as
		/// an IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537329668)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		[TypeLibFunc(64)]
		public virtual extern IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(537329669)]
		[TypeLibFunc(64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBaseObject _Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Param);

		/// <summary>
		/// Returns the item typed as Line. Index is a VARIANT, and DispId 0 makes this the default
		/// member for late-bound indexing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		public virtual extern Line get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Both arguments may be omitted: Address is marked optional and Name has a default, so
		/// Add() alone is a valid call from C#.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870928)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Line Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Address, [In][MarshalAs(UnmanagedType.BStr)] string Name = "");
	}
}
