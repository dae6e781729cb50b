// Stand-in for the host's OLE automation library (stdole): the one type the interop declarations name.
using System;

namespace stdole
{
	/// <summary>The OLE DISPPARAMS structure (arguments of an IDispatch call).</summary>
	public struct DISPPARAMS
	{
		public IntPtr rgvarg;
		public IntPtr rgdispidNamedArgs;
		public uint cArgs;
		public uint cNamedArgs;
	}
}
