/*
 * Declares the standard COM IPersistStream interface for saving an object to, and loading it from,
 * an IStream.
 */
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{

    [ComImport]
    [Guid("00000109-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPersistStream : IPersist
    {
        /// <summary>
        /// Declared again with new because a COM import interface must list inherited methods first
        /// to keep its vtable slots aligned.
        /// </summary>
        new void GetClassID(out global::System.Guid pClassID);

        void IsDirty();

        void Load([In][MarshalAs(UnmanagedType.Interface)] IStream pstm);

        void Save([In][MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] int fClearDirty);

        void GetSizeMax(out _ULARGE_INTEGER pcbSize);
    }

}
