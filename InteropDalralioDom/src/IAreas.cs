/*
 * Gives managed code typed access to a native area collection. Each call goes straight into the
 * COM object's vtable, with strings passed as BSTRs and object parameters as VARIANTs. The base
 * collection's members are declared again ahead of the area-specific Item and Add because the
 * runtime builds a COM interface's vtable only from that interface's own declarations.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [Guid("571421DE-3015-11D5-B40D-00104B091E6B")]
    [ComImport]
    [TypeLibType(4176)]
    public partial interface IAreas : IDomBasePrimaryCollection
    {
        /// <summary>
        /// Declaration order sets each method's vtable slot, so moving or inserting a member shifts
        /// every later slot and sends calls to the wrong native method.
        /// </summary>
        [DispId(536870924)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

        [DispId(536870925)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([MarshalAs(UnmanagedType.Interface), In] IDomBase Parent = null);

        [DispId(536870926)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([MarshalAs(UnmanagedType.BStr), In] string Format = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870922)]
        bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

        [DispId(536870939)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

        /// <summary>
        /// Shares its dispatch id with set_UserData below, which is how COM pairs the get and put
        /// halves of one keyed property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

        [DispId(536870941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

        /// <summary>
        /// Dispatch id -4 is the standard new-enum id. The marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, and because foreach binds to GetEnumerator by pattern,
        /// areas can be looped over with each item typed object.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc((short)1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(537329668)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);

        [DispId(537329669)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject _Add([MarshalAs(UnmanagedType.Struct), In, Optional] object Param);

        /// <summary>
        /// Dispatch id 0 makes this the default member for late-bound callers. It returns Area,
        /// whereas get__Item above is flagged hidden and typed IDomBaseObject.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Area get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(536870928)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Area Add([MarshalAs(UnmanagedType.Struct), In, Optional] object Address, [MarshalAs(UnmanagedType.BStr), In] string Name = "");
    }
}
