namespace MelriVel
{
	/// <summary>
	/// Releases a host object only when it is a COM object. The plug-in also runs on the managed
	/// stand-ins of the host's objects, for which System.Runtime.InteropServices.Marshal.ReleaseComObject
	/// throws. Within this namespace this class stands in for that Marshal (only ReleaseComObject is used).
	/// </summary>
	internal static class Marshal
	{
		public static int ReleaseComObject(object o)
		{
			return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
		}
	}
}
