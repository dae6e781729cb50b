/*
 * Declares the COM collection interface for links between hardware channels and application
 * program channels. It derives from IDomBasePrimaryCollection and redeclares each inherited member
 * with new, in the order that fixes the native vtable. Callers enumerate it, index it through the
 * typed default member, or create a link with Add by passing an ApplicationProgramChannel. Each
 * call goes through a runtime stub, with no managed state.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	/// <summary>
	/// Note that the interface is IHardwareChannelToApplicationProgramChannels, while items and Add
	/// return the coclass type HardwareChannelToApplicationProgramChannel.
	/// </summary>
	[Guid("1B090E54-AC65-4C03-8BEC-8AFE1F6C9E54")]
	[ComImport, TypeLibType((short)4176)]
	public interface IHardwareChannelToApplicationProgramChannels : IDomBasePrimaryCollection
	{
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		
		[SpecialName, DispId(536870925), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
		
		[DispId(536870926), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
		
		[DispId(536870922), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
		
		[SpecialName, DispId(536870939), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
		
		[SpecialName, DispId(536870941), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		
		[SpecialName, DispId(536870941), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		
		/// <summary>
		/// This is the standard new-enumerator DispId, with the marshaler exposing the native
		/// IEnumVARIANT as an IEnumerator for foreach.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)1), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		
		[SpecialName, DispId(537329668), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject get__Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		
		/// <summary>
		/// _Add takes an optional VARIANT and returns the generic base type, while Add below takes
		/// a typed channel and returns a typed link.
		/// </summary>
		[DispId(537329669), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)64)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBaseObject _Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Param);
		
		/// <summary>
		/// DispId 0 makes this the default indexed member, returning the typed link for a VARIANT
		/// index.
		/// </summary>
		[SpecialName, DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new HardwareChannelToApplicationProgramChannel get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		
		/// <summary>
		/// Unlike IGroupAddresses.Add, this Add carries new, so it hides a same-named base member.
		/// It takes a required channel interface instead of an optional VARIANT, and returns the
		/// created link.
		/// </summary>
		[DispId(536870928), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new HardwareChannelToApplicationProgramChannel Add([In, MarshalAs(UnmanagedType.Interface)] ApplicationProgramChannel ApplicationProgramChannel);
	}
}
