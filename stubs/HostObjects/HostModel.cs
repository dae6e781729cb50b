// Stand-in for the host's object model: the factory the host stand-in and the tests use to make a
// project and devices without COM. A device answers as InteropDalralioDom.IDevice and as
// DeviceExtData.IDeviceExtData; its ext data stay in memory, or in ExtDataFolder when that is set,
// so that what one run stores the next run reads.
using System;
using System.Collections;
using System.IO;
using DeviceExtData;
using InteropDalralioDom;
using OCIdlImp;

namespace HostObjects
{
	public static class HostModel
	{
		/// <summary>Folder that keeps the devices' ext data (one file per device and creator); null keeps them in memory.</summary>
		public static string ExtDataFolder { get; set; }

		/// <summary>A project with its object-model root: the host's data types, manufacturers and undo manager.</summary>
		public static Project CreateProject(string name)
		{
			DomObject root = new DomObject(typeof(DomRoot));
			Hashtable paths = new Hashtable();
			Hashtable services = new Hashtable();
			services["UndoManager"] = new UndoManager();
			root.On("GetObject", a => paths[a[0]]);
			root.On("get_Service", a => a.Length == 0 ? new DomServices((IDomBase)root.Proxy) : services[a[0]]);
			root["Paths"] = paths;
			root["Manufacturers"] = Collection(typeof(Manufacturers), null).Proxy;
			DomObject eiba = new DomObject(typeof(Eiba));
			DomObject types = Collection(typeof(EibDataTypes), null);
			foreach (CommDataTypeConstants id in Enum.GetValues(typeof(CommDataTypeConstants)))
			{
				DomObject type = new DomObject(typeof(EibDataType));
				type["ID"] = (short)id;
				type["Name"] = id.ToString();
				types.Append(type);
			}
			eiba["EibDataTypes"] = types.Proxy;
			root["Eiba"] = eiba.Proxy;

			DomObject project = new DomObject(typeof(Project));
			project["Name"] = name;
			project["DomRoot"] = root.Proxy;
			DomObject all = Collection(typeof(AllGroupAddresses), null);
			project["GroupAddresses"] = all.Proxy;
			project["MainGroups"] = Collection(typeof(MainGroups), a => Group(typeof(MainGroup), project, a, middle =>
				middle["MiddleGroups"] = Collection(typeof(MiddleGroups), b => Group(typeof(MiddleGroup), middle, b, sub =>
					sub["GroupAddresses"] = Collection(typeof(GroupAddresses), c => GroupAddress(sub, all, c)).Proxy)).Proxy)).Proxy;
			project["Areas"] = Collection(typeof(Areas), a => Group(typeof(Area), project, a, area =>
				area["Lines"] = Collection(typeof(Lines), b => Group(typeof(Line), area, b, line =>
					line["Devices"] = Collection(typeof(RefDevices), null).Proxy)).Proxy)).Proxy;
			project["Devices"] = Collection(typeof(Devices), a => NewDevice(project, DomObject.Of(DomObject.Of(a[0])["ApplicationProgram"]), (string)DomObject.Of(a[0])["Name"])).Proxy;
			project["ProjectParts"] = Collection(typeof(ProjectParts), null).Proxy;
			return (Project)project.Proxy;
		}

		/// <summary>The manufacturer with this id, added to the root when it is not there yet.</summary>
		public static Manufacturer AddManufacturer(IProject project, int id, string name)
		{
			DomObject manufacturers = DomObject.Of(project.DomRoot.Manufacturers);
			object found = ((IManufacturers)manufacturers.Proxy)["$(ID)=" + id];
			if (found != null)
				return (Manufacturer)found;
			DomObject manufacturer = new DomObject(typeof(Manufacturer));
			manufacturer["ID"] = id;
			manufacturer["Name"] = name;
			return (Manufacturer)manufacturers.Append(manufacturer);
		}

