// Stand-in for the host program: it does the host's part and no more. It makes a device in the
// stand-in object model (stubs/HostObjects), puts the baggage the plug-ins read where MelriVel.Path
// looks, keeps the devices' ext data in a data folder (so what one run saves the next run reads)
// and calls the real plug-in classes.
//   Host.exe edit   the device-parameter dialog (Adapter.SetObjects + ShowModal) on the device
//   Host.exe copy   the host copies the device (Adapter.OnAddDevice(copy, original))
//   Host.exe download / read   the download plug-in on the device (see Download.cs)
// The data folder is the second argument, else the environment variable HOST_DATA, else ./HostData.
// When a command ends, what the project keeps of its logic devices is written there (ProjectStore).
using System;
using System.IO;
using InteropDalralioDom;
using InteropDevParam;

namespace Host
{
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			string command = args.Length > 0 ? args[0] : "";
			string dataFolder = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("HOST_DATA");
			if (string.IsNullOrEmpty(dataFolder))
			{
				dataFolder = "HostData";
			}
			dataFolder = Path.GetFullPath(dataFolder);

			int result = Run(command, dataFolder, args.Length > 2 ? args[2] : null);
			HostDevice.Save();
			return result;
		}

		private static int Run(string command, string dataFolder, string deviceName)
		{
			switch (command)
			{
				case "edit":
					return Edit(dataFolder, deviceName);
				case "copy":
					return Copy(dataFolder);
				case "convert":
					return Conversion.Convert(dataFolder);
				case "ets2copy":
					return Conversion.Ets2Copy(dataFolder);
				case "download":
					return Download.Run(dataFolder);
				case "read":
					return Download.Read(dataFolder);
				default:
					Console.Error.WriteLine("usage: Host.exe edit|copy|convert|ets2copy|download|read [data folder]");
					return 2;
			}
		}

		/// <summary>
		/// The host opens the device-parameter dialog of the device; on close the layout is in the
		/// device's ext data (and so in the data folder).
		/// </summary>
		private static int Edit(string dataFolder, string deviceName)
		{
			// Another logic device of the project (e.g. the one `ets2copy` makes) when a name is given.
			HostDevice host = HostDevice.Open(dataFolder);
			IDevice device = deviceName == null ? host.Device : host.AddDevice(deviceName);
			Console.WriteLine("layout in the device's ext data before: {0} bytes", HostDevice.LayoutSize(device));

			GalsaRel.Adapter adapter = new GalsaRel.Adapter();
			object unknown = device;
			adapter.SetObjects(1, ref unknown);
			_RemotableHandle owner = new _RemotableHandle();
			adapter.ShowModal(ref owner);

			Console.WriteLine("layout in the device's ext data after: {0} bytes", HostDevice.LayoutSize(device));
			return 0;
		}

		/// <summary>
		/// The host copies the device: it makes a new device of the same program and tells the
		/// plug-in, which copies the layout.
		/// </summary>
		private static int Copy(string dataFolder)
		{
			HostDevice host = HostDevice.Open(dataFolder);
			IDevice copy = host.AddDevice(HostDevice.DeviceName + " (copy)");

			GalsaRel.Adapter adapter = new GalsaRel.Adapter();
			adapter.OnAddDevice((DeviceExtData.IDomBaseObject)copy, (DeviceExtData.IDomBaseObject)host.Device);

			byte[] original = HostDevice.Layout(host.Device);
			byte[] copied = HostDevice.Layout(copy);
			Console.WriteLine("original '{0}': layout of {1} bytes", host.Device.Name, original == null ? 0 : original.Length);
			Console.WriteLine("copy '{0}': layout of {1} bytes", copy.Name, copied == null ? 0 : copied.Length);
			bool same = original != null && copied != null && Convert.ToBase64String(original) == Convert.ToBase64String(copied);
			Console.WriteLine(same ? "the copy holds the original's layout" : "the copy does NOT hold the original's layout");
			return same ? 0 : 1;
		}
	}
}
