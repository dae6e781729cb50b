// Stand-in for the host program: shows the two conversions of older devices that the plug-ins offer
// as public calls (a host-side dialog, missing here, would make them). It puts an older device into
// the stand-in project and lets the plug-in's own classes convert it:
//   Host.exe convert   a device of the former plug-in version, whose layout is kept under the creator
//                      name LogicTimePlugIn, is imported into the logic device (ApplicationController.Conversion.Converter)
//   Host.exe ets2copy  a device of the older host version, whose layout is kept in its parameter strings,
//                      is converted into a new logic device (Ets2Import.CopyController)
// Either way the plug-in runs as it does for the editor (framework started, validators registered),
// and the converted layout ends up in the ext data of a device that `edit` opens.
using System;
using System.Collections;
using System.Text;
using ApplicationController.Conversion;
using DeviceExtData;
using Ets2Import;
using HostObjects;
using InteropDalralioDom;
using LSGLLogicInterfaces;
using MelriVel;
using VallaVel;

namespace Host
{
	public static class Conversion
	{
		/// <summary>Device of the former plug-in version (its program path is the one the Converter looks for).</summary>
		public const string FormerDeviceName = "Former logic device";
		public const string FormerProgramPath = @"Manufacturers\2\ApplicationPrograms\$2F01.$34";

		/// <summary>Device of the older host version (its program path is the one CopyController accepts).</summary>
		public const string Ets2DeviceName = "ETS2 logic device";
		public const string Ets2ProgramPath = @"Manufacturers\2\ApplicationPrograms\$2F01.$04";

		/// <summary>Name of the device template the new logic device is made from, and so the new device's name.</summary>
		public const string Ets2CopyName = "Logic device from ETS2";

		/// <summary>
		/// The former-version layout of the source device is imported into the logic device (with the
		/// source's group-address associations), as the plug-in does while the logic device is open.
		/// </summary>
		public static int Convert(string dataFolder)
		{
			HostDevice host = HostDevice.Open(dataFolder);
			IDevice source = AddOlderDevice(host.Project, FormerProgramPath, FormerDeviceName);
			((IDeviceExtData)source).WriteExtData(Converter.s_formerVersionsExtDataCreatorName, Encoding.UTF8.GetBytes(FormerLayout()));

			StartPlugIn(host.Device);
			try
			{
				CoreRepository.Instance.LayoutToDeviceBroker.ExtractLayoutToTempFile();
				MelriVel.Device found = null;
				foreach (MelriVel.Device candidate in Converter.SuitableSourceDevices)
				{
					Console.WriteLine("suitable source device: '{0}'", candidate.DalralioDomDevice.Name);
					found = candidate;
				}
				if (found == null)
				{
					Console.Error.WriteLine("no device of the former version found");
					return 1;
				}
				new Converter(found).ImportInto(new MelriVel.Device(host.Device), true);
				Print(LogicRegistry.LastLoadedLayout);
			}
			finally
			{
				StopPlugIn();
			}
			Console.WriteLine("'{0}' now holds a layout of {1} bytes", host.Device.Name, HostDevice.LayoutSize(host.Device));
			return HostDevice.LayoutSize(host.Device) > 0 ? 0 : 1;
		}

		/// <summary>
		/// The device of the older host version is converted into a new logic device made from the
		/// logic device's template, with the objects' group-address associations.
		/// </summary>
		public static int Ets2Copy(string dataFolder)
		{
			HostDevice host = HostDevice.Open(dataFolder);
			IDevice ets2Device = AddOlderDevice(host.Project, Ets2ProgramPath, Ets2DeviceName);
			AddEts2Parameters(ets2Device);
			HostModel.AddDeviceTemplate(host.Project, MelriVel.Device.PathOfDRAVEVIOLogicTimeDeviceTemplate, host.Device.ApplicationProgram, Ets2CopyName);

			IDevice copy;
			StartPlugIn(host.Device);
			try
			{
				foreach (IDevice candidate in CopyController.GetEts2LogicTimeDevices(host.Project))
				{
					Console.WriteLine("device of the older version: '{0}'", candidate.Name);
				}
				CopyController controller = new CopyController(ets2Device);
				copy = CopyController.InsertNewDRAVEVIOLogicTimeDevice(host.Project);
				Print(controller.ApplyToThisDevice(copy, true));
			}
			finally
			{
				StopPlugIn();
			}
			Console.WriteLine("new device '{0}' holds a layout of {1} bytes (open it with: Host.exe edit <data folder> \"{0}\")", copy.Name, HostDevice.LayoutSize(copy));
			return HostDevice.LayoutSize(copy) > 0 ? 0 : 1;
		}

