/*
 * Declares the standard COM IPersist interface, whose single method reports an object's class ID.
 */
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
    [ComImport]
    [Guid("0000010c-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPersist
    {
        void GetClassID(out global::System.Guid pClassID);
    }

}
