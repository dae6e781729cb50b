/*
 * Creatable COM proxy for a collection of IDomOperation items that only enumerates and appends.
 * Because the class itself implements IEnumerable, foreach works on an instance directly. The
 * runtime wraps the COM object's IEnumVARIANT as the returned enumerator.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace InteropDalralioDom
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E597E076-9F6E-4C62-A194-998C83CF7A8C")]
	public class DomOperationsClass : DomOperations, IDomOperations, System.Collections.IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// pItem is passed as a COM interface pointer, and Add returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(536870928)]
		public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] IDomOperation pItem);
	}
}
