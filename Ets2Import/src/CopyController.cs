/*
 * Copies an older-format (ETS2) LogicTime device onto another device: its logic layout and the
 * settings of its communication objects. The constructor checks that the source device really has
 * an ETS2 configuration. ApplyToThisDevice then exports the source layout to a temporary XML file
 * and loads it back. It copies object flags and, optionally, group associations onto the target,
 * hides objects the layout does not use, and names the objects of external elements. It finally
 * overrides external data from the same file and resolves deprecated entries in the layout. Static
 * helpers add new LogicTime devices from templates and collect the qualifying devices of a
 * project. Most methods save CoreRepository.Instance.Context on entry and restore it in finally,
 * so a changed repository Device does not leak to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

using InteropDalralioDom;

using MelriVel;

using LSGLLogic.LSGLLoader;

namespace Ets2Import
{
    /// <summary>
    /// Copies an ETS2 DRAVEVIO LogicTime device into an ETS3 device DRAVEVIO LogicTime device object.
    /// </summary>
    public class CopyController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CopyController"/> class.
        /// </summary>
        /// <param name="ets2Device">The ETS2 device.</param>
        public CopyController(IDevice ets2Device)
        {
            // The context is captured before the importer is built, and the finally block restores
            // it even when the ETS2 check throws.
            CoreRepository.IContextToken token = CoreRepository.Instance.Context;
            try
            {
                // We can create a controller with an ETS2 device dravevio logic time object.

                this._pathToLayoutFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Ets2DeviceCopy.xml");

                // The importer is only used here for IsETS2Configuration; ApplyToThisDevice builds
                // its own importer to write the file.
                this._layoutImporter = new Ets2LayoutImport(ets2Device, this._pathToLayoutFile);

                // A device that fails the check makes construction throw, so no controller exists
                // without a valid ETS2 source.
                if (!this._layoutImporter.IsETS2Configuration())
                    throw new ArgumentException("the device is not a Ets2 device", "ets2Device");

                // Assigned only after the check passes.
                this._ets2Device = ets2Device;
            }
            finally
            {
                CoreRepository.Instance.Context = token;
            }
        }

        /// <summary>
        /// The source device whose line, communication objects and associations are copied onto
        /// each target.
        /// </summary>
        private IDevice _ets2Device;

        private Ets2LayoutImport _layoutImporter;

        /// <summary>
        /// Fixed file name in the user's temp folder; Import writes it, and both XmlLayoutLoader
        /// and LayoutToDeviceBroker read it during the same ApplyToThisDevice call.
        /// </summary>
        private string _pathToLayoutFile;

        /// <summary>
        /// Thin wrapper that passes the DRAVEVIO template path to InsertNewLogicTimeDevice.
        /// </summary>
        public static InteropDalralioDom.Device InsertNewDRAVEVIOLogicTimeDevice(IProject project)
        {
            return CopyController.InsertNewLogicTimeDevice(project, MelriVel.Device.PathOfDRAVEVIOLogicTimeDeviceTemplate);
        }

        /// <summary>
        /// Same as above, but with the BelveRix template path.
        /// </summary>
        public static InteropDalralioDom.Device InsertNewBelveRixLogicTimeDevice(IProject project)
        {
            return CopyController.InsertNewLogicTimeDevice(project, MelriVel.Device.PathOfBelveRixLogicTimeDeviceTemplate);
        }

        /// <summary>
        /// Looks up the template object in the project's DOM and adds a new device built from it; a
        /// non-DeviceTemplate result makes the cast throw InvalidCastException.
        /// </summary>
        protected static InteropDalralioDom.Device InsertNewLogicTimeDevice(IProject project, string pathOfTemplate)
        {
            CoreRepository.IContextToken token = CoreRepository.Instance.Context;

            DeviceTemplate data = null;
            try
            {
                data = (DeviceTemplate)(project.DomRoot.GetObject(pathOfTemplate));

                if (data == null)
                    throw new InvalidOperationException("the database does not contain the DRAVEVIOLogicTime device");

                // The finally block runs after Add returns, so the template COM object is released
                // only once the new device exists.
                return project.Devices.Add(data);
            }
            finally
            {
                // Guarded because GetObject may have returned null or the cast may have thrown.
                if (data != null)
                    Marshal.ReleaseComObject(data);

                CoreRepository.Instance.Context = token;
            }
        }

        /// <summary>
        /// Return all devices within the current project that are configured like any
        /// ETS2 DRAVEVIO or BelveRix LogicTime device.
        /// </summary>
        public static ICollection GetEts2LogicTimeDevices(IProject project)
        {
            CoreRepository.IContextToken token = CoreRepository.Instance.Context;
            try
            {
                // A Queue keeps the devices in project enumeration order; when nothing matches, an
                // empty collection is returned rather than null.
                Queue devices = new Queue();

                foreach (IDevice device in project.Devices)
                {
                    // Each project device is wrapped so its ETS2 DRAVEVIO/BelveRix state can be
                    // tested.
                    MelriVel.Device logicTimeDevice = new MelriVel.Device(device);

                    if (logicTimeDevice.IsEts2DRAVEVIOOrBelveRixLogicTime)
                        devices.Enqueue(device);
                }

                return devices;
            }
            finally
            {
                CoreRepository.Instance.Context = token;
            }
        }

        /// <summary>
        /// Modify a copy of an existing ETS3 device to become a new DRAVEVIOLogicTimeDevice.
        /// </summary>
        public LSGLLogicInterfaces.ILayout ApplyToThisDevice(IDevice device, bool copyAssociations)
        {
            CoreRepository.IContextToken token = CoreRepository.Instance.Context;
            try
            {
                // The repository's current Device is switched to the target for the whole call;
                // restoring the token puts the previous context back.
                CoreRepository.Instance.Device = device;
                // Let's import the layout of the current ETS2 device to a file.

                Ets2LayoutImport import = new Ets2LayoutImport(this._ets2Device, this._pathToLayoutFile);

                import.Import();


                // now load this layout

                XmlLayoutLoader loader = new XmlLayoutLoader(this._pathToLayoutFile);

                LSGLLogicInterfaces.ILayout layout;
                // Reads the file that Import has just written, so Import must run first.
                layout = loader.Load();

                // Communication objects are copied and unreferenced ones hidden before the
                // external elements get their object names.
                this.ApplyProjectContextToThisDevice(device, copyAssociations, layout);

                foreach (LSGLLogicInterfaces.IElement element in layout.GetElements())
                {
                    // Only external input and output elements are tied to a device communication
                    // object.
                    if (element.TemplateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdExternalIn ||
                       element.TemplateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdExternalOut)
                    {
                        CommunicationObjectController.SetNameOfDeviceCommObjectForElement(element);    
                    }
                }


                // We now override the external data objects's "Sent COs" to fit the element instead of the device.
                // (ETS2 usage of communication objects -> ETS3 usage of communication objects)
                LayoutToDeviceBroker broker = new LayoutToDeviceBroker(device, "");
                // Reads the same temp file again; the file is not rewritten after Resolve, so it
                // holds the layout as imported.
                broker.OverrideExtDataFromGivenLayout(this._pathToLayoutFile);


                // Now we resolve "inline" all the deprecated GSs by replacing them with its replacements.
                // Necessary, because expert parameters need not to have ETS2-parameters as our configurator does not
                // open devices from before ETS2.
                DeprecatedResolver resolver = new DeprecatedResolver(layout);
                resolver.Resolve();



                // The returned layout includes the deprecated-entry replacements made by Resolve.
                return layout;
            }
            finally
            {
                CoreRepository.Instance.Context = token;
            }
        }

        /// <summary>
        /// Applies the project context (like GAs, COs) to this device.
        /// </summary>
        protected void ApplyProjectContextToThisDevice(IDevice device, bool copyAssociations, LSGLLogicInterfaces.ILayout layout)
        {
            CoreRepository.IContextToken token = CoreRepository.Instance.Context;
            try
            {
                // The repository Device is set here as well, because this method can also be
                // called on its own.
                CoreRepository.Instance.Device = device;

                // copy parameters:

                device.Line = this._ets2Device.Line;
                // Source and target are wrapped the same way so their objects can be paired by
                // unique number.
                MelriVel.CommunicationObjects ets2Objects = new MelriVel.CommunicationObjects(this._ets2Device);
                MelriVel.CommunicationObjects objects = new MelriVel.CommunicationObjects(device);

                foreach (ObjectWithUniqueNumber ets2ObjectWithUniqueNumber in ets2Objects.ObjectsWithUniqueNumber)
                {
                    // Invisible source objects are skipped, so their target counterparts keep
                    // their current state.
                    if (ets2ObjectWithUniqueNumber.Object.Visible)
                    {
                        IDeviceCommunicationObject objectWithSameUniqueNumber = objects.GetObjectByUniqueNumber(ets2ObjectWithUniqueNumber.UniqueNumber);

                        // The target object is made visible before its flags are written.
                        if (!objectWithSameUniqueNumber.Visible)
                            CommunicationObjectController.MakeVisible(objectWithSameUniqueNumber);


                        // The six flag and priority values are copied one by one from the matching
                        // source object.
                        objectWithSameUniqueNumber.CommunicationEnabled = ets2ObjectWithUniqueNumber.Object.CommunicationEnabled;
                        objectWithSameUniqueNumber.ReadEnabled = ets2ObjectWithUniqueNumber.Object.ReadEnabled;
                        objectWithSameUniqueNumber.UpdateEnabled = ets2ObjectWithUniqueNumber.Object.UpdateEnabled;
                        objectWithSameUniqueNumber.WriteEnabled = ets2ObjectWithUniqueNumber.Object.WriteEnabled;
                        objectWithSameUniqueNumber.TransmissionEnabled = ets2ObjectWithUniqueNumber.Object.TransmissionEnabled;
                        objectWithSameUniqueNumber.TransmissionPriority = ets2ObjectWithUniqueNumber.Object.TransmissionPriority;

                        // When copyAssociations is false, flags are still copied but no group
                        // addresses are linked.
                        if (copyAssociations)
                        {
                            IAssociations associations = objectWithSameUniqueNumber.Associations;
                            IAssociations ets2Associations = ets2ObjectWithUniqueNumber.Object.Associations;
                            foreach (IAssociation ets2Association in ets2Associations)
                            {
                                IGroupAddress gr = ets2Association.GroupAddress;
                                // The interface is cast to the concrete GroupAddress that Add
                                // expects, and gr is released right after the call.
                                Association association = associations.Add((InteropDalralioDom.GroupAddress)gr);
                                Marshal.ReleaseComObject(gr);

                                // A null result aborts the whole copy; the message carries the
                                // object's unique name and visibility.
                                if (association == null)
                                    throw new Exception("cannot create Association for deviceobject [UniqueName] " + objectWithSameUniqueNumber.UniqueName
                                                        + " Visible: " + objectWithSameUniqueNumber.Visible.ToString());

                                association.Send = ets2Association.Send;

                                // Each association and its source are released inside the loop;
                                // both collections are released after it.
                                Marshal.ReleaseComObject(association);
                                Marshal.ReleaseComObject(ets2Association);
                            }

                            Marshal.ReleaseComObject(ets2Associations);
                            Marshal.ReleaseComObject(associations);
                        }
                    }
                }

                // Make unreferenced objects invisible.

                this.MakeUnreferencedObjectsInvisible(objects, layout);
            }
            finally
            {
                CoreRepository.Instance.Context = token;
            }
        }

        /// <summary>
        /// Collects the unique numbers that external elements reference and hides any visible
        /// object not among them; for example, with references 3 and 7 and visible objects 3, 5 and
        /// 7, only 5 is hidden.
        /// </summary>
        protected void MakeUnreferencedObjectsInvisible(MelriVel.CommunicationObjects objects, LSGLLogicInterfaces.ILayout layout)
        {
            ArrayList uniqueNumbersOfReferencedCommObjects = new ArrayList();

            // find all external commobjects per layout
            foreach (LSGLLogicInterfaces.IElement element in layout.GetElements())
            {
                if (element.TemplateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdExternalIn ||
                    element.TemplateId == LogicTimeDefinitions.TemplateDefinitions.s_templateIdExternalOut)
                {
                    // Parameter values are strings; XmlConvert.ToInt32 throws FormatException when
                    // the value is not an integer.
                    string val = element.GetParameter(LogicTimeDefinitions.ParameterDefinitions.CommunicationObjectUniqueNumberParameterName).Value;

                    uniqueNumbersOfReferencedCommObjects.Add(System.Xml.XmlConvert.ToInt32(val));
                }
            }

            foreach (ObjectWithUniqueNumber objectWithUniqueNumber in objects.ObjectsWithUniqueNumber)
            {
                // The cast to int matters because ArrayList.Contains compares boxed values with
                // Equals, and a boxed int equals only another boxed int.
                if (objectWithUniqueNumber.Object.Visible && 
                    (!uniqueNumbersOfReferencedCommObjects.Contains((int)objectWithUniqueNumber.UniqueNumber)))
                {
                    // Objects that are already invisible are left untouched.
                    CommunicationObjectController.MakeObjectInvisible(objectWithUniqueNumber.Object);
                }

            }
        }
    }
}
