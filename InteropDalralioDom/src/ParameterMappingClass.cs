/*
 * Declares the managed wrapper for a single parameter mapping object held by a COM server, with
 * the same member set as ParameterEnumValueClass under different interfaces. Each extern member is
 * dispatched to the COM object by its DispId. Strings cross as BSTRs and user-data values as
 * VARIANTs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace InteropDalralioDom
{
	/// <summary>
	/// ComImport ties new ParameterMappingClass() to COM creation under this Guid.
	/// ClassInterfaceType.None limits access to IParameterMapping and ParameterMapping.
	/// </summary>
	[ComImport, Guid("3D3FD623-B097-4CF9-983E-B029FC7E77D1")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ParameterMappingClass : IParameterMapping, ParameterMapping
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000C)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		
		/// <summary>
		/// Parent defaults to null, which the C# compiler inserts at the call site when the
		/// argument is left out. What path the COM server then builds is decided on the server
		/// side.
		/// </summary>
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
		
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000000B)]
		public extern virtual void Delete();
		
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x2000001A)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
