// Stand-in for part of the host's object-model interop (InteropDalralioDom): members of the coclasses
// in InteropDalralioDom that the interop lacks. Like every member of a ComImport class they are extern: the runtime
// forwards them to the COM object. Where a class declares its default member as an indexer while its
// interface declares the method get_Item, the method is mapped here explicitly.
using System;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	public partial class ChannelDatapointsClass { [DispId(0)] extern ChannelDatapoint IChannelDatapoints.get_Item(object Index); }
	public partial class ChannelInstanceParametersClass { [DispId(0)] extern ChannelInstanceParameter IChannelInstanceParameters.get_Item(object Index); }
	public partial class ChannelParametersClass { [DispId(0)] extern ChannelParameter IChannelParameters.get_Item(object Index); }
	public partial class DeviceTemplateCommunicationObjectsClass { [DispId(0)] extern DeviceTemplateCommunicationObject IDeviceTemplateCommunicationObjects.get_Item(object Index); }

	public partial class DeviceClass
	{
		public virtual extern object Address { get; }
		public virtual extern ApplicationProgram ApplicationProgram { get; }
		public virtual extern short ApplicationProgramLoaded { get; set; }
		public virtual extern string Description { get; }
		public virtual extern DeviceCommunicationObjects DeviceCommunicationObjects { get; }
		public virtual extern DeviceParameters DeviceParameters { get; }
		public virtual extern DomRoot DomRoot { get; }
		public virtual extern Line Line { get; set; }
		public virtual extern string Name { get; }
		public virtual extern short ParametersLoaded { get; set; }
		public virtual extern object Parent { get; }
		public virtual extern string ProgramName { get; }
		public virtual extern Project Project { get; }
		public virtual extern DeviceCommunicationObjects VisibleDeviceCommunicationObjects { get; }
	}

	public partial class ApplicationProgramClass
	{
		public virtual extern Manufacturer Manufacturer { get; }
		public virtual extern string Name { get; }
		public virtual extern int DeviceType { get; }
		public virtual extern int Version { get; }
	}

	public partial class AreaClass
	{
		public virtual extern object Address { get; }
		public virtual extern Lines Lines { get; }
	}

	public partial class AreasClass
	{
		extern Area IAreas.this[object Index] { get; }
	}

	public partial class AssociationClass
	{
		public virtual extern GroupAddress GroupAddress { get; }
		public virtual extern bool Send { get; set; }
	}

	public partial class AssociationsClass
	{
		public virtual extern int Count { get; }
	}

	public partial class DeviceCommunicationObjectClass
	{
		public virtual extern Associations Associations { get; }
		public virtual extern bool CommunicationEnabled { get; set; }
		public virtual extern bool ReadEnabled { get; set; }
		public virtual extern bool WriteEnabled { get; set; }
		public virtual extern bool TransmissionEnabled { get; set; }
		public virtual extern bool UpdateEnabled { get; set; }
		public virtual extern CommunicationObject CommunicationObject { get; }
		public virtual extern string CommunicationObjectFunction { get; }
		public virtual extern string CommunicationObjectName { get; }
		public virtual extern int CommunicationObjectNumber { get; }
		public virtual extern EibDataType EibDataType { get; set; }
		public virtual extern EibDataSubtype EibDataSubtype { get; set; }
		public virtual extern string Name { get; set; }
		public virtual extern DalralioTransmissionPriority TransmissionPriority { get; set; }
		public virtual extern string UniqueName { get; }
		public virtual extern bool Visible { get; }
	}

	public partial class DeviceParameterClass
	{
		public virtual extern UIParameter Parameter { get; }
		public virtual extern object Value { get; set; }
	}

	public partial class UIParameterClass
	{
		public virtual extern int UniqueNumber { get; }
		public virtual extern int DisplayOrder { get; }
	}

	public partial class EibDataTypeClass
	{
		public virtual extern short ID { get; }
	}

	public partial class EibaClass
	{
		public virtual extern EibDataTypes EibDataTypes { get; }
	}

	public partial class GroupAddressClass
	{
		public virtual extern object Address { get; }
		public virtual extern int CommunicationObjectLength { get; }
		public virtual extern object GroupAddress { get; }
		public virtual extern string Name { get; }
		public virtual extern MiddleGroup Parent { get; }
	}

	public partial class LineClass
	{
		public virtual extern object Address { get; }
		public virtual extern RefDevices Devices { get; }
		public virtual extern Area Parent { get; }
	}

	public partial class LinesClass
	{
		extern Line ILines.this[object Index] { get; }
		public virtual extern int Count { get; }
	}

	public partial class MainGroupClass
	{
		public virtual extern object Address { get; }
		public virtual extern MiddleGroups MiddleGroups { get; }
		public virtual extern string Name { get; }
	}

	public partial class MainGroupsClass
	{
		extern MainGroup IMainGroups.this[object Index] { get; }
	}

	public partial class GroupAddressesClass
	{
		extern GroupAddress IGroupAddresses.this[object Index] { get; }
		public virtual extern int Count { get; }
	}

	public partial class AllGroupAddressesClass
	{
		extern GroupAddress IAllGroupAddresses.this[object Index] { get; }
	}

	public partial class ProjectClass
	{
		public virtual extern Areas Areas { get; }
		public virtual extern DateTime BeginDate { get; }
		public virtual extern DateTime EndDate { get; }
		public virtual extern DateTime ImportDate { get; }
		public virtual extern DateTime ConversionDate { get; }
		public virtual extern string ContractNumber { get; }
		public virtual extern string Name { get; }
		public virtual extern string Number { get; }
		public virtual extern Devices Devices { get; }
		public virtual extern DomRoot DomRoot { get; }
		public virtual extern MainGroups MainGroups { get; }
		public virtual extern ProjectParts ProjectParts { get; }
		public virtual extern AllGroupAddresses GroupAddresses { get; }
	}

	public partial class ProjectPartClass
	{
		public virtual extern string PartType { get; }
		public virtual extern ProjectParts ProjectParts { get; }
	}

	public partial class ManufacturerClass
	{
		public virtual extern int ID { get; }
		public virtual extern string Name { get; }
	}

	public partial class ManufacturersClass
	{
		extern Manufacturer IManufacturers.this[object Index] { get; }
	}

	public partial class DomRootClass
	{
		public virtual extern Eiba Eiba { get; }
		public virtual extern Manufacturers Manufacturers { get; }
		public virtual extern DomServices Service { get; }
	}

	public partial class CommunicationObjectClass
	{
		public virtual extern int UniqueNumber { get; }
		public virtual extern short Number { get; }
		public virtual extern UIParameter ParentParameter { get; }
		public virtual extern object ParentParameterValue { get; }
	}
}