		/// <summary>The application program at this path (made when new), reached also by DomRoot.GetObject(path).</summary>
		public static ApplicationProgram CreateApplicationProgram(IProject project, int manufacturerId, int deviceType, int version, string name, string path)
		{
			Hashtable paths = (Hashtable)DomObject.Of(project.DomRoot)["Paths"];
			if (paths[path] != null)
				return (ApplicationProgram)paths[path];
			DomObject program = new DomObject(typeof(ApplicationProgram));
			program["Manufacturer"] = AddManufacturer(project, manufacturerId, "Manufacturer " + manufacturerId);
			program["DeviceType"] = deviceType;
			program["Version"] = version;
			program["Name"] = name;
			program["Path"] = path;
			program["Objects"] = new ArrayList();
			program["Parameters"] = new ArrayList();
			program["Instances"] = new ArrayList();
			paths[path] = program.Proxy;
			return (ApplicationProgram)program.Proxy;
		}

		/// <summary>A device of this application program (made when new) in the project, on line 1.1.</summary>
		public static Device CreateDevice(IProject project, int manufacturerId, int deviceType, int version, string programPath, string name)
		{
			string programName = programPath.Substring(programPath.LastIndexOf('\\') + 1);
			ApplicationProgram program = CreateApplicationProgram(project, manufacturerId, deviceType, version, programName, programPath);
			return (Device)DomObject.Of(project.Devices).Append(NewDevice(DomObject.Of(project), DomObject.Of(program), name));
		}

		/// <summary>A device template at this path: DomRoot.GetObject(path) finds it, Devices.Add(template) makes a device of its program.</summary>
		public static DeviceTemplate AddDeviceTemplate(IProject project, string path, IApplicationProgram program, string name)
		{
			DomObject template = new DomObject(typeof(DeviceTemplate));
			template["ApplicationProgram"] = program;
			template["Name"] = name;
			template["Path"] = path;
			((Hashtable)DomObject.Of(project.DomRoot)["Paths"])[path] = template.Proxy;
			return (DeviceTemplate)template.Proxy;
		}

		/// <summary>A parameter of the device's application program; every device of the program gets it with this value.</summary>
		public static UIParameter AddParameter(IDevice device, int uniqueNumber, int displayOrder, string name, object value)
		{
			DomObject program = DomObject.Of(device.ApplicationProgram);
			DomObject parameter = new DomObject(typeof(UIParameter));
			parameter["UniqueNumber"] = uniqueNumber;
			parameter["DisplayOrder"] = displayOrder;
			parameter["Name"] = name;
			parameter["Value"] = value;
			((ArrayList)program["Parameters"]).Add(parameter);
			foreach (DomObject instance in (ArrayList)program["Instances"])
				AddDeviceParameter(instance, parameter);
			return (UIParameter)parameter.Proxy;
		}

		/// <summary>A communication object of the device's application program; every device of the program gets it.
		/// It is visible while its parent parameter (if any) has the given value. objectSize is the length code
		/// of the object table (0 = 1 bit, 7 = 1 byte, 8 = 2 bytes, 10 = 4 bytes).</summary>
		public static CommunicationObject AddCommunicationObject(IDevice device, int number, int uniqueNumber, string name, string function, int objectSize, IUIParameter parentParameter, object parentParameterValue)
		{
			DomObject program = DomObject.Of(device.ApplicationProgram);
			DomObject communicationObject = new DomObject(typeof(CommunicationObject));
			communicationObject["Number"] = (short)number;
			communicationObject["UniqueNumber"] = uniqueNumber;
			communicationObject["Name"] = name;
			communicationObject["Function"] = function;
			communicationObject["ObjectSize"] = objectSize;
			communicationObject["ParentParameter"] = parentParameter;
			communicationObject["ParentParameterValue"] = parentParameterValue;
			((ArrayList)program["Objects"]).Add(communicationObject);
			foreach (DomObject instance in (ArrayList)program["Instances"])
				AddDeviceObject(instance, communicationObject);
			return (CommunicationObject)communicationObject.Proxy;
		}

