/*
 * Declares the COM interface for one link object between a hardware channel and an application
 * program channel. Like IHardwareChannel, it derives from IDomBaseObject and only redeclares
 * inherited members with new, so the two share the same slot layout under different GUIDs. Each
 * call goes through a runtime stub to the native object, and no state is kept on the managed side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	/// <summary>
	/// The GUID is the only thing that tells this interface apart from IHardwareChannel at the COM
	/// level, since the member lists match.
	/// </summary>
	[Guid("7A26262E-AD6C-45F3-BC86-A0453AE0973D")]
	[ComImport, TypeLibType((short)4176)]
	public interface IHardwareChannelToApplicationProgramChannel : IDomBaseObject
	{
		[DispId(536870924), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		
		/// <summary>
		/// Parent is optional and defaults to null, so it can be left out when calling the path
		/// getter.
		/// </summary>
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
		/// Delete removes this link through the native object, and no managed bookkeeping is
		/// updated here.
		/// </summary>
		[DispId(536870923), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void Delete();
		
		/// <summary>
		/// RelatedObject is a named, parameterized property getter, as the SpecialName and get_
		/// prefix show.
		/// </summary>
		[SpecialName, DispId(536870938), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
