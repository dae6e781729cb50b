/*
 * Declares the two root COM interfaces of this object model. IDomBase carries the members every
 * object here exposes: path lookup, formatting, predicate tests, services and keyed user data.
 * IDomBaseCollection adds enumeration and indexed access. The interfaces in the other files repeat
 * these members with the same DispIds and in the same order, so their vtables line up.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    /// <summary>
    /// TypeLibType 4160 marks this interface as dispatchable and dual. Unlike the derived
    /// interfaces at 4176, it is not hidden.
    /// </summary>
    [ComImport]
    [Guid("C442F90E-2F0E-11D5-B40C-00104B091E6B")]
    [TypeLibType(4160)]

    public interface IDomBase
    {
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Parent is passed as an interface pointer and may be left null.
        /// </summary>
        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
    }

    /// <summary>
    /// This interface inherits IDomBase, but as a ComImport interface it must redeclare those
    /// members with new. That puts them in the first vtable slots, ahead of GetEnumerator and
    /// get__Item.
    /// </summary>
    [ComImport]
    [TypeLibType(4160)]
    [Guid("49278896-A987-11D4-B371-00104B091E6B")]
    public interface IDomBaseCollection : IDomBase, System.Collections.IEnumerable
    {
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

        [DispId(536870925)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string get_Path([In][MarshalAs(UnmanagedType.Interface)] IDomBase Parent = null);

        [DispId(536870926)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string Format([In][MarshalAs(UnmanagedType.BStr)] string Format = "");

        [DispId(536870922)]
        new bool Predicate([In][MarshalAs(UnmanagedType.BStr)] string Expression);

        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        new object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        new void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// The custom marshaler turns the COM enumerator from DispId -4 into a .NET IEnumerator,
        /// which meets IEnumerable and lets foreach work on any collection.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(537329668)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBaseObject get__Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
