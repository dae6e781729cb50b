// Stand-in for the host's download and read of a device: it calls the download plug-in
// (DownloadComponent.DownloadPlugIn) pass after pass as the host does, and carries out the
// procedures each pass returns against a stand-in device whose memory is kept in the device's
// ext data (creator "HostDeviceMemory", so the next run sees what this one wrote).
//   download  MultiPassCreateImage until it ends; prints each pass's segments and procedures, then
//             the group address, association and communication object tables the device holds.
//   read      SpecifyNextImageRead until it ends, then AnalyzeImage on the read image: the rebuilt
//             layout goes into the device's ext data (the next `edit` shows it).
// The device reports the program version of its project, or HOST_DEVICE_PROGRAM_VERSION (e.g.
// 0x11) when that is set, which makes the download warn that the versions differ.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using DeviceCreateImage;
using DeviceExtData;
using InteropDalralioDom;
using InteropHawk;
using LogicTimeDefinitions;
using LSGLLogicInterfaces;
using pelrivik.DownloadImageHelper;
using IStream = DeviceCreateImage.IStream;

namespace Host
{
	public static class Download
	{
		private const int S_OK = 0;
		private const int S_FALSE = 1;
		private const int HAWK_S_EXECUTE_FINAL = 0x42B01;
		/// <summary>Full download: every option bit of the low byte.</summary>
		private const uint FullDownload = 0xFF;

		public static int Run(string dataFolder)
		{
			HostDevice host = HostDevice.Open(dataFolder);
			DeviceMemory memory = DeviceMemory.Of(host.Device);
			Console.WriteLine("device program version {0:X2}, project program version {1:X2}", memory.ProgramVersion[4], HostDevice.ProgramVersion);
			PrintLayout("layout in the device's ext data", host.Device);

			DownloadComponent.DownloadPlugIn plugIn = new DownloadComponent.DownloadPlugIn();
			IDeviceMultiPassCreateImage creator = plugIn;
			IDeviceData deviceData = new DeviceData(host.Device);
			IMAGE_SEGMENTS image = new IMAGE_SEGMENTS();
			for (int pass = 1; ; pass++)
			{
				IMAGE_SEGMENTS imageOut;
				IStream procedures;
				short percent;
				int hr = creator.MultiPassCreateImage(deviceData, null, default(DEVICE_ACCESS_TYPE), null, FullDownload, ref image, out imageOut, out procedures, out percent);
				Console.WriteLine("pass {0}: result 0x{1:X8}, {2}%", pass, hr, percent);
				ImageHelper helper = new ImageHelper();
				helper.Attach(imageOut, null);
				memory.Execute(helper, imageOut, ReadProcedures(procedures));
				if (hr == S_FALSE || hr == HAWK_S_EXECUTE_FINAL || hr < 0)
				{
					memory.Save();
					memory.PrintTables();
					return hr < 0 ? 1 : 0;
				}
				image = helper.CreateNativeSegments();
			}
		}

		public static int Read(string dataFolder)
		{
			HostDevice host = HostDevice.Open(dataFolder);
			DeviceMemory memory = DeviceMemory.Of(host.Device);
			PrintLayout("layout in the device's ext data before", host.Device);

			DownloadComponent.DownloadPlugIn plugIn = new DownloadComponent.DownloadPlugIn();
			IDeviceData deviceData = new DeviceData(host.Device);
			IMAGE_SEGMENTS image = new IMAGE_SEGMENTS();
			for (int pass = 1; ; pass++)
			{
				IMAGE_SEGMENTS imageOut;
				IStream procedures;
				short percent;
				int hr = ((IDeviceSpecifyImageRead)plugIn).SpecifyNextImageRead(deviceData, null, default(DEVICE_ACCESS_TYPE), null, FullDownload, ref image, out imageOut, out procedures, out percent);
				Console.WriteLine("read {0}: result 0x{1:X8}, {2}%", pass, hr, percent);
				if (hr < 0)
				{
					return 1;
				}
				ImageHelper helper = new ImageHelper();
				helper.Attach(imageOut, null);
				memory.Execute(helper, imageOut, ReadProcedures(procedures));
				image = helper.CreateNativeSegments();
				if (hr == S_FALSE || hr == HAWK_S_EXECUTE_FINAL)
				{
					break;
				}
			}

			((IDeviceAnalyzeImage)plugIn).AnalyzeImage(deviceData, null, default(DEVICE_ACCESS_TYPE), null, FullDownload, ref image);
			PrintLayout("layout in the device's ext data after", host.Device);
			return 0;
		}

