/*
 * Declares a dual COM interface for a single application template object in the native object
 * model. It offers path lookup, formatting, predicate tests, services, user data, deletion and
 * related-object lookup. The slot order follows the declaration order, so the members must stay in
 * this sequence.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	[ComImport]
	[Guid("10E87CE9-804C-46A0-A34F-44380CA6B9C2")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IApplicationTemplate : IDomBaseObject
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870941)]
		void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870923)]
		void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
