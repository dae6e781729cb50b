/*
 * Describes one medium channel as seen through COM: the shared node members of its base object,
 * redeclared so the slot order matches, then Delete and a by-name lookup of a related object. Each
 * method is bodiless and is carried out by the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace InteropDalralioDom
{
	[Guid("571421C6-3015-11D5-B40D-00104B091E6B")]
	[ComImport()]
	[TypeLibType((System.Int16)4176)]
	public interface IMediumChannel : IDomBaseObject
	{
		[DispId(536870924)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		/// <summary>
		/// The optional Parent defaults to null, which is sent as a null interface pointer.
		/// </summary>
		[SpecialName]
		[DispId(536870925)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);
		[DispId(536870926)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");
		[DispId(536870922)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
		/// <summary>
		/// Returns the service as a bare IUnknown, so the caller gets an untyped COM object and
		/// must cast it to the interface it needs before use.
		/// </summary>
		[SpecialName]
		[DispId(536870939)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		new object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		[SpecialName]
		[DispId(536870941)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		[DispId(536870923)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();
		[SpecialName]
		[DispId(536870938)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
