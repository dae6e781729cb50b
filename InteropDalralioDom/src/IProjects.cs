/*
 * Gives managed code access to a native collection of projects, with every call routed by the
 * runtime to the COM object. Elements come back typed as Project through get_Item, Add and
 * AddCopy, or as IDomBaseObject through get__Item and _Add. The collection can be walked with
 * foreach because GetEnumerator's result is marshaled into a .NET IEnumerator. The path, format,
 * predicate, service and user-data members use the same dispatch ids as the other interfaces in
 * this namespace.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
  [ComImport, TypeLibType((short) 4176), Guid("571421CF-3015-11D5-B40D-00104B091E6B")]
  public interface IProjects : IDomBasePrimaryCollection
  {
    [DispId(536870924)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IDomBase GetObject([MarshalAs(UnmanagedType.BStr), In] string Path);

    [SpecialName]
    [DispId(536870925)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    string get_Path([MarshalAs(UnmanagedType.Interface), In, Optional] IDomBase Parent);

    [DispId(536870926)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Format([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string Format);

    [DispId(536870922)]
    [MethodImpl(MethodImplOptions.InternalCall)]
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

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(536870941)]
    void set_UserData([MarshalAs(UnmanagedType.BStr), In] string Key, [MarshalAs(UnmanagedType.Struct), In] object pVal);

    /// <summary>
    /// The custom marshaler adapts the COM enumerator at the standard dispatch id -4 into an
    /// IEnumerator, and foreach over this collection depends on that conversion.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [TypeLibFunc((short) 1)]
    IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 64)]
    [DispId(537329668)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [SpecialName]
    IDomBaseObject get__Item([MarshalAs(UnmanagedType.Struct), In] object Index);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 64)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(537329669)]
    IDomBaseObject _Add([MarshalAs(UnmanagedType.Struct), In, Optional] object Param);

    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    Project get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);

    /// <summary>
    /// Both arguments are required here, unlike Add on the parts collection, where the name is
    /// optional. The medium type crosses as a COM interface pointer.
    /// </summary>
    [DispId(536870928)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Project Add([MarshalAs(UnmanagedType.BStr), In] string ProjectName, [MarshalAs(UnmanagedType.Interface), In] MediumType DefaultMediumType);

    /// <summary>
    /// AddCopy takes an existing Project as its source, plus a name for the new project, and
    /// returns the new project object. Which data the copy carries over is decided by the native
    /// side.
    /// </summary>
    [DispId(1610940419)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    Project AddCopy([MarshalAs(UnmanagedType.Interface), In] Project Source, [MarshalAs(UnmanagedType.BStr), In] string NewProjectName);
  }
}
