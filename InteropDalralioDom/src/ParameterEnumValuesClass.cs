/*
 * Declares the managed wrapper for a COM collection of parameter enumeration values, built like
 * the parameter-calculations collection, with each extern member dispatched by DispId to the COM
 * object. The typed get_Item and Add return ParameterEnumValue, while the hidden get__Item and
 * _Add return the general IDomBaseObject. Unlike the calculations collection, Add takes an integer
 * instead of a name.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace InteropDalralioDom
{
	/// <summary>
	/// Creating this class with new asks COM for the object registered under this Guid. With
	/// ClassInterfaceType.None, members are reachable only through IParameterEnumValues and
	/// ParameterEnumValues.
	/// </summary>
	[ComImport, Guid("57142269-3015-11D5-B40D-00104B091E6B")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ParameterEnumValuesClass : IParameterEnumValues, ParameterEnumValues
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
		/// This member is restricted and dispatched at DispId -4, the standard enumerator ID. The
		/// marshaler wraps the returned IEnumVARIANT as an IEnumerator so foreach can use it.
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
		
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual ParameterEnumValue get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		
		/// <summary>
		/// RealValue is passed as a 32-bit int with no marshaling attribute, and the new item comes
		/// back typed as ParameterEnumValue instead of the general IDomBaseObject that _Add
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x20000010)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual ParameterEnumValue Add([In] int RealValue);
	}
}
