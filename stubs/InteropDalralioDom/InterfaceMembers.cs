// Stand-in for part of the host's object-model interop (InteropDalralioDom): the properties of the
// host's interfaces that the plug-ins read and write and that the interop in InteropDalralioDom lacks (it holds only
// the inherited base members and the typed Add/get_Item). Types follow the callers' use. The default
// member Item (filter string or position -> element, null when nothing matches) is declared as an
// indexer beside the get_Item method, under another metadata name because both cannot be "get_Item".
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	public partial interface IDevice
	{
		object Address { get; }
		ApplicationProgram ApplicationProgram { get; }
		short ApplicationProgramLoaded { get; set; }
		string Description { get; }
		DeviceCommunicationObjects DeviceCommunicationObjects { get; }
		DeviceParameters DeviceParameters { get; }
		DomRoot DomRoot { get; }
		Line Line { get; set; }
		string Name { get; }
		short ParametersLoaded { get; set; }
		object Parent { get; }
		string ProgramName { get; }
		Project Project { get; }
		DeviceCommunicationObjects VisibleDeviceCommunicationObjects { get; }
	}

	public partial interface IApplicationProgram
	{
		Manufacturer Manufacturer { get; }
		string Name { get; }
		int DeviceType { get; }
		int Version { get; }
	}

	public partial interface IArea
	{
		object Address { get; }
		Lines Lines { get; }
	}

	public partial interface IAreas
	{
		[IndexerName("ItemOf")] Area this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { get; }
	}

	public partial interface IAssociation
	{
		GroupAddress GroupAddress { get; }
		bool Send { get; set; }
	}

	public partial interface IAssociations
	{
		int Count { get; }
	}

	public partial interface IDeviceCommunicationObject
	{
		Associations Associations { get; }
		bool CommunicationEnabled { get; set; }
		bool ReadEnabled { get; set; }
		bool WriteEnabled { get; set; }
		bool TransmissionEnabled { get; set; }
		bool UpdateEnabled { get; set; }
		CommunicationObject CommunicationObject { get; }
		string CommunicationObjectFunction { get; }
		string CommunicationObjectName { get; }
		int CommunicationObjectNumber { get; }
		EibDataType EibDataType { get; set; }
		EibDataSubtype EibDataSubtype { get; set; }
		string Name { get; set; }
		DalralioTransmissionPriority TransmissionPriority { get; set; }
		string UniqueName { get; }
		bool Visible { get; }
	}

	public partial interface IDeviceParameter
	{
		UIParameter Parameter { get; }
		object Value { get; set; }
	}

	public partial interface IUIParameter
	{
		int UniqueNumber { get; }
		int DisplayOrder { get; }
	}

	public partial interface IEibDataType
	{
		short ID { get; }
	}

	public partial interface IEiba
	{
		EibDataTypes EibDataTypes { get; }
	}

	public partial interface IGroupAddress
	{
		object Address { get; }
		int CommunicationObjectLength { get; }
		object GroupAddress { get; }
		string Name { get; }
		MiddleGroup Parent { get; }
	}

	public partial interface ILine
	{
		object Address { get; }
		RefDevices Devices { get; }
		Area Parent { get; }
	}

	public partial interface ILines
	{
		[IndexerName("ItemOf")] Line this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { get; }
		int Count { get; }
	}

	public partial interface IMainGroup
	{
		object Address { get; }
		MiddleGroups MiddleGroups { get; }
		string Name { get; }
	}

	public partial interface IMainGroups
	{
		[IndexerName("ItemOf")] MainGroup this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { get; }
	}

	public partial interface IMiddleGroup
	{
		object Address { get; }
		GroupAddresses GroupAddresses { get; }
		string Name { get; }
		MainGroup Parent { get; }
	}

	public partial interface IMiddleGroups
	{
		[IndexerName("ItemOf")] MiddleGroup this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { get; }
	}

	public partial interface IGroupAddresses
	{
		[IndexerName("ItemOf")] GroupAddress this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { get; }
		int Count { get; }
	}

	public partial interface IAllGroupAddresses
	{
		[IndexerName("ItemOf")] GroupAddress this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { get; }
	}

	public partial interface IProject
	{
		Areas Areas { get; }
		DateTime BeginDate { get; }
		DateTime EndDate { get; }
		DateTime ImportDate { get; }
		DateTime ConversionDate { get; }
		string ContractNumber { get; }
		string Name { get; }
		string Number { get; }
		Devices Devices { get; }
		DomRoot DomRoot { get; }
		MainGroups MainGroups { get; }
		ProjectParts ProjectParts { get; }
		AllGroupAddresses GroupAddresses { get; }
	}

	public partial interface IDevices
	{
		int Count { get; }
	}

	public partial interface IProjectPart
	{
		string PartType { get; }
		ProjectParts ProjectParts { get; }
	}

	public partial interface IManufacturer
	{
		int ID { get; }
		string Name { get; }
	}

	public partial interface IManufacturers
	{
		[IndexerName("ItemOf")] Manufacturer this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { get; }
	}

	public partial interface IDomRoot
	{
		Eiba Eiba { get; }
		Manufacturers Manufacturers { get; }
		DomServices Service { get; }
	}

	public partial interface ICommunicationObject
	{
		int UniqueNumber { get; }
		short Number { get; }
		UIParameter ParentParameter { get; }
		object ParentParameterValue { get; }
	}
}