		private static DomObject Collection(Type type, Func<object[], object> add)
		{
			DomObject collection = new DomObject(type);
			if (add != null)
				collection.On("Add", a => collection.Append((DomObject)add(a)));
			return collection;
		}

		/// <summary>An area, line, main or middle group: address, name, parent, and its own collection.</summary>
		private static DomObject Group(Type type, DomObject parent, object[] args, Func<DomObject, object> children)
		{
			DomObject group = new DomObject(type);
			group["Address"] = args[0];
			group["Name"] = args.Length > 1 ? args[1] : "";
			group["Parent"] = parent.Proxy;
			children(group);
			return group;
		}

		private static DomObject GroupAddress(DomObject middle, DomObject all, object[] args)
		{
			DomObject address = new DomObject(typeof(InteropDalralioDom.GroupAddress));
			address["Address"] = args[0];
			address["Name"] = args.Length > 1 ? args[1] : "";
			address["Parent"] = middle.Proxy;
			address["CommunicationObjectLength"] = -1;
			int main = Convert.ToInt32(DomObject.Of(middle["Parent"])["Address"]);
			address["GroupAddress"] = (main << 11) | (Convert.ToInt32(middle["Address"]) << 8) | Convert.ToInt32(args[0]);
			all.Items.Add(address.Proxy);
			address.On("Delete", a =>
			{
				all.Items.Remove(address.Proxy);
				address.Owner.Items.Remove(address.Proxy);
				return null;
			});
			return address;
		}

		private static DomObject NewDevice(DomObject project, DomObject program, string name)
		{
			DomObject device = new DomObject(typeof(InteropDalralioDom.Device), typeof(IDeviceExtData), typeof(DeviceExtData.IDomBaseObject));
			device["Name"] = name;
			device["Description"] = name;
			device["ProgramName"] = program["Name"];
			device["ApplicationProgram"] = program.Proxy;
			device["Project"] = project.Proxy;
			device["Parent"] = project.Proxy;
			device["DomRoot"] = project["DomRoot"];
			device["ApplicationProgramLoaded"] = (short)0;
			device["ParametersLoaded"] = (short)0;
			DomObject objects = Collection(typeof(DeviceCommunicationObjects), null);
			device["DeviceCommunicationObjects"] = objects.Proxy;
			device["DeviceParameters"] = Collection(typeof(DeviceParameters), null).Proxy;
			device.On("get_VisibleDeviceCommunicationObjects", a =>
			{
				DomObject visible = Collection(typeof(DeviceCommunicationObjects), null);
				foreach (object o in objects.Items)
				{
					if (((IDeviceCommunicationObject)o).Visible)
						visible.Items.Add(o);
				}
				return visible.Proxy;
			});
			device.On("set_Line", a =>
			{
				if (device["Line"] != null)
					DomObject.Of(((ILine)device["Line"]).Devices).Items.Remove(device.Proxy);
				device["Line"] = a[0];
				DomObject.Of(((ILine)a[0]).Devices).Items.Add(device.Proxy);
				return null;
			});
			Hashtable extData = new Hashtable();
			device.On("ReadExtData", a =>
			{
				string file = ExtDataFile(device, (string)a[0]);
				object data = file != null ? (File.Exists(file) ? File.ReadAllBytes(file) : null) : extData[a[0]];
				return data ?? DBNull.Value;
			});
			device.On("WriteExtData", a =>
			{
				string file = ExtDataFile(device, (string)a[0]);
				byte[] data = a[1] == null ? null : (byte[])((byte[])a[1]).Clone();
				if (file == null)
					extData[a[0]] = data;
				else if (data == null)
					File.Delete(file);
				else
					File.WriteAllBytes(file, data);
				return null;
			});

			foreach (DomObject parameter in (ArrayList)program["Parameters"])
				AddDeviceParameter(device, parameter);
			foreach (DomObject communicationObject in (ArrayList)program["Objects"])
				AddDeviceObject(device, communicationObject);
			((ArrayList)program["Instances"]).Add(device);

			// Line 1.1 (made when missing), at the next free device address.
			IProject theProject = (IProject)project.Proxy;
			IArea area = theProject.Areas["$(Address)=1"] ?? theProject.Areas.Add(1, "Area 1");
			ILine line = area.Lines["$(Address)=1"] ?? area.Lines.Add(1, "Line 1");
			int address = 1;
			foreach (IDevice other in line.Devices)
				address = Math.Max(address, Convert.ToInt32(other.Address) + 1);
			device["Address"] = address;
			((IDevice)device.Proxy).Line = (InteropDalralioDom.Line)line;

			return device;
		}

