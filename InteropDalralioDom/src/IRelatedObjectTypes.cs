/*
 * Makes a COM collection enumerable from .NET: the interface extends IEnumerable and maps
 * GetEnumerator onto the COM enumerator so foreach works over it.
 */
namespace InteropDalralioDom
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;


    [ComImport,
     Guid("9B0D4074-5049-4CB8-985C-7214ED165304"),
     TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual)]
	public interface IRelatedObjectTypes : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator slot; the marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and FRestricted hides it from scripting.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
        MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler),
        SafeArraySubType = VarEnum.VT_UNKNOWN)]
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new IEnumerator GetEnumerator();
    }
}
