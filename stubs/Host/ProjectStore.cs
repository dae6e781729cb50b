// Stand-in for the host's project database: what the host's project keeps of a logic device besides
// the plug-in's ext data (the device's parameter values, its communication objects' names, flags,
// priorities, data types and group-address associations with their send flag, and the project's
// group addresses). It is kept as XML in the device's own ext data under the creator name "HostProject"
// (the file "<device name>.HostProject.extdata" in the data folder), written when a command ends and
// read when the device is made, so what one run sets the next run finds.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using DeviceExtData;
using InteropDalralioDom;

namespace Host
{
	public static class ProjectStore
	{
		public const string Creator = "HostProject";

		/// <summary>Writes what the project keeps of the device into the device's ext data.</summary>
		public static void Save(IDevice device)
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("HostProject");
			document.AppendChild(root);
			foreach (IGroupAddress address in device.Project.GroupAddresses)
			{
				IMiddleGroup middle = address.Parent;
				IMainGroup main = middle.Parent;
				Add(root, "GroupAddress", "Main", main.Address, "MainName", main.Name, "Middle", middle.Address, "MiddleName", middle.Name,
					"Sub", address.Address, "Name", address.Name);
			}
			foreach (IDeviceParameter parameter in device.DeviceParameters)
			{
				Add(root, "Parameter", "UniqueNumber", parameter.Parameter.UniqueNumber, "Value", parameter.Value);
			}
			foreach (IDeviceCommunicationObject o in device.DeviceCommunicationObjects)
			{
				XmlElement element = Add(root, "Object", "UniqueNumber", o.CommunicationObject.UniqueNumber, "Name", o.Name,
					"Communication", o.CommunicationEnabled, "Read", o.ReadEnabled, "Write", o.WriteEnabled,
					"Transmission", o.TransmissionEnabled, "Update", o.UpdateEnabled, "Priority", o.TransmissionPriority,
					"DataType", o.EibDataType == null ? null : (object)o.EibDataType.ID);
				foreach (IAssociation association in o.Associations)
				{
					Add(element, "Association", "GroupAddress", association.GroupAddress.GroupAddress, "Send", association.Send);
				}
			}
			MemoryStream text = new MemoryStream();
			XmlTextWriter writer = new XmlTextWriter(text, new UTF8Encoding(false));
			writer.Formatting = Formatting.Indented;
			document.Save(writer);
			writer.Flush();
			((IDeviceExtData)device).WriteExtData(Creator, text.ToArray());
		}

		/// <summary>Sets on the device what the project kept of it, if anything.</summary>
		public static void Load(IDevice device)
		{
			byte[] data = ((IDeviceExtData)device).ReadExtData(Creator) as byte[];
			if (data == null)
				return;
			XmlDocument document = new XmlDocument();
			document.LoadXml(Encoding.UTF8.GetString(data));
			IProject project = device.Project;
			foreach (XmlElement e in document.SelectNodes("/HostProject/GroupAddress"))
			{
				IMainGroup main = project.MainGroups["$(Address)=" + e.GetAttribute("Main")]
					?? project.MainGroups.Add(Int(e, "Main"), e.GetAttribute("MainName"));
				IMiddleGroup middle = main.MiddleGroups["$(Address)=" + e.GetAttribute("Middle")]
					?? main.MiddleGroups.Add(Int(e, "Middle"), e.GetAttribute("MiddleName"));
				if (middle.GroupAddresses["$(Address)=" + e.GetAttribute("Sub")] == null)
					middle.GroupAddresses.Add(Int(e, "Sub"), e.GetAttribute("Name"));
			}
			foreach (IDeviceParameter parameter in device.DeviceParameters)
			{
				XmlElement e = (XmlElement)document.SelectSingleNode("/HostProject/Parameter[@UniqueNumber='" + parameter.Parameter.UniqueNumber + "']");
				if (e != null)
					parameter.Value = parameter.Value == null ? e.GetAttribute("Value")
						: Convert.ChangeType(e.GetAttribute("Value"), parameter.Value.GetType(), CultureInfo.InvariantCulture);
			}
			foreach (IDeviceCommunicationObject o in device.DeviceCommunicationObjects)
			{
				XmlElement e = (XmlElement)document.SelectSingleNode("/HostProject/Object[@UniqueNumber='" + o.CommunicationObject.UniqueNumber + "']");
				if (e == null)
					continue;
				o.Name = e.GetAttribute("Name");
				o.CommunicationEnabled = Bool(e, "Communication");
				o.ReadEnabled = Bool(e, "Read");
				o.WriteEnabled = Bool(e, "Write");
				o.TransmissionEnabled = Bool(e, "Transmission");
				o.UpdateEnabled = Bool(e, "Update");
				o.TransmissionPriority = (DalralioTransmissionPriority)Enum.Parse(typeof(DalralioTransmissionPriority), e.GetAttribute("Priority"));
				foreach (EibDataType type in device.DomRoot.Eiba.EibDataTypes)
				{
					if (Convert.ToString(type.ID, CultureInfo.InvariantCulture) == e.GetAttribute("DataType"))
						o.EibDataType = type;
				}
				foreach (XmlElement a in e.SelectNodes("Association"))
				{
					GroupAddress address = project.GroupAddresses["$(GroupAddress)=" + a.GetAttribute("GroupAddress")];
					if (address != null)
						o.Associations.Add(address).Send = Bool(a, "Send");
				}
			}
		}

		/// <summary>A child element with these attributes (name, value, name, value, ...).</summary>
		private static XmlElement Add(XmlElement parent, string name, params object[] attributes)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(name);
			for (int i = 0; i < attributes.Length; i += 2)
			{
				element.SetAttribute((string)attributes[i], Convert.ToString(attributes[i + 1], CultureInfo.InvariantCulture));
			}
			parent.AppendChild(element);
			return element;
		}

		private static int Int(XmlElement element, string name)
		{
			return int.Parse(element.GetAttribute(name), CultureInfo.InvariantCulture);
		}

		private static bool Bool(XmlElement element, string name)
		{
			return bool.Parse(element.GetAttribute(name));
		}
	}
}
