/*
 * Finds devices in the current project whose application program sits at one of two fixed paths,
 * and imports a source device's layout into a target device. SuitableSourceDevices picks
 * candidates by manufacturer ID and program path. ImportInto extracts the source layout to a temp
 * file, converts that file, imports the converted file into the target, then copies
 * communication-object settings. Finally it renames the device communication objects of external
 * input and output elements. CopyProjectContext switches the repository's current device to the
 * target and restores the saved context in a finally block, even when copying throws.
 */
using System;
using Etecdom = InteropDalralioDom;
using MelriVel;
using System.Collections;
using System.Runtime.InteropServices;

namespace ApplicationController.Conversion
{
	/// <summary>
	/// provides conversion of layouts from former OPs to LT
	/// </summary>
	public class Converter
	{
		/// <summary>
		/// Compared with the program path of devices from the first manufacturer ID.
		/// </summary>
		private static readonly string _pathOfFomerVersionsApplicationProgram	= "Manufacturers\\2\\ApplicationPrograms\\$2F01.$34";
		/// <summary>
		/// Used instead of the first path when the device wrapper reports IsBelveRixDevice.
		/// </summary>
		private static readonly string _pathOfMELMENEXFomerVersionsApplicationProgram	= "Manufacturers\\7\\ApplicationPrograms\\$2F01.$34";

		/// <summary>
		/// Creator name handed to ExtractLayoutToTempFile when the source layout is pulled out.
		/// </summary>
		public static readonly string s_formerVersionsExtDataCreatorName = "LogicTimePlugIn";

		/// <summary>
		/// Set once by the constructor and read by both ImportInto and CopyProjectContext.
		/// </summary>
		Device _source;


		/// <summary>
		/// Scans the project of the repository's current device and returns a Queue of new Device
		/// wrappers in project order; the result can be empty.
		/// </summary>
		public static ICollection SuitableSourceDevices
		{
			get
			{
				Queue devices = new Queue();
				Etecdom.IProject project = MelriVel.CoreRepository.Instance.Device.Project;
				foreach (Etecdom.IDevice device in project.Devices)
				{
					// Any exception while inspecting one device only drops that device from the
					// result; the scan goes on with the next one.
					try
					{
						if (device.ApplicationProgram != null)
						{
							int id = device.ApplicationProgram.Manufacturer.ID;
							if (id == MelriVel.Device.DRAVEVIOId  || id == MelriVel.Device.BelveRixId)
							{
								// The path depends on the device wrapper, so the manufacturer ID
								// alone does not pick it.
								string path = _pathOfFomerVersionsApplicationProgram;
								Device devContainer = new Device(device);
								if (devContainer.IsBelveRixDevice)
								{
									path = _pathOfMELMENEXFomerVersionsApplicationProgram;
								}
								if (device.ApplicationProgram.get_Path(null) == path)
								{
									devices.Enqueue(new MelriVel.Device(device));
								}
							}
						}
					}
					catch (Exception)
					{
						// catch and ignore exceptions because some devices may not be initializeable - that's life and fine in this case
					}
				}
				return devices;
			}
		}

		public Converter(Device source)
		{
			_source = source;
		}

		/// <summary>
		/// The steps must run in this order, because each one reads the file the previous step
		/// wrote: broker temp file, converter output, import.
		/// </summary>
		public void ImportInto(Device target, bool copyAssociations)
		{
			LayoutToDeviceBroker broker = new LayoutToDeviceBroker(_source.DalralioDomDevice, "DRAVEVIOConverterSource");
			broker.ExtractLayoutToTempFile(s_formerVersionsExtDataCreatorName);
			LayoutConverter converter = new LayoutConverter(broker.GetLayoutFileName());
			string importSourceFileName = converter.Convert();
			LayoutImporter importer = new LayoutImporter(importSourceFileName);
			importer.ImportInto(target);
			CopyProjectContext(target, copyAssociations);	
			// Walks the registry's last loaded layout and renames the communication object of each
			// external input or output element.
			foreach (LSGLLogicInterfaces.IElement current in LSGLLogicInterfaces.LogicRegistry.LastLoadedLayout.GetElements())
			{
				if (current.TemplateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdExternalIn || current.TemplateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdExternalOut)
				{
					CommunicationObjectController.SetNameOfDeviceCommObjectForElement(current);									
				}
			}
		}

		/// <summary>
		/// For each visible source communication object, the target object with the same unique
		/// number is made visible. Six enable and priority flags are then copied to it. When
		/// copyAssociations is set, one association per source group address is added, with the
		/// same Send flag.
		/// </summary>
		protected void CopyProjectContext(Device target, bool copyAssociations)
		{
			// The saved context is restored in the finally block, so the current-device switch
			// below never outlives this call.
			CoreRepository.IContextToken token = CoreRepository.Instance.Context;
			try
			{
				CoreRepository.Instance.Device = target.DalralioDomDevice;
				CommunicationObjects sourceObjects = new CommunicationObjects(_source.DalralioDomDevice);
				CommunicationObjects targetObjects = new CommunicationObjects(target.DalralioDomDevice);
				foreach (ObjectWithUniqueNumber current in sourceObjects.ObjectsWithUniqueNumber)
				{
					if (current.Object.Visible)
					{
						Etecdom.IDeviceCommunicationObject targetObject = targetObjects.GetObjectByUniqueNumber(current.UniqueNumber);
						if (! targetObject.Visible)
						{
							CommunicationObjectController.MakeVisible(targetObject);
						}
						targetObject.CommunicationEnabled = current.Object.CommunicationEnabled;
						targetObject.ReadEnabled = current.Object.ReadEnabled;
						targetObject.UpdateEnabled = current.Object.UpdateEnabled;
						targetObject.WriteEnabled = current.Object.WriteEnabled;
						targetObject.TransmissionEnabled = current.Object.TransmissionEnabled;
						targetObject.TransmissionPriority = current.Object.TransmissionPriority;
						if (copyAssociations)
						{
							Etecdom.IAssociations targetAssociations = targetObject.Associations;
							Etecdom.IAssociations associations = current.Object.Associations;
							foreach (Etecdom.IAssociation current1 in associations)
							{
								
								// Each COM reference is released right after its last use; the
								// group address is released once Add has consumed it.
								Etecdom.IGroupAddress subgroups = current1.GroupAddress;
								Etecdom.Association newAss = targetAssociations.Add((Etecdom.GroupAddress)subgroups);
								Marshal.ReleaseComObject(subgroups);
								if (newAss == null)
								{
									// A failed Add aborts the whole copy, and the finally block
									// still restores the context.
									throw new Exception("cannot create Association for deviceobject [UniqueName] " + targetObject.UniqueName + " Visible: " + targetObject.Visible.ToString());
								}
								newAss.Send = current1.Send;
								Marshal.ReleaseComObject(newAss);
								Marshal.ReleaseComObject(current1);
							}
							Marshal.ReleaseComObject(associations);
							Marshal.ReleaseComObject(targetAssociations);
					
						}
					}
				}
			}
			finally
			{
				CoreRepository.Instance.Context = token;
			}
		}
	}
}
