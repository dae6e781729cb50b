/*
 * Managed bindings for three COM collection and object classes (Symbols, UIParameter,
 * UIParameters), a dispatch event interface with matching delegates, and several fixed-layout
 * structs and enums used by OLE automation. Every class method is an extern InternalCall with no
 * managed body, so each call goes through the runtime's COM interop layer to the object created
 * from the class Guid, and no state is held on the managed side. SymbolsClass and
 * UIParametersClass are collections: callers enumerate through GetEnumerator, index through
 * get_Item at dispatch id 0, and create entries with Add, while the hidden get__Item and _Add
 * return the weaker base type. The struct fields use sequential layout with an explicit Pack, so
 * their order and types decide the native memory image and must not be reordered.
 */
namespace InteropDalralioDom
{
	/// <summary>
	/// ComImport with a Guid makes `new SymbolsClass()` ask COM to create the object registered
	/// under that class id. ClassInterfaceType.None means no extra class interface is produced, so
	/// late-bound callers reach the members through the ISymbols and Symbols interfaces it
	/// implements.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("57142262-3015-11D5-B40D-00104B091E6B")]
	public class SymbolsClass : ISymbols, Symbols
	{
		/// <summary>
		/// Path is sent as a BSTR and the returned interface pointer is wrapped in a runtime
		/// callable wrapper typed as IDomBase. The COM object resolves the path, and because this
		/// is not PreserveSig, a failing HRESULT is thrown as an exception rather than returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870924)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

		/// <summary>
		/// Parent is optional and defaults to null, which is sent as a null interface pointer. The
		/// BSTR result is copied into a managed string. C# bakes this default into each call site,
		/// so changing it only takes effect after callers are recompiled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870925)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_Path([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Parent = null);

		/// <summary>
		/// The parameter shares the method's name and has a compile-time default, so callers may
		/// omit it. The result comes back as a BSTR converted to a managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870926)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string Format([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Format = "");

