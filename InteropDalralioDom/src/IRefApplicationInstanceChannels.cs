/*
 * Exposes a native collection of ApplicationInstanceChannel objects through a ComImport interface
 * that can be enumerated and indexed but, unlike the project collections, declares no Add. Every
 * call is forwarded to the COM object. It derives from IDomBaseCollection rather than the primary
 * collection interface used by the project collections.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
  /// <summary>
  /// Its shared members use the same dispatch ids as the project interfaces, so late-bound code can
  /// invoke them the same way on any of these objects.
  /// </summary>
  [ComImport, Guid("A0CEA811-E647-4ABB-88F4-8C96C2B906DE"), TypeLibType((short) 4176)]
  public interface IRefApplicationInstanceChannels : IDomBaseCollection
  {
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(536870924)]
    IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(536870925)]
    string get_Path([MarshalAs(UnmanagedType.Interface), In, Optional] IDomBase Parent);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(536870926)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Format([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Format);

    [DispId(536870922)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

    [SpecialName]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    [DispId(536870939)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

    [DispId(536870941)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Struct)]
    object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(536870941)]
    void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

    /// <summary>
    /// foreach over the channels relies on this member: the standard enumerator dispatch id -4 and
    /// the custom marshaler together convert the native IEnumVARIANT into an IEnumerator.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [TypeLibFunc((short) 1)]
    IEnumerator GetEnumerator();

    [DispId(537329668)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [TypeLibFunc((short) 64)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);

    /// <summary>
    /// As the default member at dispatch id 0, this is the typed indexer. get__Item above takes the
    /// same VARIANT index but returns only an IDomBaseObject.
    /// </summary>
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    ApplicationInstanceChannel get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);
  }
}
