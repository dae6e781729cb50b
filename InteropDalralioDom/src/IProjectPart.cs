/*
 * Declares a partial COM interface whose members all dispatch straight to a native object, with no
 * managed bodies behind them. It carries the same path, formatting, predicate, service, user-data,
 * related-object and delete members as the history interface, each under the same dispatch id.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
  [ComImport, Guid("571421A8-3015-11D5-B40D-00104B091E6B"), TypeLibType((short) 4176)]
  public partial interface IProjectPart : IDomBaseObject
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

    /// <summary>
    /// Callers may omit Format, in which case an empty string is sent; what the native side does
    /// with it is decided there.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(536870926)]
    string Format([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Format);

    [DispId(536870922)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Predicate([MarshalAs(UnmanagedType.BStr), In] string Expression);

    [SpecialName]
    [DispId(536870939)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object get_Service([MarshalAs(UnmanagedType.BStr), In] string Service);

    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(536870941)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object get_UserData([MarshalAs(UnmanagedType.BStr), In] string Key);

    [DispId(536870941)]
    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

    /// <summary>
    /// Delete takes and returns nothing, so a failure can only reach the caller as a COM exception
    /// thrown from this call.
    /// </summary>
    [DispId(536870923)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [SpecialName]
    [DispId(536870938)]
    IDomBase get_RelatedObject([MarshalAs(UnmanagedType.BStr), In] string Name);
  }
}
