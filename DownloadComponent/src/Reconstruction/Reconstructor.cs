/*
 * Rebuilds a device's logic layout and project data from a downloaded image. ImageInfos is parsed
 * lazily from the ImageHelper and cached; ReconstructDevice resolves link types, starts the
 * Framework with the device, creates and positions a layout, applies communication-object flags
 * and hides unused objects, creates group addresses and associations, then saves the layout
 * through a LayoutToDeviceBroker. The Framework is shut down in a finally block whatever happens.
 * The type resolver is static and shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VallaVel;
using pelrivik.DownloadImageHelper;
using InteropDalralioDom;
using LSGLLogic.LSGLLoader;
using LSGLLogicInterfaces;
using MelriVel;

namespace DownloadComponent.Reconstruction
{
    public class Reconstructor : IDisposable
    {
        private ImageHelper _helper;
        private ImageInfos _imageInfos;
        private readonly IDevice _device;
        /// <summary>
        /// Process-wide; the static constructor installs a DefaultTypeResolver and
        /// RegisterTypeResolver replaces it for all instances.
        /// </summary>
        private static IResolveObjectTypes s_typeResolver;

        static Reconstructor()
        {
            s_typeResolver = new DefaultTypeResolver();
        }

        public Reconstructor(IDevice device, ImageHelper helper)
        {
            _helper = helper;
            _device = device;
        }

        /// <summary>
        /// Affects every later reconstruction, including the one TypeResolver.Resolve performs
        /// through the static property.
        /// </summary>
        public static void RegisterTypeResolver(IResolveObjectTypes resolver)
        {
            s_typeResolver = resolver;
        }

        public static IResolveObjectTypes TypeResolver
        {
            get
            {
                return s_typeResolver;
            }
        }
        /// <summary>
        /// Only forces the image to be parsed, so problems in the image surface before any
        /// Framework startup.
        /// </summary>
        public void ValidateImage()
        {
            OnDemandCreateImageInfos();
        }
        private void OnDemandCreateImageInfos()
        {
            // Parsed once per instance and reused by ValidateImage and ReconstructDevice.
            if (_imageInfos == null)
            {
                _imageInfos = new ImageInfos(_helper);
            }
        }
        public void ReconstructDevice()
        {
            OnDemandCreateImageInfos();
            TypeResolver typeResolver = new TypeResolver(_imageInfos.LinkInfos);
            // Runs before the try block, so a failure here leaves the Framework untouched and
            // Shutdown is not called.
            typeResolver.Resolve();
            try
            {
                // The device is set before Startup and validator registration.
                Framework.Get().Device = _device;
                Framework.Get().Startup();
                Framework.Get().RegisterValidators();

                LayoutCreator layoutCreator = new LayoutCreator(_imageInfos);
                ILayout layout = layoutCreator.CreateLayout();

                Positioning.ElementPositionManager positionManager = new Positioning.ElementPositionManager(layout);
                positionManager.PositionElements();
                SetCommunicationObjectFlagsAndHideUnusedCommunicationObjects(layout);
                // Group addresses are created before CreateAssociations, which looks them up by
                // value.
                CreateGroupAddresses(_device.Project, _imageInfos.AddressTable);
                // Runs after hiding unused objects, so only communication objects still visible
                // get associations.
                CreateAssociations();

                LayoutToDeviceBroker broker = new LayoutToDeviceBroker(_device, "Reconstruction" );
                InitializationParameter param = new InitializationParameter(broker);
                param.ECUTicks = _imageInfos.EcuTicks.AsEcuTicks;
                // The layout is written to the broker's file first, and the broker then reads that
                // same file back.
                positionManager.GraphicLayout.SaveLayoutAs(broker.GetLayoutFileName());

                broker.OverrideExtDataFromGivenLayout(broker.GetLayoutFileName());
            }
            finally
            {
                Framework.Get().Shutdown();
            }
        }

        private void CreateGroupAddresses(IProject project, GaTable gaTable)
        {
            // Existing main, middle and sub groups are looked up first and reused, so repeated
            // addresses in the table create nothing new.
            foreach (ushort groupAddress in gaTable)
            {
                int main = 0;
                int middle = 0;
                int sub = 0;
                SplitGroupAddress(groupAddress, out main, out middle, out sub);

                // The indexer takes a filter string and yields null when no group with that
                // address exists yet.
                IMainGroup mainGroup = project.MainGroups[String.Format("$(Address)={0}", main.ToString())];
                if (mainGroup == null)
                    mainGroup = project.MainGroups.Add(main, MelriVel.GroupAddress.MaingroupDefaultName);

                IMiddleGroup middleGroup = mainGroup.MiddleGroups[String.Format("$(Address)={0}", middle.ToString())];
                if (middleGroup == null)
                    middleGroup = mainGroup.MiddleGroups.Add(middle, MelriVel.GroupAddress.MiddlegroupDefaultName);

                IGroupAddress address = middleGroup.GroupAddresses[String.Format("$(Address)={0}", sub.ToString())];
                if (address == null)
                    address = middleGroup.GroupAddresses.Add(sub, MelriVel.GroupAddress.SubgroupDefaultName);
            }
        }

        /// <summary>
        /// Splits a 16-bit group address as main in bits 11–15, middle in bits 8–10 and sub in bits
        /// 0–7; 0x0A05 gives main 1, middle 2, sub 5.
        /// </summary>
        private void SplitGroupAddress(ushort groupAddress, out int main, out int middle, out int sub)
        {
            sub = Convert.ToInt32(groupAddress & 0x00FF);
            middle = Convert.ToInt32((groupAddress & 0x0700) >> 8);
            main = Convert.ToInt32((groupAddress & 0xF800) >> 11);
        }

        private void CreateAssociations()
        {
            foreach (IDeviceCommunicationObject obj in _device.VisibleDeviceCommunicationObjects)
            {
                ArrayList list = _imageInfos.AssocTable.GetForCommunicationObjectIndex(obj.CommunicationObjectNumber);
                for (int i = 0; i < list.Count; i++)
                {
                    AssocTable.AssocInfo info = (AssocTable.AssocInfo)list[i];
                    ushort groupAddress = _imageInfos.AddressTable[info.GaIndex];
                    // Looks the group address up by its raw 16-bit value as created in
                    // CreateGroupAddresses.
                    IGroupAddress ga = _device.Project.GroupAddresses[string.Format("$(GroupAddress)={0}", groupAddress)];

                    IAssociation assoc = obj.Associations.Add((InteropDalralioDom.GroupAddress)ga);
                    // The first association listed for an object sends; all later ones have Send
                    // switched off.
                    if (i == 0)
                    {
                        assoc.Send = true;
                    }
                    else
                    {
                        assoc.Send = false;
                    }
                }
            }
        }

        private void SetCommunicationObjectFlagsAndHideUnusedCommunicationObjects(ILayout layout)
        {
            // Keyed by unique object number; SortedList.Add throws on a duplicate key.
            SortedList alreadyAssociated = new SortedList();
            foreach (IElement element in layout.GetElements())
            {
                global::LogicTimeDefinitions.TemplateDefinitions.ElementTypes type = global::LogicTimeDefinitions.TemplateDefinitions.GetElementTypeFromTemplateId(element.TemplateId);
                if (type == global::LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeInput || type == global::LogicTimeDefinitions.TemplateDefinitions.ElementTypes.ElementTypeOutput)
                {
                    alreadyAssociated.Add(CommunicationObjectController.GetUniqueObjectNumber(element), element);

                    // The image's communication-object table is indexed by the plain object
                    // number, not the unique one used as the key above.
                    CoTable.CoInfo coInfo = _imageInfos.CoTable[(int)CommunicationObjectController.GetObjectNumber(element)];
                    IDeviceCommunicationObject device = CommunicationObjectController.GetObject(element);
                    device.CommunicationEnabled = coInfo.CommunicationEnabled;
                    device.ReadEnabled = coInfo.ReadEnabled;
                    device.TransmissionEnabled = coInfo.TransmissionEnabled;
                    device.TransmissionPriority = (DalralioTransmissionPriority)coInfo.TransmissionPriority;
                    device.UpdateEnabled = coInfo.UpdateEnabled;
                    device.WriteEnabled = coInfo.WriteEnabled;
                }
            }
            // Objects are queued first and hidden afterwards so the visible collection is not
            // changed while it is being enumerated.
            Queue toMakeInvisible = new Queue();
            foreach (IDeviceCommunicationObject unhiddenObject in _device.VisibleDeviceCommunicationObjects)
            {
                // Any visible object whose unique number was not claimed by an input or output
                // element is queued for hiding.
                if (!alreadyAssociated.ContainsKey(System.Convert.ToInt64(unhiddenObject.CommunicationObject.UniqueNumber)))
                {
                    toMakeInvisible.Enqueue(unhiddenObject);
                }
            }
            while (toMakeInvisible.Count > 0)
            {
                IDeviceCommunicationObject processing = (IDeviceCommunicationObject)toMakeInvisible.Dequeue();
                CommunicationObjectController.MakeObjectInvisible(processing);
            }
        }

        public void Dispose()
        {
            // Only the helper is disposed; the cached ImageInfos is left as it is.
            if (_helper != null)
            {
                _helper.Dispose();
            }
        }
    }
}
