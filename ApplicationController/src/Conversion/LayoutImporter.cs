/*
 * Loads a layout from an XML file path and applies it to a device. The device's communication
 * objects are cleared and then reconciled against the loaded layout, and the resolver's summary is
 * logged. The shared layout-to-device broker then takes its extended data from the same file and
 * extracts the layout to a temporary file.
 */
using MelriVel;
using LSGLLogic.LSGLLoader;
using LSGLLogicInterfaces;

namespace ApplicationController.Conversion
{
	public class LayoutImporter
	{
		private string _pathToLayoutFile;

		public LayoutImporter(string pathToLayoutFile)
		{
			_pathToLayoutFile = pathToLayoutFile;
		}

		public void ImportInto(Device device)
		{
			XmlLayoutLoader layoutLoader = new XmlLayoutLoader(_pathToLayoutFile);
			ILayout layout = layoutLoader.Load();
			
			// Clearing runs before the resolver is built, so the resolver starts from a device
			// with no communication objects.
			InconsistencyResolver.ClearAllDeviceCommunicationObjects(device.DalralioDomDevice);
			InconsistencyResolver resolver = new InconsistencyResolver(device.DalralioDomDevice, layout);
			InconsistencyResolver.Protocol report = resolver.Resolve();

			LoggingFramework.LogService.Log.LogInfo(report.Resume);

			CoreRepository.Instance.LayoutToDeviceBroker.OverrideExtDataFromGivenLayout(_pathToLayoutFile);
			CoreRepository.Instance.LayoutToDeviceBroker.ExtractLayoutToTempFile();
		}
	}
}
