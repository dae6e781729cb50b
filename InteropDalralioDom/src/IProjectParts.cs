/*
 * Wraps a native collection of project parts through a ComImport interface whose calls all go to
 * the COM object. Callers walk it with foreach through GetEnumerator, fetch a typed element
 * through get_Item, or create one with Add. The underscore-prefixed get__Item and _Add also take
 * VARIANT arguments but return elements only as IDomBaseObject.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
  /// <summary>
  /// Member order fixes the COM slot each method binds to, so existing members must keep their
  /// positions.
  /// </summary>
  [ComImport, Guid("571421E1-3015-11D5-B40D-00104B091E6B"), TypeLibType((short) 4176)]
  public interface IProjectParts : IDomBasePrimaryCollection
  {
    [DispId(536870924)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

    [DispId(536870925)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    string get_Path([MarshalAs(UnmanagedType.Interface), In, Optional] IDomBase Parent);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(536870926)]
    string Format([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Format);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(536870922)]
    bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(536870939)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

    [SpecialName]
    [DispId(536870941)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

    [DispId(536870941)]
    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

    /// <summary>
    /// Dispatch id -4 is the standard COM enumerator id, and the custom marshaler turns the
    /// returned IEnumVARIANT into an IEnumerator, which is what lets foreach walk the collection.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 1)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();

    [DispId(537329668)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [TypeLibFunc((short) 64)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);

    [DispId(537329669)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [TypeLibFunc((short) 64)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IDomBaseObject _Add([MarshalAs(UnmanagedType.Struct), In, Optional] object Param);

    /// <summary>
    /// Dispatch id 0 makes this the default member, so late-bound callers can index the collection
    /// directly. Index travels as a VARIANT, and its interpretation is left to the COM object.
    /// </summary>
    [SpecialName]
    [DispId(0)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ProjectPart get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);

    /// <summary>
    /// PartName may be omitted, in which case an empty string is sent, while PartType must always
    /// be given.
    /// </summary>
    [DispId(536870928)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ProjectPart Add([MarshalAs(UnmanagedType.BStr), In] string PartType, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string PartName);
  }
}
