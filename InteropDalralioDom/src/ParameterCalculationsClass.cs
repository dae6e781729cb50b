/*
 * Declares the managed face of a COM collection of parameter-calculation objects, so .NET code can
 * create it, enumerate it, index it and add items through the COM server. Every method is extern
 * with InternalCall, so the runtime forwards each call to the COM object by its DispId instead of
 * running managed code. Strings cross as BSTRs and object arguments as VARIANTs. The hidden
 * get__Item and _Add return the general IDomBaseObject, while get_Item and Add return
 * ParameterCalculation.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace InteropDalralioDom
{
	/// <summary>
	/// ComImport with this Guid makes new ParameterCalculationsClass() ask COM to create the object
	/// by that class ID. ClassInterfaceType.None means no extra class interface is generated, so
	/// members are reached only through the two listed interfaces.
	/// </summary>
	[ComImport, Guid("D5D031D8-5DEF-4384-A66E-65C99269ACA8")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ParameterCalculationsClass : IParameterCalculations, ParameterCalculations
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000C)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000000D)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000E)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000A)]
		public extern virtual bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
		
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001B)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public extern virtual object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
		
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001D)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001D)]
		public extern virtual void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		
		/// <summary>
		/// DispId -4 is the standard COM enumerator ID. The custom marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator, which lets foreach walk the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public extern virtual IEnumerator GetEnumerator();
		
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x20070004), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x20070005), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
		
		/// <summary>
		/// DispId 0 makes this the default member, so late-bound callers can index the collection
		/// without naming Item. Index is passed as a VARIANT, so its type is left for the COM
		/// server to interpret.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual ParameterCalculation get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x20000010)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual ParameterCalculation Add([In, MarshalAs(UnmanagedType.BStr)] string Name = "");
	}
}
