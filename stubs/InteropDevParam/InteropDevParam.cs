// Stand-in for the host's device-parameter dialog library (InteropDevParam): the interface a
// parameter dialog plug-in implements; the host hands it the device, then shows it modal.
using System.Runtime.InteropServices;

namespace InteropDevParam
{
	/// <summary>The owner window handle as the host passes it.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct _RemotableHandle
	{
		public int fContext;
		public int u;
	}

	public interface IDeviceParameterDialog
	{
		void SetObjects(uint cObjects, ref object ppUnk);
		void ShowModal(ref _RemotableHandle hWndOwner);
	}

	public interface DeviceParameterDialog : IDeviceParameterDialog
	{
	}
}
