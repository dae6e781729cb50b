/*
 * Gives a typed COM view of a product program object, with the same members and DispIds as
 * IPollingGroup. Being dual and dispatchable, it is called through vtable slots taken in
 * declaration order, so adding members in the middle would misroute calls. It adds no members
 * beyond those shared ones and Delete and get_RelatedObject.
 */
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("571421BE-3015-11D5-B40D-00104B091E6B")]
    public interface IProductProgram : IDomBaseObject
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

        /// <summary>
        /// The service arrives as a raw IUnknown in an object, so callers cast it to the interface
        /// they need.
        /// </summary>
        [DispId(536870939)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_Service([In][MarshalAs(UnmanagedType.BStr)] string Service);

        [DispId(536870941)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(536870941)]
        void set_UserData([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Delete has no return value; a failing HRESULT from the native side is raised as an
        /// exception.
        /// </summary>
        [DispId(536870923)]
        void Delete();

        [DispId(536870938)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDomBase get_RelatedObject([In][MarshalAs(UnmanagedType.BStr)] string Name);
    }

}
