// Stand-in for the host program: the project and the logic device the host stand-in works on, made
// in the stand-in object model (stubs/HostObjects), and the baggage the plug-ins read. What the
// project keeps of its logic devices is read when a device is made and written by Save (ProjectStore).
using System;
using System.IO;
using DeviceExtData;
using HostObjects;
using InteropDalralioDom;

namespace Host
{
	public class HostDevice
	{
		public const string DeviceName = "Logic device";

		/// <summary>Application program of the logic device (manufacturer 2, device type $A034).</summary>
		public const string ProgramPath = @"Manufacturers\2\ApplicationPrograms\$A034.$04";
		public const int DeviceType = 0xA034;
		public const int ProgramVersion = 0x10;

		/// <summary>
		/// Object slots of the program. Slot n holds one object per size (unique number n * 10 + the
		/// size code the plug-in uses); the slot's parameter (unique number 1000 + n) selects the
		/// visible one, 255 none.
		/// </summary>
		public const int ObjectSlots = 20;
		private static readonly int[] s_typeCodes = { 0, 2, 3, 7, 8, 9 };
		private static readonly int[] s_objectSizes = { 0, 1, 3, 7, 8, 10 };
		private static readonly string[] s_sizeNames = { "1 bit", "2 bit", "4 bit", "1 byte", "2 bytes", "4 bytes" };

		/// <summary>The name of a length code of the object table.</summary>
		public static string SizeName(int objectSize)
		{
			int i = Array.IndexOf(s_objectSizes, objectSize);
			return i < 0 ? "?" : s_sizeNames[i];
		}

		private IProject _project;
		private IDevice _device;
		private bool _programMade;
		private static HostDevice s_opened;

		public IProject Project
		{
			get { return _project; }
		}

		/// <summary>The logic device whose layout the host keeps in the data folder.</summary>
		public IDevice Device
		{
			get { return _device; }
		}

		/// <summary>
		/// The project with group addresses and the logic device, as the project kept them; the
		/// devices' ext data live in the data folder. Puts the baggage in place.
		/// </summary>
		public static HostDevice Open(string dataFolder)
		{
			HostModel.ExtDataFolder = dataFolder;
			HostDevice host = new HostDevice();
			s_opened = host;
			host._project = HostModel.CreateProject("Project");
			host._device = host.AddDevice(DeviceName);
			// A new project starts with the stand-in's group addresses.
			if (!host._project.GroupAddresses.GetEnumerator().MoveNext())
			{
				AddGroupAddresses(host._project);
			}
			InstallBaggage(host._device);
			return host;
		}

		/// <summary>Another device of the logic program in the project, as the project kept it.</summary>
		public IDevice AddDevice(string name)
		{
			IDevice device = HostModel.CreateDevice(_project, MelriVel.Device.DRAVEVIOId, DeviceType, ProgramVersion, ProgramPath, name);
			// The program (with its parameters and objects) is shared by the devices of the project.
			if (!_programMade)
			{
				AddProgramObjects(device);
				_programMade = true;
			}
			ProjectStore.Load(device);
			return device;
		}

		/// <summary>At the end of a command: the project keeps what was set on its logic devices.</summary>
		public static void Save()
		{
			if (s_opened == null)
				return;
			foreach (IDevice device in s_opened._project.Devices)
			{
				if (device.ProgramName == s_opened._device.ProgramName)
					ProjectStore.Save(device);
			}
		}

		/// <summary>The layout the plug-in keeps in the device's ext data, null when there is none.</summary>
		public static byte[] Layout(IDevice device)
		{
			object data = ((IDeviceExtData)device).ReadExtData(MelriVel.LayoutToDeviceBroker.s_deviceExtDataCreatorName);
			return data as byte[];
		}

		public static int LayoutSize(IDevice device)
		{
			byte[] layout = Layout(device);
			return layout == null ? 0 : layout.Length;
		}

		private static void AddProgramObjects(IDevice device)
		{
			for (int slot = 0; slot < ObjectSlots; slot++)
			{
				IUIParameter parameter = HostModel.AddParameter(device, 1000 + slot, slot, "Object " + slot + " type", 255);
				for (int i = 0; i < s_typeCodes.Length; i++)
				{
					HostModel.AddCommunicationObject(device, slot, slot * 10 + s_typeCodes[i], "Object " + slot,
						s_sizeNames[i], s_objectSizes[i], parameter, s_typeCodes[i]);
				}
			}
		}

		/// <summary>Group addresses 1/0/1 to 1/0/4 and 2/1/1 to 2/1/2.</summary>
		private static void AddGroupAddresses(IProject project)
		{
			MiddleGroup lights = project.MainGroups.Add(1, "Lighting").MiddleGroups.Add(0, "Ground floor");
			for (int i = 1; i <= 4; i++)
			{
				lights.GroupAddresses.Add(i, "Light " + i);
			}
			MiddleGroup blinds = project.MainGroups.Add(2, "Blinds").MiddleGroups.Add(1, "First floor");
			for (int i = 1; i <= 2; i++)
			{
				blinds.GroupAddresses.Add(i, "Blind " + i);
			}
		}

		/// <summary>
		/// The templates file and the help file go where MelriVel.Path looks for the device's
		/// baggage (under Mono with MONO_IOMAP=all its backslash path starts at the file-system root).
		/// </summary>
		private static void InstallBaggage(IDevice device)
		{
			MelriVel.CoreRepository.Instance.Device = device;
			string baggage = MelriVel.Path.PathOfBaggageFolder;
			MelriVel.CoreRepository.Instance.Device = null;

			Directory.CreateDirectory(baggage);
			string here = AppDomain.CurrentDomain.BaseDirectory;
			File.Copy(System.IO.Path.Combine(here, "LT02_Templates.xml"), System.IO.Path.Combine(baggage, "LT02_Templates.xml"), true);
			File.Copy(System.IO.Path.Combine(here, HelpFile), System.IO.Path.Combine(baggage, HelpFile), true);
		}

		/// <summary>Stand-in help file, named as MelriVel.Path's pattern expects.</summary>
		private const string HelpFile = "DRAVEVIO_LT02_1.chm";
	}
}