		/// <summary>The plug-in starts as for the editor: on the logic device, validators registered.</summary>
		private static void StartPlugIn(IDevice device)
		{
			Framework.Get().Device = device;
			Framework.Get().Startup();
			Framework.Get().RegisterValidators();
		}

		private static void StopPlugIn()
		{
			Framework.Get().Shutdown();
			CoreRepository.FireShutdown();
			CoreRepository.Dispose();
		}

		private static void Print(ILayout layout)
		{
			foreach (IElement element in layout.GetElements())
			{
				StringBuilder text = new StringBuilder();
				foreach (IParameter parameter in element.GetParameters())
				{
					text.AppendFormat(" {0}={1}", parameter.Name, parameter.Value);
				}
				foreach (IElementPoint point in element.GetInPoints())
				{
					if (point.Inverted)
						text.AppendFormat(" (input {0} negated)", point.GetName());
				}
				foreach (IElementPoint point in element.GetOutPoints())
				{
					if (point.Inverted)
						text.AppendFormat(" (output {0} negated)", point.GetName());
				}
				Console.WriteLine("element '{0}':{1}", element.GetName(), text);
			}
			foreach (ILink link in layout.GetLinks())
			{
				Console.WriteLine("link '{0}'.{1} -> '{2}'.{3}", link.GetOutElement().GetName(), link.GetOutPoint().GetName(),
					link.GetInElement().GetName(), link.GetInPoint().GetName());
			}
		}

		/// <summary>
		/// A device of an older program (manufacturer 2, device type $2F01) with three objects in use:
		/// two inputs (unique numbers 0 and 10) and an output (20), each linked with a group address.
		/// </summary>
		private static IDevice AddOlderDevice(IProject project, string programPath, string name)
		{
			IDevice device = HostModel.CreateDevice(project, MelriVel.Device.DRAVEVIOId, 0x2F01, 0, programPath, name);
			string[] names = { "Button", "Presence", "Light" };
			for (int slot = 0; slot < names.Length; slot++)
			{
				HostModel.AddCommunicationObject(device, slot, slot * 10, names[slot], slot < 2 ? "Input" : "Output", 0, null, null);
			}
			int index = 0;
			foreach (IDeviceCommunicationObject deviceObject in device.DeviceCommunicationObjects)
			{
				// Group addresses 1/0/1, 1/0/2 and 1/0/3 (main 1 << 11 | middle 0 << 8 | sub).
				Association association = deviceObject.Associations.Add(project.GroupAddresses["$(GroupAddress)=" + (0x800 | ++index)]);
				association.Send = true;
			}
			return device;
		}

