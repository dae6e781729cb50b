/*
 * Creatable COM proxy for the root object of the DOM. It has the base members shared with the
 * other proxies, and it can also delete itself, look up related objects by name, register and
 * remove persistence providers, and close. ComSourceInterfaces names _IDomObjectChangeEvent, which
 * lets .NET handlers attach to the change events the COM object raises. The interface list in that
 * attribute is separated and terminated by null characters.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace InteropDalralioDom
{
	[ComImport]
	[ComSourceInterfaces("InteropDalralioDom._IDomObjectChangeEvent\0\0")]
	[Guid("6039BD3D-A8AC-11D4-B36F-00104B091E6B")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class DomRootClass : DomRoot, IDomRoot, _IDomObjectChangeEvent_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);

		/// <summary>
		/// Parent defaults to null, so callers may omit it; the COM object decides which path it
		/// returns in that case.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([In, MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In, MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);

		/// <summary>
		/// Reads the VARIANT stored under Key; set_UserData shares this DispId and writes the same
		/// property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870941)]
		public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870923)]
		public virtual extern void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// The provider is passed as a raw IUnknown, so any COM object can be handed over. The int
		/// returned has the same type that RemovePersistenceProvider takes as lCookie.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(256)]
		public virtual extern int AddPersistenceProvider([In, MarshalAs(UnmanagedType.IUnknown)] object pUnkPersistenceProvider);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(257)]
		public virtual extern void RemovePersistenceProvider([In]int lCookie);

		/// <summary>
		/// Close takes no arguments and returns nothing; any COM failure comes back as an
		/// exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(259)]
		public virtual extern void Close();
	}
}