		/// <summary>
		/// With no MarshalAs on the return, the bool of a COM interop method is marshaled as a
		/// VARIANT_BOOL. The COM object evaluates Expression, and a failing HRESULT surfaces as an
		/// exception, not as false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870922)]
		public virtual extern bool Predicate([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Expression);

		/// <summary>
		/// The result is marshaled as a plain IUnknown, so callers get an untyped object and must
		/// cast it to the interface they need. That cast runs a QueryInterface and throws
		/// InvalidCastException if the service object does not support it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870939)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		public virtual extern object get_Service([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Service);

		/// <summary>
		/// The value comes back as a VARIANT that is converted to the matching managed type, for
		/// example VT_I4 to int, VT_BSTR to string and VT_EMPTY to null. Callers must check the
		/// runtime type before casting.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870941)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object get_UserData([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);

		/// <summary>
		/// This has the same dispatch id as get_UserData, which is how COM pairs the get and put
		/// halves of one property. pVal is packed into a VARIANT by its runtime type, so an int is
		/// sent as VT_I4, a string as VT_BSTR and null as VT_EMPTY.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870941)]
		public virtual extern void set_UserData([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// Dispatch id -4 is the standard new-enumerator id, and the restricted flag hides it from
		/// scripting browsers. The custom marshaler wraps the returned IEnumVARIANT as an
		/// IEnumerator so foreach works, and each element arrives as a VARIANT-converted object
		/// that callers must cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The hidden indexer takes the same VARIANT Index as get_Item but returns the element
		/// typed as IDomBaseObject rather than Symbol.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(537329668)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IDomBaseObject get__Item([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Param is marked Optional, so C# callers may leave it out. The object returned is typed
		/// as IDomBaseObject, unlike Add, which takes a name and returns a Symbol.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.InteropServices.DispIdAttribute(537329669)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IDomBaseObject _Add([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.OptionalAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Param);

		/// <summary>
		/// Dispatch id 0 makes this the default member, so late-bound callers can index the
		/// collection directly. Index travels as a VARIANT, so an int arrives as VT_I4 and a string
		/// as VT_BSTR; which kinds are accepted and where numbering starts is decided by the COM
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern Symbol get_Item([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

		/// <summary>
		/// SymbolName is sent as a BSTR and the new entry is returned as a Symbol interface. Any
		/// rules for duplicate or empty names live in the COM object, and a rejected call surfaces
		/// as an exception from its HRESULT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870928)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern Symbol Add([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SymbolName);
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("57142233-3015-11D5-B40D-00104B091E6B")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public partial class UIParameterClass : IUIParameter, UIParameter
	{
		/// <summary>
		/// The dispatch ids here match those in SymbolsClass and UIParametersClass, so late-bound
		/// code reaches GetObject, get_Path, Format, Predicate, get_Service and UserData by the
		/// same numbers on all three classes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870924)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

		/// <summary>
		/// Parent defaults to null and is passed as a null interface pointer when omitted. The path
		/// string is built by the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870925)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_Path([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Parent = null);

		/// <summary>
		/// As in SymbolsClass, the default argument is compiled into each caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870926)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string Format([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Format = "");

		/// <summary>
		/// The result is a VARIANT_BOOL converted to bool, and failures throw instead of yielding
		/// false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870922)]
		public virtual extern bool Predicate([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Expression);

		/// <summary>
		/// The result is untyped IUnknown, so a cast is needed and runs a QueryInterface on the
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870939)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		public virtual extern object get_Service([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Service);

		/// <summary>
		/// The VARIANT type decides the managed type that comes back; VT_EMPTY becomes null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870941)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object get_UserData([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);

		/// <summary>
		/// This is the put half of the UserData property and shares its dispatch id with the getter
		/// above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870941)]
		public virtual extern void set_UserData([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// The call removes the object on the COM side only; the managed wrapper stays referenced
		/// until it is collected or released with Marshal.ReleaseComObject. A failing HRESULT is
		/// thrown as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870923)]
		public virtual extern void Delete();

		/// <summary>
		/// Name is sent as a BSTR, and the related object comes back wrapped as IDomBase.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870938)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IDomBase get_RelatedObject([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
	}
	/// <summary>
	/// A collection with the same enumerator and indexer shape as SymbolsClass, whose typed indexer
	/// and Add work with UIParameter instead of Symbol.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("5714226C-3015-11D5-B40D-00104B091E6B")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class UIParametersClass : IUIParameters, UIParameters
	{
		/// <summary>
		/// Same contract and dispatch id as GetObject on the other two classes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870924)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

		/// <summary>
		/// A null Parent is passed as a null interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870925)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_Path([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Parent = null);

		/// <summary>
		/// The default argument is compiled into each caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870926)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string Format([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Format = "");

		/// <summary>
		/// Returns a VARIANT_BOOL converted to bool.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870922)]
		public virtual extern bool Predicate([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Expression);

		/// <summary>
		/// The untyped IUnknown result must be cast, which runs a QueryInterface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870939)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		public virtual extern object get_Service([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Service);

		/// <summary>
		/// The getter half of UserData; VT_EMPTY arrives as null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870941)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object get_UserData([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);

		/// <summary>
		/// The setter half of UserData, with the same dispatch id as the getter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870941)]
		public virtual extern void set_UserData([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// The new-enumerator id -4 with a custom marshaler lets foreach walk the collection. Each
		/// item is an object that callers must cast to UIParameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The hidden indexer returns the element as IDomBaseObject; get_Item returns the same kind
		/// of lookup typed as UIParameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(537329668)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IDomBaseObject get__Item([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Param is optional, and the created object comes back as IDomBaseObject.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.InteropServices.DispIdAttribute(537329669)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern IDomBaseObject _Add([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.OptionalAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Param);

		/// <summary>
		/// The default member at dispatch id 0. Index is a VARIANT, so an int or a string can be
		/// passed, and the COM object decides how each is interpreted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern UIParameter get_Item([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Takes no arguments, unlike Symbols.Add, which requires a name. The new entry is returned
		/// as a UIParameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(536870928)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern UIParameter Add();
	}

	/// <summary>
	/// Sequential layout with Pack=4 caps field alignment at 4 bytes. On 64-bit this puts User at
	/// 0, UserLength at 8, Domain at 12, DomainLength at 20, Password at 24, PasswordLength at 32
	/// and Flags at 36, for a size of 40. On 32-bit the fields step by 4 to a size of 28.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.ComConversionLossAttribute]
	public struct _COAUTHIDENTITY
	{
		/// <summary>
		/// Held as a raw IntPtr, so the marshaler neither allocates nor frees the text. The caller
		/// must place the string in unmanaged memory, for example with
		/// Marshal.StringToCoTaskMemUni, and keep it alive for the call.
		/// </summary>
		[System.Runtime.InteropServices.ComConversionLossAttribute]
		public System.IntPtr User;
		/// <summary>
		/// The marshaler does not derive this length, so it must be set to match the buffer User
		/// points at.
		/// </summary>
		public uint UserLength;
		[System.Runtime.InteropServices.ComConversionLossAttribute]
		public System.IntPtr Domain;
		/// <summary>
		/// Set by hand to match the Domain buffer, for the same reason as UserLength.
		/// </summary>
		public uint DomainLength;
		/// <summary>
		/// A raw pointer, so the caller must free it after use. Because it is unmanaged memory, it
		/// can also be zeroed before freeing.
		/// </summary>
		[System.Runtime.InteropServices.ComConversionLossAttribute]
		public System.IntPtr Password;
		public uint PasswordLength;
		public uint Flags;
	}

	/// <summary>
	/// Mixes automatic and manual marshaling. pwszServerPrincName is a string that the marshaler
	/// copies to a native UTF-16 buffer for the call, while pAuthIdentityData is a raw pointer the
	/// caller must fill and free.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.ComConversionLossAttribute]
	public struct _COAUTHINFO
	{
		public uint dwAuthnSvc;
		public uint dwAuthzSvc;
		/// <summary>
		/// The LPWStr marshaling allocates a native copy for by-value marshaling and releases it
		/// after the call, so the native side must not keep the pointer.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string pwszServerPrincName;
		public uint dwAuthnLevel;
		public uint dwImpersonationLevel;
		/// <summary>
		/// In the standard COM layout this points at a COAUTHIDENTITY, here the _COAUTHIDENTITY
		/// struct. Fill one, copy it with Marshal.StructureToPtr into memory from
		/// Marshal.AllocCoTaskMem, and free that memory after the call.
		/// </summary>
		[System.Runtime.InteropServices.ComConversionLossAttribute]
		public System.IntPtr pAuthIdentityData;
		public uint dwCapabilities;
	}

	/// <summary>
	/// Server description for remote activation. The string is marshaled automatically, but the
	/// authentication block is reached through a raw pointer.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.ComConversionLossAttribute]
	public struct _COSERVERINFO
	{
		public uint dwReserved1;
		/// <summary>
		/// The server name is copied to a native UTF-16 string for the duration of the call.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
		public string pwszName;
		/// <summary>
		/// Points at a _COAUTHINFO in unmanaged memory, and a null pointer leaves that block
		/// absent. The caller owns the allocation.
		/// </summary>
		[System.Runtime.InteropServices.ComConversionLossAttribute]
		public System.IntPtr pAuthInfo;
		public uint dwReserved2;
	}

	/// <summary>
	/// A 64-bit count split into two 32-bit halves. Combine them as ((ulong)dwHighDateTime &lt;&lt;
	/// 32) | dwLowDateTime: high 1 and low 0 give 4294967296, which can then be passed to
	/// DateTime.FromFileTimeUtc.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	public struct _FILETIME
	{
		public uint dwLowDateTime;
		public uint dwHighDateTime;
	}

	/// <summary>
	/// InterfaceIsIDispatch makes this a dispatch-only interface, so the event source calls it
	/// through IDispatch::Invoke. The DispId on each method, not its name or position, decides
	/// which handler runs, and those ids must match the ones the source fires.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("84A41DAB-2E95-461A-9EA4-B183F5849722")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IDomObjectChangeEvent
	{
		/// <summary>
		/// prop names the changed property as a BSTR. OldValue and NewValue arrive as VARIANTs
		/// converted to managed objects, so either may be null when its VARIANT is empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void OnPropertyChanged([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Object, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string prop, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object OldValue, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object NewValue);

		/// <summary>
		/// Insert and Delete carry an IDomBasePrimaryCollection, while Add and Remove below carry
		/// an IDomBaseCollection. A handler shared between the two pairs must accept different
		/// collection types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		void OnInsertItem([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBasePrimaryCollection Collection, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject Item);

		/// <summary>
		/// The counterpart of OnInsertItem, with the same parameter types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void OnDeleteItem([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBasePrimaryCollection Collection, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject Item);

		/// <summary>
		/// This receives an IDomBaseCollection, not the primary collection type used by
		/// OnInsertItem and OnDeleteItem.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void OnAddItem([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseCollection Collection, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject Item);

		/// <summary>
		/// The counterpart of OnAddItem, with the same parameter types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void OnRemoveItem([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseCollection Collection, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject Item);
	}

	/// <summary>
	/// ComVisible(false) keeps the delegate out of what COM sees. Its parameters mirror OnAddItem
	/// exactly, so both must change together.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IDomObjectChangeEvent_OnAddItemEventHandler([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseCollection Collection, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject Item);

	/// <summary>
	/// Mirrors OnDeleteItem, including the primary collection parameter type.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IDomObjectChangeEvent_OnDeleteItemEventHandler([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBasePrimaryCollection Collection, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject Item);

	/// <summary>
	/// Mirrors OnInsertItem, including the primary collection parameter type.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IDomObjectChangeEvent_OnInsertItemEventHandler([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBasePrimaryCollection Collection, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject Item);

	/// <summary>
	/// Mirrors OnPropertyChanged, including the two VARIANT-marshaled value parameters.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IDomObjectChangeEvent_OnPropertyChangedEventHandler([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBase Object, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string prop, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object OldValue, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object NewValue);

	/// <summary>
	/// Mirrors OnRemoveItem, including the IDomBaseCollection parameter type.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IDomObjectChangeEvent_OnRemoveItemEventHandler([System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseCollection Collection, [System.Runtime.InteropServices.InAttribute] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IDomBaseObject Item);

	/// <summary>
	/// The native union is reduced to its single 64-bit member. The halves are recovered as
	/// (uint)QuadPart for the low part and (int)(QuadPart &gt;&gt; 32) for the high part; for
	/// example, -1 gives low 0xFFFFFFFF and high -1.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
	public struct _LARGE_INTEGER
	{
		public long QuadPart;
	}

	/// <summary>
	/// The unsigned form of _LARGE_INTEGER, with no sign extension when splitting: (uint)(QuadPart
	/// &gt;&gt; 32) gives the high half.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
	public struct _ULARGE_INTEGER
	{
		public ulong QuadPart;
	}

	/// <summary>
	/// Describes an array type. tdescElem gives the element type, and rgbounds points at cDims
	/// consecutive bound records in unmanaged memory, so cDims must match that buffer.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.ComConversionLossAttribute]
	public struct tagARRAYDESC
	{
		public tagTYPEDESC tdescElem;
		public ushort cDims;
		[System.Runtime.InteropServices.ComConversionLossAttribute]
		public System.IntPtr rgbounds;
	}

	/// <summary>
	/// In the bind-options convention, cbStruct must hold the structure's size, which is set with
	/// Marshal.SizeOf&lt;tagBIND_OPTS2&gt;(). With Pack=4 that is seven uints (28 bytes) plus the
	/// pointer, giving 36 on 64-bit and 32 on 32-bit.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.ComConversionLossAttribute]
	public struct tagBIND_OPTS2
	{
		public uint cbStruct;
		public uint grfFlags;
		public uint grfMode;
		public uint dwTickCountDeadline;
		public uint dwTrackFlags;
		public uint dwClassContext;
		public uint locale;
		/// <summary>
		/// Points at a _COSERVERINFO in unmanaged memory that the caller allocates and frees.
		/// </summary>
		[System.Runtime.InteropServices.ComConversionLossAttribute]
		public System.IntPtr pServerInfo;
	}

	/// <summary>
	/// Pairs a type description with its parameter description. Arrays of these are laid out back
	/// to back, so the struct size sets the stride when walking them.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	public struct tagELEMDESC
	{
		public tagTYPEDESC tdesc;
		public tagPARAMDESC paramdesc;
	}

	/// <summary>
	/// Read-only describing data filled in by the type information side. The pointer fields stay
	/// raw, so their arrays must be walked manually with Marshal.PtrToStructure.
	/// </summary>
	[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.ComConversionLossAttribute]
	public struct tagFUNCDESC
	{
		public int memid;
		/// <summary>
		/// Points at cScodes consecutive int values, and cScodes must be checked before reading.
		/// </summary>
		[System.Runtime.InteropServices.ComConversionLossAttribute]
		public System.IntPtr lprgscode;
		/// <summary>
		/// Points at cParams consecutive tagELEMDESC entries. Entry i is at the pointer plus i
		/// times Marshal.SizeOf&lt;tagELEMDESC&gt;(), so with three parameters the reads start at
		/// offsets 0, s and 2s.
		/// </summary>
		[System.Runtime.InteropServices.ComConversionLossAttribute]
		public System.IntPtr lprgelemdescParam;
		public tagFUNCKIND funckind;
		public tagINVOKEKIND invkind;
		public tagCALLCONV callconv;
		public short cParams;
		/// <summary>
		/// The count of optional parameters, which are included in cParams.
		/// </summary>
		public short cParamsOpt;
		public short oVft;
		public short cScodes;
		/// <summary>
		/// Describes the function's return type, using the same layout as each parameter entry.
		/// </summary>
		public tagELEMDESC elemdescFunc;
		public ushort wFuncFlags;
	}

	/// <summary>
	/// CC_MSCPASCAL and CC_PASCAL share the value 2, so Enum.GetName or ToString on 2 yields only
	/// one of the two names. A switch also cannot list both as separate cases.
	/// </summary>
	public enum tagCALLCONV
	{

		CC_FASTCALL = 0,

		CC_CDECL = 1,

		CC_MSCPASCAL = 2,

		CC_PASCAL = 2,

		CC_MACPASCAL = 3,

		CC_STDCALL = 4,

		CC_FPFASTCALL = 5,

		CC_SYSCALL = 6,

		CC_MPWCDECL = 7,

		CC_MPWPASCAL = 8,

		/// <summary>
		/// CC_MAX is one more than the largest other member, so value &lt; CC_MAX bounds the
		/// defined values 0 through 8.
		/// </summary>
		CC_MAX = 9,
	}

	/// <summary>
	/// The value 0 is DESCKIND_NONE, so a default or zero-filled tagDESCKIND reads as NONE.
	/// </summary>
	public enum tagDESCKIND
	{

		DESCKIND_NONE = 0,

		DESCKIND_FUNCDESC = 1,

		DESCKIND_VARDESC = 2,

		DESCKIND_TYPECOMP = 3,

		DESCKIND_IMPLICITAPPOBJ = 4,

		/// <summary>
		/// DESCKIND_MAX is one more than the largest other member, so the defined kinds satisfy
		/// value &lt; DESCKIND_MAX.
		/// </summary>
		DESCKIND_MAX = 5,
	}
}