		/// <summary>
		/// Layout of the former plug-in version: input "Button" and input "Presence" into an AND gate
		/// (second input negated), on to a timer and a gate (controlled by "Button") to the output
		/// "Light". As that version stored them, out-points are kept under the in-point tag, timers have
		/// no pulse duration and gates keep the old SaveEnabled flag and filter code.
		/// </summary>
		private static string FormerLayout()
		{
			string andGate = "A9B9A3E6-E22E-4c9c-8827-407E7B06C105";
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><LSGLLayout><Elements>"
				+ Element(1, "Button", "37CCF0F6-0578-4b0e-9167-806982F31268", Input(0), "", Point("Out", false))
				+ Element(2, "Presence", "37CCF0F6-0578-4b0e-9167-806982F31268", Input(10), "", Point("Out", false))
				+ Element(3, "Light logic", andGate, Parameter("Number", "1"), Point("In1", false) + Point("In2", true), Point("Out", false))
				+ Element(4, "Off delay", "FB6DF84B-8199-429b-B663-F479198B5C03",
					Parameter("Number", "1") + Parameter("DelayOn", "0") + Parameter("DelayOff", "30") + Parameter("FilterType", "255"), Point("In", false), Point("Out", false))
				+ Element(5, "Lock", "0C870222-47A8-4617-AF7D-6BCA3F1C9A90",
					Parameter("Number", "1") + Parameter("FilterMode", "65") + Parameter("SaveEnabled", "1"), Point("In", false) + Point("ControlIn", false), Point("Out", false))
				+ Element(6, "Light", "79800793-9AF5-4edc-B080-637006F031BC", Parameter("CommunicationObjectUniqueNumber", "20") + Parameter("Send", "0"), Point("In", false), "")
				+ "</Elements><Links>"
				+ Link(7, 1, "Out", 3, "In1") + Link(8, 2, "Out", 3, "In2") + Link(9, 3, "Out", 4, "In") + Link(10, 4, "Out", 5, "In")
				+ Link(11, 1, "Out", 5, "ControlIn") + Link(12, 5, "Out", 6, "In")
				+ "</Links><GraphicalLayout><GraphicalElements>"
				+ Position(1, 20, 40) + Position(2, 20, 140) + Position(3, 180, 80) + Position(4, 340, 80) + Position(5, 500, 60) + Position(6, 660, 60)
				+ "</GraphicalElements></GraphicalLayout></LSGLLayout>";
		}

		private static string Input(int uniqueNumber)
		{
			return Parameter("CommunicationObjectUniqueNumber", uniqueNumber.ToString()) + Parameter("Send", "0")
				+ Parameter("WarmBootMode", "0") + Parameter("ColdBootMode", "0") + Parameter("WarmBootInitialValue", "0") + Parameter("ColdBootInitialValue", "0");
		}

		private static string Element(int id, string name, string templateId, string parameters, string inPoints, string outPoints)
		{
			return "<Element><Name>" + name + "</Name><ID>" + id + "</ID><TemplateId>" + templateId + "</TemplateId><Parameters>" + parameters
				+ "</Parameters><InPoints>" + inPoints + "</InPoints><OutPoints>" + outPoints + "</OutPoints></Element>";
		}

		private static string Parameter(string name, string value)
		{
			return "<Parameter><Name>" + name + "</Name><Value>" + value + "</Value><Type>long</Type></Parameter>";
		}

		/// <summary>A point as the former version wrote it: in- and out-points alike under the in-point tag.</summary>
		private static string Point(string name, bool inverted)
		{
			return "<InPoint><Name>" + name + "</Name><TypeId></TypeId><Inverted>" + (inverted ? "true" : "false") + "</Inverted></InPoint>";
		}

		private static string Link(int id, int fromElement, string fromPoint, int toElement, string toPoint)
		{
			return "<Link><ID>" + id + "</ID><ElementFrom ElementId=\"" + fromElement + "\" PointName=\"" + fromPoint + "\"/><ElementTo ElementId=\""
				+ toElement + "\" PointName=\"" + toPoint + "\"/></Link>";
		}

		private static string Position(int id, int x, int y)
		{
			return "<GraphicalElement><Id>" + id + "</Id><XPos>" + x + "</XPos><YPos>" + y + "</YPos><Width>0</Width><Height>0</Height></GraphicalElement>";
		}