		/// <summary>The procedures of a stream: after the interpreter's class id, 16 bytes each.</summary>
		private static ArrayList ReadProcedures(IStream stream)
		{
			ArrayList procedures = new ArrayList();
			if (stream == null)
				return procedures;
			byte[] bytes = new byte[16];
			for (int record = 0; ; record++)
			{
				for (int i = 0; i < bytes.Length; i++)
				{
					uint read;
					stream.RemoteRead(out bytes[i], 1, out read);
					if (read == 0)
						return procedures;
				}
				if (record > 0)
					procedures.Add(bytes.Clone());
			}
		}

		/// <summary>
		/// The elements (template, number or object) and links (with negations) of the device's
		/// layout, one per line in a fixed order, so two runs can be compared.
		/// </summary>
		public static void PrintLayout(string title, IDevice device)
		{
			byte[] bytes = HostDevice.Layout(device);
			if (bytes == null)
			{
				Console.WriteLine("{0}: none", title);
				return;
			}
			string file = System.IO.Path.GetTempFileName();
			try
			{
				File.WriteAllBytes(file, bytes);
				if (LogicRegistry.LogicFactory == null)
				{
					LogicRegistry.LogicFactory = new LSGLLogic.LogicFactory();
				}
				ILayout layout = new LSGLLogic.LSGLLoader.XmlLayoutLoader(file).Load();
				ArrayList lines = new ArrayList();
				foreach (IElement element in layout.GetElements())
				{
					if (TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId) != TemplateDefinitions.ElementTypes.ElementTypeWorksheet)
						lines.Add("  element " + Key(element));
				}
				foreach (ILink link in layout.GetLinks())
				{
					lines.Add(string.Format("  link {0}.{1}{2} -> {3}.{4}{5}", Key(link.GetOutElement()), link.GetOutPoint().GetName(), link.GetOutPoint().Inverted ? " (negated)" : "",
						Key(link.GetInElement()), link.GetInPoint().GetName(), link.GetInPoint().Inverted ? " (negated)" : ""));
				}
				lines.Sort(StringComparer.Ordinal);
				Console.WriteLine("{0}: {1} lines", title, lines.Count);
				foreach (string line in lines)
				{
					Console.WriteLine(line);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		private static string Key(IElement element)
		{
			TemplateDefinitions.ElementTypes type = TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
			if (type == TemplateDefinitions.ElementTypes.ElementTypeInput || type == TemplateDefinitions.ElementTypes.ElementTypeOutput)
			{
				return string.Format("{0}[object {1}]", type, element.GetParameter(ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value);
			}
			string kind = type == TemplateDefinitions.ElementTypes.ElementTypeGatter
				? TemplateDefinitions.GetGatterTypeFromTemplateId(element.TemplateId) + "/" + element.GetInPoints().Count
				: type.ToString();
			return string.Format("{0}[#{1}]", kind, element.GetParameter(ParameterDefinitions.AllElementsNumberParameterName).Value);
		}
	}

	/// <summary>The device being loaded, as the host hands it to the plug-in.</summary>
	internal class DeviceData : IDeviceData
	{
		private readonly IDevice _device;

		public DeviceData(IDevice device)
		{
			_device = device;
		}

		public void get_DeviceRef(out object pVal)
		{
			pVal = _device;
		}
	}

	/// <summary>
	/// The stand-in device: its user memory and the program version property (object 3, property
	/// 13: manufacturer, device type, version). Executes the procedures of a pass: writes masked
	/// segment bytes (write-verify), fills segments with memory or the property (segment reads).
	/// </summary>
	internal class DeviceMemory
	{
		private const string Creator = "HostDeviceMemory";
		private const int Size = 0x10000;
		private readonly IDevice _device;
		private readonly byte[] _memory;
		public readonly byte[] ProgramVersion;

		private DeviceMemory(IDevice device, byte[] memory)
		{
			_device = device;
			_memory = memory;
			IApplicationProgram program = (IApplicationProgram)device.ApplicationProgram;
			int manufacturer = Convert.ToInt32(((IManufacturer)program.Manufacturer).ID);
			int deviceType = Convert.ToInt32(program.DeviceType);
			int version = Convert.ToInt32(program.Version);
			string other = Environment.GetEnvironmentVariable("HOST_DEVICE_PROGRAM_VERSION");
			if (!string.IsNullOrEmpty(other))
			{
				version = int.Parse(other.Replace("0x", ""), NumberStyles.HexNumber);
			}
			ProgramVersion = new byte[] { (byte)(manufacturer >> 8), (byte)manufacturer, (byte)(deviceType >> 8), (byte)deviceType, (byte)version };
		}

		public static DeviceMemory Of(IDevice device)
		{
			byte[] memory = ((IDeviceExtData)device).ReadExtData(Creator) as byte[];
			return new DeviceMemory(device, memory != null && memory.Length == Size ? memory : new byte[Size]);
		}

		public void Save()
		{
			((IDeviceExtData)_device).WriteExtData(Creator, _memory);
		}

		/// <summary>
		/// The tables the standard image builder writes (InteropHawk.StdDeviceCreateImageClass): group
		/// addresses (0x4000), associations (0x4200) and the objects in use (0x4400, flags and length).
		/// </summary>
		public void PrintTables()
		{
			const uint addresses = StdDeviceCreateImageClass.AddressTable;
			const uint associations = StdDeviceCreateImageClass.AssociationTable;
			const uint objects = StdDeviceCreateImageClass.ObjectTable;
			int count = _memory[addresses];
			StringBuilder text = new StringBuilder();
			for (int i = 1; i < count; i++)
			{
				int address = _memory[addresses + 1 + 2 * i] << 8 | _memory[addresses + 2 + 2 * i];
				text.AppendFormat(" {0}:{1}/{2}/{3}", i, address >> 11, (address >> 8) & 7, address & 0xFF);
			}
			Console.WriteLine("address table: {0} entries, device {1}.{2}.{3},{4}", count, _memory[addresses + 1] >> 4, _memory[addresses + 1] & 0xF, _memory[addresses + 2], text);
			text.Length = 0;
			for (int i = 0; i < _memory[associations]; i++)
			{
				text.AppendFormat(" address {0} -> object {1};", _memory[associations + 1 + 2 * i], _memory[associations + 2 + 2 * i]);
			}
			Console.WriteLine("association table: {0} entries{1}", _memory[associations], text);
			Console.WriteLine("object table: {0} entries", _memory[objects]);
			for (int i = 0; i < _memory[objects]; i++)
			{
				long entry = objects + 3 + 4 * i;
				if (_memory[entry + 2] != 0 || _memory[entry + 3] != 0)
					Console.WriteLine("  object {0}: flags 0x{1:X2}, length code {2} ({3})", i, _memory[entry + 2], _memory[entry + 3], HostDevice.SizeName(_memory[entry + 3]));
			}
		}

		/// <summary>Carries out the procedures of a pass on its segments (those of the plug-in's native image).</summary>
		public void Execute(ImageHelper helper, IMAGE_SEGMENTS image, ArrayList procedures)
		{
			ArrayList segments = Segments(helper, image);
			foreach (byte[] p in procedures)
			{
				Console.WriteLine("  procedure {0}", BitConverter.ToString(p));
				if (p[0] == (byte)Procedure.EibAdm1Codes.ADM1_WriteVerify)
				{
					Write((uint)(p[1] << 8 | p[2]), (uint)(p[3] << 8 | p[4]), segments);
				}
				else if (p[0] == (byte)Procedure.EibAdm1Codes.ADM1_Extended && p[1] == 0x04 && p[2] == (byte)ADDRESS_SPACE.AS_USRMEM)
				{
					Read((uint)(p[3] << 8 | p[4]), (uint)(p[5] << 8 | p[6]), segments);
				}
				else if (p[0] == (byte)Procedure.EibAdm1Codes.ADM1_Extended && p[1] == 0x04 && p[2] == (byte)ADDRESS_SPACE.AS_OBJECT_PROP && p[3] == 3 && p[4] == 13)
				{
					ImageSegment segment = helper.FindImageSegment(new ResourceLocation(ADDRESS_SPACE.AS_OBJECT_PROP, 0, 3, 13));
					Array.Copy(ProgramVersion, segment.Data, Math.Min(ProgramVersion.Length, segment.Data.Length));
				}
			}
			foreach (ImageSegment segment in segments)
			{
				ResourceLocation location = segment.ResourceLocation;
				int masked = 0;
				if (segment.Mask != null)
				{
					foreach (byte b in segment.Mask)
						masked += b != 0 ? 1 : 0;
				}
				Console.WriteLine("  segment {0} 0x{1:X4}, {2} bytes{3}{4}", location.AddressSpace, location.BaseAddress, segment.DataSize,
					location.AddressSpace == ADDRESS_SPACE.AS_USRMEM ? "" : string.Format(", object {0} property {1}", location.ObjectIndex, location.PropertyID),
					segment.Mask == null ? "" : string.Format(", {0} masked", masked));
			}
		}

		/// <summary>The helper's segments, in the order of the native image they were read from.</summary>
		private static ArrayList Segments(ImageHelper helper, IMAGE_SEGMENTS image)
		{
			ArrayList result = new ArrayList();
			int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(IMAGE_SEGMENT));
			for (int i = 0; i < image.cSegments; i++)
			{
				IMAGE_SEGMENT segment = (IMAGE_SEGMENT)System.Runtime.InteropServices.Marshal.PtrToStructure(new IntPtr(image.pSegments.ToInt64() + i * size), typeof(IMAGE_SEGMENT));
				result.Add(helper.FindImageSegment(new ResourceLocation(segment.loc.addrSpace, segment.loc.dwStartAddr, segment.loc.wObjectIdx, segment.loc.wPropertyId)));
			}
			return result;
		}

		/// <summary>Writes the masked bytes of the user-memory segments between start and end.</summary>
		private void Write(uint start, uint end, ArrayList segments)
		{
			foreach (ImageSegment segment in segments)
			{
				if (segment.ResourceLocation.AddressSpace != ADDRESS_SPACE.AS_USRMEM)
					continue;
				uint baseAddress = segment.ResourceLocation.BaseAddress;
				for (uint address = Math.Max(start, baseAddress); address <= end && address < baseAddress + segment.DataSize; address++)
				{
					if (segment.Mask == null || segment.Mask[address - baseAddress] != 0)
						_memory[address] = segment.Data[address - baseAddress];
				}
			}
		}

		/// <summary>Fills the user-memory segments between start and end from the memory.</summary>
		private void Read(uint start, uint end, ArrayList segments)
		{
			foreach (ImageSegment segment in segments)
			{
				if (segment.ResourceLocation.AddressSpace != ADDRESS_SPACE.AS_USRMEM)
					continue;
				uint baseAddress = segment.ResourceLocation.BaseAddress;
				for (uint address = Math.Max(start, baseAddress); address <= end && address < baseAddress + segment.DataSize; address++)
				{
					segment.Data[address - baseAddress] = _memory[address];
				}
			}
		}
	}
}
