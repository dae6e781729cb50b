/*
 * Declares the managed wrapper for a single parameter enumeration value held by a COM server. Each
 * extern member is forwarded by DispId to the COM object, with strings sent as BSTRs. Besides the
 * shared members for path lookup, formatting, predicates, services and user data, it can delete
 * itself and return a related object by name.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace InteropDalralioDom
{
	[ComImport, Guid("57142232-3015-11D5-B40D-00104B091E6B")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ParameterEnumValueClass : IParameterEnumValue, ParameterEnumValue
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
		
		/// <summary>
		/// get_UserData and set_UserData share one DispId because they are the getter and setter of
		/// a single keyed property. The value travels as a VARIANT, so any type a VARIANT can hold
		/// may be stored.
		/// </summary>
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
