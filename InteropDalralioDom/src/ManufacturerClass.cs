/*
 * Wraps a COM coclass for a single manufacturer as a runtime-callable wrapper. Each member is an
 * extern InternalCall stub that the runtime routes to the native object. Strings cross as BSTR and
 * untyped values as VARIANT. The members cover lookup by path, path and text formatting, predicate
 * evaluation, services, keyed user data, deletion and named related objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace InteropDalralioDom
{
	[ComImport]
	[Guid("57142218-3015-11D5-B40D-00104B091E6B")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class ManufacturerClass : IManufacturer, Manufacturer {
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870924)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase GetObject([In] [MarshalAs(UnmanagedType.BStr)] string Path);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870925)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Path([In] [MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870926)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Format([In] [MarshalAs(UnmanagedType.BStr)] string Format = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In] [MarshalAs(UnmanagedType.BStr)] string Expression);

		/// <summary>
		/// The result is marshaled as a raw IUnknown, so callers must cast it to whatever interface
		/// the named service provides.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870939)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object get_Service([In] [MarshalAs(UnmanagedType.BStr)] string Service);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870941)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key);

		/// <summary>
		/// The setter half of the UserData property, sharing its DispId with get_UserData. pVal
		/// goes in as a VARIANT under the given key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870941)]
		public virtual extern void set_UserData([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870923)]
		public virtual extern void Delete();

		/// <summary>
		/// Looks up a related object by name and returns it through the common IDomBase interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(536870938)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDomBase get_RelatedObject([In] [MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
