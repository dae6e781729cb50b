/*
 * Declares the managed proxy for a COM class that implements the IEibDataSubtype interfaces; each
 * extern member is forwarded by the runtime to the native object. Its DispIds match those in
 * EibDataSubtypesClass, so late-bound callers reach the same members on both.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	[ComImport, Guid("5714222D-3015-11D5-B40D-00104B091E6B"), ClassInterface(ClassInterfaceType.None)]
	public class EibDataSubtypeClass : IEibDataSubtype, EibDataSubtype
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870924)]
		public virtual extern IDomBase GetObject([In, MarshalAs(UnmanagedType.BStr)] string Path);
		/// <summary>
		/// Parent is optional with a null default, so omitting it sends a null interface pointer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870925)]
		[SpecialName]
		public virtual extern string get_Path([In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDomBase Parent);
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870926)]
		public virtual extern string Format([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Format);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870922)]
		public virtual extern bool Predicate([In, MarshalAs(UnmanagedType.BStr)] string Expression);
		/// <summary>
		/// The result is marshaled as IUnknown into an object. Callers cast it to whatever
		/// interface they expect, which triggers a QueryInterface.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870939)]
		[SpecialName]
		public virtual extern object get_Service([In, MarshalAs(UnmanagedType.BStr)] string Service);
		/// <summary>
		/// This getter and set_UserData share one DispId, which is how the property get and put
		/// pair up under one dispatch member.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(536870941)]
		public virtual extern object get_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870941)]
		[SpecialName]
		public virtual extern void set_UserData([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.Struct)] object pVal);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(536870923)]
		public virtual extern void Delete();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[SpecialName]
		[DispId(536870938)]
		public virtual extern IDomBase get_RelatedObject([In, MarshalAs(UnmanagedType.BStr)] string Name);
	}
}