		/// <summary>
		/// The older device keeps its layout in parameter strings, in display order: per object slot a
		/// 16-character record (1000-1012) and its position (2000-2012), per timer 22 characters
		/// (1300-1302) and a 56-character name/number/position record (2300-2306), gates (1200-1204,
		/// 2200-2211), logic gates (1100-1111, 2100-2111) and worksheets (2400-2406). Empty slots carry
		/// the marks the import skips. Links are addresses: object slot n as input 0xC100 + 3n, as
		/// output 0x0700 + 3n, marker n 0x0958 + 3n.
		/// Here: inputs "Button" (slot 0) and "Presence" (slot 1), output "Light" (slot 2); an AND gate
		/// of both inputs (second one negated) onto marker 0; a gate passing marker 0 to "Light",
		/// controlled by "Button" (negated); a timer on "Presence"; one worksheet.
		/// </summary>
		private static void AddEts2Parameters(IDevice device)
		{
			StringBuilder objects = new StringBuilder("0000000000000000" + "0000000000010001" + "0101000000000000");
			StringBuilder objectPositions = new StringBuilder(Hex(60) + Hex(65535 - 80) + Hex(40) + Hex(20) + Hex(60) + Hex(65535 - 280) + Hex(40) + Hex(20) + Hex(2100) + Hex(65535 - 120) + Hex(40) + Hex(20));
			Fill(objects, 200, "FFFFFFFFFFFFFFFF");
			Fill(objectPositions, 200, "0000000000000000");

			StringBuilder gatters = new StringBuilder("00" + "C10000" + "C10301" + Repeat("000000", 6) + "0958" + "00");
			StringBuilder gatterUi = new StringBuilder(Ui("Light logic", 1, 540, 160));
			Fill(gatters, 50, "FF" + Repeat("0", 54));
			Fill(gatterUi, 50, Ui("", 0, 0, 0));

			StringBuilder gates = new StringBuilder("C100" + "01" + "0958" + "00" + "0706" + "00" + "01" + "00");
			StringBuilder gateUi = new StringBuilder(Ui("Lock", 1, 1500, 120));
			Fill(gates, 50, "0000000000000000" + "00C000");
			Fill(gateUi, 50, Ui("", 0, 0, 0));

			StringBuilder timers = new StringBuilder("C103" + "00" + "0000" + "00" + "FF" + Hex(30) + Hex(5));
			StringBuilder timerUi = new StringBuilder(Ui("Off delay", 1, 540, 400));
			Fill(timers, 30, "000000000000" + "C0" + "00000000");
			Fill(timerUi, 30, Ui("", 0, 0, 0));

			StringBuilder worksheets = new StringBuilder(Ui("Ground floor", 1, 2100, 400));
			Fill(worksheets, 30, Ui("", 0, 0, 0));

			AddParameters(device, 1000, objects.ToString());
			AddParameters(device, 2000, objectPositions.ToString());
			AddParameters(device, 1100, gatters.ToString());
			AddParameters(device, 2100, gatterUi.ToString());
			AddParameters(device, 1200, gates.ToString());
			AddParameters(device, 2200, gateUi.ToString());
			AddParameters(device, 1300, timers.ToString());
			AddParameters(device, 2300, timerUi.ToString());
			AddParameters(device, 2400, worksheets.ToString());
		}

		/// <summary>A string stored as parameters of up to 256 characters each, from this display order on.</summary>
		private static void AddParameters(IDevice device, int firstDisplayOrder, string value)
		{
			for (int i = 0; i * 256 < value.Length; i++)
			{
				HostModel.AddParameter(device, firstDisplayOrder + i, firstDisplayOrder + i, "Layout " + (firstDisplayOrder + i),
					value.Substring(i * 256, Math.Min(256, value.Length - i * 256)));
			}
		}

		/// <summary>Name (36 characters), number and position (X, and Y counted from the bottom) of an element.</summary>
		private static string Ui(string name, int number, int x, int y)
		{
			return name.PadRight(36) + Hex(number) + Hex(x) + Hex(number == 0 ? 0 : 65535 - y) + Hex(0) + Hex(0);
		}

		private static string Hex(int value)
		{
			return value.ToString("X4");
		}

		private static string Repeat(string text, int count)
		{
			return new StringBuilder().Insert(0, text, count).ToString();
		}

		private static void Fill(StringBuilder records, int count, string empty)
		{
			while (records.Length < count * empty.Length)
			{
				records.Append(empty);
			}
		}
	}
}