		private static void AddDeviceParameter(DomObject device, DomObject parameter)
		{
			DomObject deviceParameter = new DomObject(typeof(DeviceParameter));
			deviceParameter["Parameter"] = parameter.Proxy;
			deviceParameter["Value"] = parameter["Value"];
			DomObject.Of(device["DeviceParameters"]).Append(deviceParameter);
		}

		private static void AddDeviceObject(DomObject device, DomObject communicationObject)
		{
			DomObject deviceObject = new DomObject(typeof(DeviceCommunicationObject));
			deviceObject["CommunicationObject"] = communicationObject.Proxy;
			deviceObject["CommunicationObjectNumber"] = (int)(short)communicationObject["Number"];
			deviceObject["CommunicationObjectName"] = communicationObject["Name"];
			deviceObject["CommunicationObjectFunction"] = communicationObject["Function"];
			deviceObject["Name"] = communicationObject["Name"];
			deviceObject["UniqueName"] = device["Name"] + "." + communicationObject["UniqueNumber"];
			deviceObject["CommunicationEnabled"] = true;
			deviceObject["WriteEnabled"] = true;
			deviceObject["TransmissionEnabled"] = true;
			deviceObject["TransmissionPriority"] = DalralioTransmissionPriority.dalralioTPLow;
			DomObject associations = Collection(typeof(Associations), null);
			// An object is linked with a group address once: adding it again gives the link it has.
			associations.On("Add", a =>
			{
				foreach (IAssociation existing in associations.Items)
				{
					if (existing.GroupAddress.Equals(a[0]))
						return existing;
				}
				DomObject association = new DomObject(typeof(Association));
				association["GroupAddress"] = a[0];
				association["Send"] = false;
				association["Parent"] = deviceObject.Proxy;
				return associations.Append(association);
			});
			deviceObject["Associations"] = associations.Proxy;
			// Visible while the parent parameter of the object holds the object's value.
			deviceObject.On("get_Visible", a =>
			{
				IUIParameter parent = (IUIParameter)communicationObject["ParentParameter"];
				if (parent == null)
					return true;
				foreach (IDeviceParameter deviceParameter in (IDeviceParameters)device["DeviceParameters"])
				{
					if (deviceParameter.Parameter.UniqueNumber == parent.UniqueNumber)
						return Convert.ToString(deviceParameter.Value) == Convert.ToString(communicationObject["ParentParameterValue"]);
				}
				return false;
			});
			DomObject.Of(device["DeviceCommunicationObjects"]).Append(deviceObject);
		}

		private static string ExtDataFile(DomObject device, string creator)
		{
			if (ExtDataFolder == null)
				return null;
			Directory.CreateDirectory(ExtDataFolder);
			string name = device["Name"] + "." + creator + ".extdata";
			foreach (char c in Path.GetInvalidFileNameChars())
				name = name.Replace(c, '_');
			return Path.Combine(ExtDataFolder, name);
		}

		/// <summary>The host's undo manager: the plug-in only switches it on.</summary>
		private class UndoManager : IOleUndoManager
		{
			public bool Enabled;

			public void Enable(int fEnable)
			{
				Enabled = fEnable != 0;
			}
		}
	}
}
