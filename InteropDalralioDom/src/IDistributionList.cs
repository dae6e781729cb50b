/*
 * Declares the COM dual interface for a single distribution list. It repeats the shared DOM base
 * members and then adds Delete and get_RelatedObject. Vtable order follows declaration order, so
 * the members must stay in this sequence.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport]
    [Guid("571421BA-3015-11D5-B40D-00104B091E6B")]
    [TypeLibType(4176)]

    public interface IDistributionList : IDomBaseObject
    {
        [DispId(536870924)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase GetObject([In][MarshalAs(UnmanagedType.BStr)] string Path);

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

        /// <summary>
        /// This method has no PreserveSig attribute, so a failing HRESULT from the object surfaces
        /// in managed code as an exception.
        /// </summary>
        [DispId(536870923)]
        void Delete();

        /// <summary>
        /// Name chooses which related object to fetch, and the result is typed only as IDomBase.
        /// </summary>
        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
