// Stand-in for part of the host's object-model interop (InteropDalralioDom): the coclass interfaces
// that the type library import puts beside each class (interface X : IX, with the class as its CoClass).
// InteropDalralioDom names them in its class declarations and member signatures but does not hold them.
using System.Runtime.InteropServices;

namespace InteropDalralioDom
{
	[ComImport, Guid("571421F3-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AccessoriesClass))] public interface Accessories : IAccessories { }
	[ComImport, Guid("571421BD-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AccessoryClass))] public interface Accessory : IAccessory { }
	[ComImport, Guid("571421CD-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AddressFixupClass))] public interface AddressFixup : IAddressFixup { }
	[ComImport, Guid("57142206-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AddressFixupsClass))] public interface AddressFixups : IAddressFixups { }
	[ComImport, Guid("2F014597-9CD6-469E-AC74-7F4B23129955"), CoClass(typeof(AdoDomPersistClass))] public interface AdoDomPersist : IAdoDomPersist { }
	[ComImport, Guid("571421E0-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AllGroupAddressesClass))] public interface AllGroupAddresses : IAllGroupAddresses { }
	[ComImport, Guid("27EFFE78-9D22-4E4B-9E54-7CBDFCA72465"), CoClass(typeof(ApplicationCategoriesClass))] public interface ApplicationCategories : IApplicationCategories { }
	[ComImport, Guid("54507AC8-1912-484E-81BC-82C88B63B169"), CoClass(typeof(ApplicationCategoryClass))] public interface ApplicationCategory : IApplicationCategory { }
	[ComImport, Guid("3D3A2A42-0A21-440D-8714-8F26AEE356C7"), CoClass(typeof(ApplicationInstanceClass))] public interface ApplicationInstance : IApplicationInstance { }
	[ComImport, Guid("67298E21-FE40-47A8-B7E1-95A42799EA74"), CoClass(typeof(ApplicationInstanceChannelClass))] public interface ApplicationInstanceChannel : IApplicationInstanceChannel { }
	[ComImport, Guid("12151AD7-5DCD-4042-8955-CF60B4BC4545"), CoClass(typeof(ApplicationInstanceChannelsClass))] public interface ApplicationInstanceChannels : IApplicationInstanceChannels { }
	[ComImport, Guid("DDED39C7-8949-4C9B-93D1-7A9F84F64ED0")] public interface ApplicationInstanceLink : IApplicationInstanceLink { }
	[ComImport, Guid("571421C7-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ApplicationProgramClass))] public interface ApplicationProgram : IApplicationProgram { }
	[ComImport, Guid("38B9CFDF-7054-4D93-93BF-9F5F51D4037F")] public interface ApplicationProgramChannel : IApplicationProgramChannel { }
	[ComImport, Guid("FC22EA5E-A265-43B6-A77C-1993D37B1913")] public interface ApplicationProgramChannelReqParam : IApplicationProgramChannelReqParam { }
	[ComImport, Guid("88A24194-64BC-487F-9C3C-67A23CB36103"), CoClass(typeof(ApplicationProgramChannelReqParamsClass))] public interface ApplicationProgramChannelReqParams : IApplicationProgramChannelReqParams { }
	[ComImport, Guid("BB2363E3-C539-4037-92B2-533F16A24022"), CoClass(typeof(ApplicationProgramChannelsClass))] public interface ApplicationProgramChannels : IApplicationProgramChannels { }
	[ComImport, Guid("571421FE-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ApplicationProgramsClass))] public interface ApplicationPrograms : IApplicationPrograms { }
	[ComImport, Guid("10E87CE9-804C-46A0-A34F-44380CA6B9C2"), CoClass(typeof(ApplicationTemplateClass))] public interface ApplicationTemplate : IApplicationTemplate { }
	[ComImport, Guid("085BD610-3F98-49E3-9339-4F9649B5A98C"), CoClass(typeof(ApplicationTemplateChannelClass))] public interface ApplicationTemplateChannel : IApplicationTemplateChannel { }
	[ComImport, Guid("2D390F16-CC91-4BC1-A077-2907A1EB27C3"), CoClass(typeof(ApplicationTemplateChannelParameterClass))] public interface ApplicationTemplateChannelParameter : IApplicationTemplateChannelParameter { }
	[ComImport, Guid("062E22F1-0E88-4A92-B710-DD7E5503E8DE"), CoClass(typeof(ApplicationTemplateChannelParametersClass))] public interface ApplicationTemplateChannelParameters : IApplicationTemplateChannelParameters { }
	[ComImport, Guid("246392DA-327B-4F54-B961-37BB3B538604"), CoClass(typeof(ApplicationTemplateChannelsClass))] public interface ApplicationTemplateChannels : IApplicationTemplateChannels { }
	[ComImport, Guid("606B0749-9A76-4EE6-AE25-83671A65335A"), CoClass(typeof(ApplicationTemplateLinkClass))] public interface ApplicationTemplateLink : IApplicationTemplateLink { }
	[ComImport, Guid("50EBB1D0-B0D6-431F-8C23-F22455F63E09"), CoClass(typeof(ApplicationTemplateLinkDatapointClass))] public interface ApplicationTemplateLinkDatapoint : IApplicationTemplateLinkDatapoint { }
	[ComImport, Guid("8F0F46A9-8922-42A6-BFDC-196437B83A3C"), CoClass(typeof(ApplicationTemplateLinkDatapointsClass))] public interface ApplicationTemplateLinkDatapoints : IApplicationTemplateLinkDatapoints { }
	[ComImport, Guid("E5CF82B7-1CF9-4F5C-9F63-90D8CA1FE528"), CoClass(typeof(ApplicationTemplateLinksClass))] public interface ApplicationTemplateLinks : IApplicationTemplateLinks { }
	[ComImport, Guid("89B8D5CB-ED36-45E9-BE95-B755A5C83A00"), CoClass(typeof(ApplicationTemplateRoleClass))] public interface ApplicationTemplateRole : IApplicationTemplateRole { }
	[ComImport, Guid("1C493DED-196B-423F-9E69-72D455161A22"), CoClass(typeof(ApplicationTemplateRolesClass))] public interface ApplicationTemplateRoles : IApplicationTemplateRoles { }
	[ComImport, Guid("DFB4A875-CE29-453C-AAA6-FD41833770E8"), CoClass(typeof(ApplicationTemplatesClass))] public interface ApplicationTemplates : IApplicationTemplates { }
	[ComImport, Guid("571421AB-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AreaClass))] public interface Area : IArea { }
	[ComImport, Guid("571421DE-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AreasClass))] public interface Areas : IAreas { }
	[ComImport, Guid("571421A5-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AssociationClass))] public interface Association : IAssociation { }
	[ComImport, Guid("571421B4-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AssociationTemplateClass))] public interface AssociationTemplate : IAssociationTemplate { }
	[ComImport, Guid("571421E7-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AssociationTemplatesClass))] public interface AssociationTemplates : IAssociationTemplates { }
	[ComImport, Guid("571421D2-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(AssociationsClass))] public interface Associations : IAssociations { }
	[ComImport, Guid("81160502-422B-48A8-97D3-DE2FF8BA30B9"), CoClass(typeof(BaggageClass))] public interface Baggage : IBaggage { }
	[ComImport, Guid("40AA35F4-7A70-4373-A4D4-DC678C4622EC"), CoClass(typeof(BaggageHandlerClass))] public interface BaggageHandler : IBaggageHandler { }
	[ComImport, Guid("951268F5-A4C6-445B-A1F1-8C2C65B25C5A"), CoClass(typeof(BaggagesClass))] public interface Baggages : IBaggages { }
	[ComImport, Guid("571421F1-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(CatalogEntriesClass))] public interface CatalogEntries : ICatalogEntries { }
	[ComImport, Guid("571421BC-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(CatalogEntryClass))] public interface CatalogEntry : ICatalogEntry { }
	[ComImport, Guid("1736D48E-FDA0-4B2B-9DB5-B81E20E89D8C"), CoClass(typeof(ChannelClass))] public interface Channel : IChannel { }
	[ComImport, Guid("392EF5C9-0C89-42E4-900E-1F2F9C0860AA"), CoClass(typeof(ChannelDatapointClass))] public interface ChannelDatapoint : IChannelDatapoint { }
	[ComImport, Guid("7D928FD6-BD8E-448A-BDE7-E77B6B0D376B"), CoClass(typeof(ChannelDatapointsClass))] public interface ChannelDatapoints : IChannelDatapoints { }
	[ComImport, Guid("E8D23DD2-4F3E-4B8A-BF17-91F2DDD9CBB2"), CoClass(typeof(ChannelInstanceParameterClass))] public interface ChannelInstanceParameter : IChannelInstanceParameter { }
	[ComImport, Guid("A97952C7-3602-43F4-A251-7DFAA9DFAB82"), CoClass(typeof(ChannelInstanceParametersClass))] public interface ChannelInstanceParameters : IChannelInstanceParameters { }
	[ComImport, Guid("5ACC9D08-7546-4C98-95F2-06CA291680C6"), CoClass(typeof(ChannelParameterClass))] public interface ChannelParameter : IChannelParameter { }
	[ComImport, Guid("3D6735DD-CFF3-4191-9BFF-702A352424CD"), CoClass(typeof(ChannelParametersClass))] public interface ChannelParameters : IChannelParameters { }
	[ComImport, Guid("56DF8E7E-82BF-452D-888C-4D28F50029E7"), CoClass(typeof(ChannelTypeClass))] public interface ChannelType : IChannelType { }
	[ComImport, Guid("18AD1E57-B03E-457C-AF23-313CB8E5A18B"), CoClass(typeof(ChannelTypeRestrictionClass))] public interface ChannelTypeRestriction : IChannelTypeRestriction { }
	[ComImport, Guid("015090A1-F93A-463B-A0F1-DD82DB20A154"), CoClass(typeof(ChannelTypeRestrictionDatapointClass))] public interface ChannelTypeRestrictionDatapoint : IChannelTypeRestrictionDatapoint { }
	[ComImport, Guid("5FC67D9B-9F7E-438B-9806-EB31CF4642B4"), CoClass(typeof(ChannelTypeRestrictionDatapointsClass))] public interface ChannelTypeRestrictionDatapoints : IChannelTypeRestrictionDatapoints { }
	[ComImport, Guid("6BFBCD56-E1EC-4584-BB16-28ED0B38F48F"), CoClass(typeof(ChannelTypeRestrictionParameterClass))] public interface ChannelTypeRestrictionParameter : IChannelTypeRestrictionParameter { }
	[ComImport, Guid("BAA08EB7-F527-453A-B2BE-1F77CA1E71BE"), CoClass(typeof(ChannelTypeRestrictionParametersClass))] public interface ChannelTypeRestrictionParameters : IChannelTypeRestrictionParameters { }
	[ComImport, Guid("355651F3-2D9A-4FAB-AE60-4286E0006757"), CoClass(typeof(ChannelTypeRestrictionsClass))] public interface ChannelTypeRestrictions : IChannelTypeRestrictions { }
	[ComImport, Guid("4F7193D4-4290-4DDA-A01F-85A2AF59A90D"), CoClass(typeof(ChannelTypesClass))] public interface ChannelTypes : IChannelTypes { }
	[ComImport, Guid("70A7B4B5-636B-4B1B-9138-82FA6326D7FE"), CoClass(typeof(ChannelsClass))] public interface Channels : IChannels { }
	[ComImport, Guid("0CFB9C70-7840-4209-B18E-FAC8E6A817BD"), CoClass(typeof(CommunicationObjectClass))] public interface CommunicationObject : ICommunicationObject { }
	[ComImport, Guid("67D5C116-CB40-42F5-BA79-9004250C47C1"), CoClass(typeof(CommunicationObjectsClass))] public interface CommunicationObjects : ICommunicationObjects { }
	[ComImport, Guid("C406131C-CBD6-46D7-963F-86B5913365D8"), CoClass(typeof(DatapointMappingClass))] public interface DatapointMapping : IDatapointMapping { }
	[ComImport, Guid("4642070A-13D3-4279-91EB-EE14C499A663"), CoClass(typeof(DatapointMappingsClass))] public interface DatapointMappings : IDatapointMappings { }
	[ComImport, Guid("571421A3-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceClass))] public interface Device : IDevice { }
	[ComImport, Guid("571421D4-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceAccessoriesClass))] public interface DeviceAccessories : IDeviceAccessories { }
	[ComImport, Guid("571421A7-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceAccessoryClass))] public interface DeviceAccessory : IDeviceAccessory { }
	[ComImport, Guid("BCB6D891-A288-4A3C-8E91-12E4F33C7B5A"), CoClass(typeof(DeviceChannelClass))] public interface DeviceChannel : IDeviceChannel { }
	[ComImport, Guid("297D8E4E-5A9E-49B0-B4BF-F7EB70B29FE7"), CoClass(typeof(DeviceChannelsClass))] public interface DeviceChannels : IDeviceChannels { }
	[ComImport, Guid("571421A4-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceCommunicationObjectClass))] public interface DeviceCommunicationObject : IDeviceCommunicationObject { }
	[ComImport, Guid("571421D1-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceCommunicationObjectsClass))] public interface DeviceCommunicationObjects : IDeviceCommunicationObjects { }
	[ComImport, Guid("571421A6-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceParameterClass))] public interface DeviceParameter : IDeviceParameter { }
	[ComImport, Guid("571421D3-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceParametersClass))] public interface DeviceParameters : IDeviceParameters { }
	[ComImport, Guid("571421B2-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceTemplateClass))] public interface DeviceTemplate : IDeviceTemplate { }
	[ComImport, Guid("571421E9-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceTemplateAccessoriesClass))] public interface DeviceTemplateAccessories : IDeviceTemplateAccessories { }
	[ComImport, Guid("571421B6-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceTemplateAccessoryClass))] public interface DeviceTemplateAccessory : IDeviceTemplateAccessory { }
	[ComImport, Guid("571421B3-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceTemplateCommunicationObjectClass))] public interface DeviceTemplateCommunicationObject : IDeviceTemplateCommunicationObject { }
	[ComImport, Guid("571421E6-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceTemplateCommunicationObjectsClass))] public interface DeviceTemplateCommunicationObjects : IDeviceTemplateCommunicationObjects { }
	[ComImport, Guid("571421B5-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DeviceTemplateParameterClass))] public interface DeviceTemplateParameter : IDeviceTemplateParameter { }
	[ComImport, Guid("571421D0-3015-11D5-B40D-00104B091E6B")] public interface Devices : IDevices { }
	[ComImport, Guid("571421BA-3015-11D5-B40D-00104B091E6B")] public interface DistributionList : IDistributionList { }
	[ComImport, Guid("571421EE-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DistributionListsClass))] public interface DistributionLists : IDistributionLists { }
	[ComImport, Guid("65B59525-1D93-47F0-AC0A-B6C2C4C6332A"), CoClass(typeof(DomOperationsClass))] public interface DomOperations : IDomOperations { }
	[ComImport, Guid("51A5FD4C-A8D6-11D4-B36F-00104B091E6B"), CoClass(typeof(DomRootClass))] public interface DomRoot : IDomRoot { }
	[ComImport, Guid("571421CC-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DownloadParameterClass))] public interface DownloadParameter : IDownloadParameter { }
	[ComImport, Guid("57142205-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DownloadParametersClass))] public interface DownloadParameters : IDownloadParameters { }
	[ComImport, Guid("571421EF-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DynRefDeviceTemplatesClass))] public interface DynRefDeviceTemplates : IDynRefDeviceTemplates { }
	[ComImport, Guid("BC349D40-D43A-4663-8A09-55A5D7443E88"), CoClass(typeof(DynRefDomObjectsClass))] public interface DynRefDomObjects : IDynRefDomObjects { }
	[ComImport, Guid("571421DA-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DynRefGroupAddressesClass))] public interface DynRefGroupAddresses : IDynRefGroupAddresses { }
	[ComImport, Guid("57142207-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DynRefManufacturersClass))] public interface DynRefManufacturers : IDynRefManufacturers { }
	[ComImport, Guid("571421F8-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DynRefMasksClass))] public interface DynRefMasks : IDynRefMasks { }
	[ComImport, Guid("571421F5-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DynRefMediumTypesClass))] public interface DynRefMediumTypes : IDynRefMediumTypes { }
	[ComImport, Guid("571421D5-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(DynRefProjectPartsClass))] public interface DynRefProjectParts : IDynRefProjectParts { }
	[ComImport, Guid("D9B85943-DC43-408D-89E3-B3BC965241B4"), CoClass(typeof(EagleDomPersistClass))] public interface EagleDomPersist : IEagleDomPersist { }
	[ComImport, Guid("571421C5-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(EibDataSubtypeClass))] public interface EibDataSubtype : IEibDataSubtype { }
	[ComImport, Guid("571421FC-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(EibDataSubtypesClass))] public interface EibDataSubtypes : IEibDataSubtypes { }
	[ComImport, Guid("571421C4-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(EibDataTypeClass))] public interface EibDataType : IEibDataType { }
	[ComImport, Guid("571421FB-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(EibDataTypesClass))] public interface EibDataTypes : IEibDataTypes { }
	[ComImport, Guid("571421C0-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(EibaClass))] public interface Eiba : IEiba { }
	[ComImport, Guid("571421E4-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(FunctionalEntitiesClass))] public interface FunctionalEntities : IFunctionalEntities { }
	[ComImport, Guid("571421B1-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(FunctionalEntityClass))] public interface FunctionalEntity : IFunctionalEntity { }
	[ComImport, Guid("571421AC-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(GroupAddressClass))] public interface GroupAddress : IGroupAddress { }
	[ComImport, Guid("571421B9-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(GroupAddressTemplateClass))] public interface GroupAddressTemplate : IGroupAddressTemplate { }
	[ComImport, Guid("571421ED-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(GroupAddressTemplatesClass))] public interface GroupAddressTemplates : IGroupAddressTemplates { }
	[ComImport, Guid("571421DC-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(GroupAddressesClass))] public interface GroupAddresses : IGroupAddresses { }
	[ComImport, Guid("55012840-8B64-4620-BC15-FB3C1F500D7F"), CoClass(typeof(GroupAddresses2Class))] public interface GroupAddresses2 : IGroupAddresses2 { }
	[ComImport, Guid("5DE17DDF-A651-4863-BEEE-4281EB179913"), CoClass(typeof(HardwareChannelClass))] public interface HardwareChannel : IHardwareChannel { }
	[ComImport, Guid("7A26262E-AD6C-45F3-BC86-A0453AE0973D"), CoClass(typeof(HardwareChannelToApplicationProgramChannelClass))] public interface HardwareChannelToApplicationProgramChannel : IHardwareChannelToApplicationProgramChannel { }
	[ComImport, Guid("1B090E54-AC65-4C03-8BEC-8AFE1F6C9E54"), CoClass(typeof(HardwareChannelToApplicationProgramChannelsClass))] public interface HardwareChannelToApplicationProgramChannels : IHardwareChannelToApplicationProgramChannels { }
	[ComImport, Guid("2BF61F58-D491-4F53-A5C5-41E43F0CC075"), CoClass(typeof(HardwareChannelsClass))] public interface HardwareChannels : IHardwareChannels { }
	[ComImport, Guid("571421BB-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(HardwareProductClass))] public interface HardwareProduct : IHardwareProduct { }
	[ComImport, Guid("571421F0-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(HardwareProductsClass))] public interface HardwareProducts : IHardwareProducts { }
	[ComImport, Guid("571421AA-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(LineClass))] public interface Line : ILine { }
	[ComImport, Guid("571421D9-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(LinesClass))] public interface Lines : ILines { }
	[ComImport, Guid("571421AE-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(MainGroupClass))] public interface MainGroup : IMainGroup { }
	[ComImport, Guid("571421DF-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(MainGroupsClass))] public interface MainGroups : IMainGroups { }
	[ComImport, Guid("571421B0-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ManufacturerClass))] public interface Manufacturer : IManufacturer { }
	[ComImport, Guid("571421E3-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ManufacturersClass))] public interface Manufacturers : IManufacturers { }
	[ComImport, Guid("571421C1-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(MaskClass))] public interface Mask : IMask { }
	[ComImport, Guid("571421BF-3015-11D5-B40D-00104B091E6B")] public interface MediumType : IMediumType { }
	[ComImport, Guid("571421AD-3015-11D5-B40D-00104B091E6B")] public interface MiddleGroup : IMiddleGroup { }
	[ComImport, Guid("571421DB-3015-11D5-B40D-00104B091E6B")] public interface MiddleGroups : IMiddleGroups { }
	[ComImport, Guid("27DFBEFD-124F-4BD7-B963-36B88CCC75EE")] public interface ObjectType : IObjectType { }
	[ComImport, Guid("6648A492-823A-4E5E-AA39-0D94158ABC6C")] public interface ParameterCalculation : IParameterCalculation { }
	[ComImport, Guid("AA2473FD-235F-4D94-941C-D7BD260C0438"), CoClass(typeof(ParameterCalculationsClass))] public interface ParameterCalculations : IParameterCalculations { }
	[ComImport, Guid("4CF72808-BFB5-408C-A2A1-DFF15507CED9"), CoClass(typeof(ParameterEnumValueClass))] public interface ParameterEnumValue : IParameterEnumValue { }
	[ComImport, Guid("508F6B96-BB99-4F86-B7AF-5734AA301AD7"), CoClass(typeof(ParameterEnumValuesClass))] public interface ParameterEnumValues : IParameterEnumValues { }
	[ComImport, Guid("66770FD3-AD9B-4F5A-825D-EF10F1840FA7"), CoClass(typeof(ParameterMappingClass))] public interface ParameterMapping : IParameterMapping { }
	[ComImport, Guid("F51FB3CC-04CE-4C4A-AB0A-89FCA346E6F0"), CoClass(typeof(ParameterMappingsClass))] public interface ParameterMappings : IParameterMappings { }
	[ComImport, Guid("61FE8677-E798-4308-8531-A63AC2C5EC55"), CoClass(typeof(ParameterTypeClass))] public interface ParameterType : IParameterType { }
	[ComImport, Guid("57142200-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ParameterTypesClass))] public interface ParameterTypes : IParameterTypes { }
	[ComImport, Guid("571421A9-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(PollingGroupClass))] public interface PollingGroup : IPollingGroup { }
	[ComImport, Guid("571421D8-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(PollingGroupsClass))] public interface PollingGroups : IPollingGroups { }
	[ComImport, Guid("571421BE-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ProductProgramClass))] public interface ProductProgram : IProductProgram { }
	[ComImport, Guid("571421F4-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ProductProgramsClass))] public interface ProductPrograms : IProductPrograms { }
	[ComImport, Guid("BBD2F10A-9337-4A11-AFC4-C6ED482EFA36"), CoClass(typeof(ProgramPluginClass))] public interface ProgramPlugin : IProgramPlugin { }
	[ComImport, Guid("ACF1E94A-5847-49D9-8F11-F22101A65BA8"), CoClass(typeof(ProgramPluginsClass))] public interface ProgramPlugins : IProgramPlugins { }
	[ComImport, Guid("571421A2-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ProjectClass))] public interface Project : IProject { }
	[ComImport, Guid("571421E2-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ProjectHistoriesClass))] public interface ProjectHistories : IProjectHistories { }
	[ComImport, Guid("571421AF-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ProjectHistoryClass))] public interface ProjectHistory : IProjectHistory { }
	[ComImport, Guid("571421A8-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ProjectPartClass))] public interface ProjectPart : IProjectPart { }
	[ComImport, Guid("571421E1-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ProjectPartsClass))] public interface ProjectParts : IProjectParts { }
	[ComImport, Guid("571421CF-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(ProjectsClass))] public interface Projects : IProjects { }
	[ComImport, Guid("A0CEA811-E647-4ABB-88F4-8C96C2B906DE"), CoClass(typeof(RefApplicationInstanceChannelsClass))] public interface RefApplicationInstanceChannels : IRefApplicationInstanceChannels { }
	[ComImport, Guid("57142209-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(RefAssociationTemplatesClass))] public interface RefAssociationTemplates : IRefAssociationTemplates { }
	[ComImport, Guid("571421DD-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(RefAssociationsClass))] public interface RefAssociations : IRefAssociations { }
	[ComImport, Guid("571421D6-3015-11D5-B40D-00104B091E6B")] public interface RefDevices : IRefDevices { }
	[ComImport, Guid("CFA917A4-80E3-44E8-9931-FFC9FD40025C"), CoClass(typeof(RefHardwareChannelToApplicationProgramChannelsClass))] public interface RefHardwareChannelToApplicationProgramChannels : IRefHardwareChannelToApplicationProgramChannels { }
	[ComImport, Guid("2D57B3AF-A940-4153-8A69-65770316D838"), CoClass(typeof(RefPollingGroupsClass))] public interface RefPollingGroups : IRefPollingGroups { }
	[ComImport, Guid("57142202-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(RefUIParametersClass))] public interface RefUIParameters : IRefUIParameters { }
	[ComImport, Guid("979A3B71-98ED-499F-8ED4-96A4403D5CBA"), CoClass(typeof(RelatedObjectTypeClass))] public interface RelatedObjectType : IRelatedObjectType { }
	[ComImport, Guid("9B0D4074-5049-4CB8-985C-7214ED165304"), CoClass(typeof(RelatedObjectTypesClass))] public interface RelatedObjectTypes : IRelatedObjectTypes { }
	[ComImport, Guid("571421C3-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(SymbolClass))] public interface Symbol : ISymbol { }
	[ComImport, Guid("571421FA-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(SymbolsClass))] public interface Symbols : ISymbols { }
	[ComImport, Guid("571421CB-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(UIParameterClass))] public interface UIParameter : IUIParameter { }
	[ComImport, Guid("57142204-3015-11D5-B40D-00104B091E6B"), CoClass(typeof(UIParametersClass))] public interface UIParameters : IUIParameters { }
}
