// Stand-in for the host's device ext-data library (DeviceExtData): the store in which a plug-in keeps
// its own data on a device, and the device events the host sends to a plug-in. Declared from the
// callers; the working store is the device of stubs/HostObjects.
namespace DeviceExtData
{
	/// <summary>A device of the object model as the events pass it.</summary>
	public interface IDomBaseObject
	{
	}

	public interface IDeviceExtData
	{
		/// <summary>The bytes stored under the creator name, or DBNull when there are none.</summary>
		object ReadExtData(string Creator);

		/// <summary>Stores the bytes under the creator name; null removes them.</summary>
		void WriteExtData(string Creator, object Data);
	}

	public interface IDataPluginDeviceEvent
	{
		void OnDeleteDevice(IDomBaseObject Device);
		void OnAddDevice(IDomBaseObject Device, IDomBaseObject CreatedFrom);
	}
}
