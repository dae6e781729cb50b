/*
 * Declares the COM interface for a single hardware channel object, derived from IDomBaseObject. It
 * adds no members of its own: each entry redeclares an inherited member with new, in the order
 * that fixes the vtable slots. Calls go through runtime-dispatched stubs to the native object,
 * covering path lookup, formatting, predicates, services, user data, deletion and related-object
 * lookup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	[Guid("5DE17DDF-A651-4863-BEEE-4281EB179913")]
	[ComImport, TypeLibType((short)4176)]
	public interface IHardwareChannel : IDomBaseObject
	{
		/// <summary>
		/// The path string crosses as a BSTR, and the result comes back as a generic IDomBase that
		/// callers must cast.
		/// </summary>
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
		
		/// <summary>
		/// The getter and the setter share a DispId, and values travel as VARIANTs, so any type the
		/// native side accepts can be stored.
		/// </summary>
		[SpecialName, DispId(536870941), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		
		[SpecialName, DispId(536870941), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		
		/// <summary>
		/// Delete appears here and not in the collection interfaces, because it comes from
		/// IDomBaseObject, the only base of this interface.
		/// </summary>
		[DispId(536870923), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void Delete();
		
		/// <summary>
		/// The related object is looked up by name and returned as a generic IDomBase, so the
		/// caller has to cast it.
		/// </summary>
		[SpecialName, DispId(536870938), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
