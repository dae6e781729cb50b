/*
 * Exposes a native COM object through a ComImport interface, so each call here is forwarded by the
 * runtime to the COM implementation rather than to managed code. Strings cross as BSTRs and
 * loosely typed values as VARIANTs, and the SpecialName get_/set_ methods act as property
 * accessors on the COM side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
  /// <summary>
  /// The runtime binds these members to the COM interface in declaration order, so reordering or
  /// removing one would send calls to the wrong slot.
  /// </summary>
  [ComImport, Guid("571421AF-3015-11D5-B40D-00104B091E6B"), TypeLibType((short) 4176)]
  public interface IProjectHistory : IDomBaseObject
  {
    [DispId(536870924)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(536870925)]
    [SpecialName]
    string get_Path([MarshalAs(UnmanagedType.Interface), In, Optional] IDomBase Parent);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(536870926)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Format([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Format);

    [DispId(536870922)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

    [DispId(536870939)]
    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

    /// <summary>
    /// get_UserData and set_UserData share one dispatch id, which makes them the read and write
    /// halves of a single keyed property whose value round-trips as a VARIANT.
    /// </summary>
    [DispId(536870941)]
    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

    [SpecialName]
    [DispId(536870941)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(536870923)]
    void Delete();

    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(536870938)]
    IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);
  }
}
