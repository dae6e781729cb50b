using System;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MelriVel;
using VallaVel;
using DalralioDOM = InteropDalralioDom;
using LoggingFramework;

namespace GalsaRel
{
    //just for exports
    public interface IVallaVel
    {
        void Start(DalralioDOM.IDevice device);
    }

    public class DeviceParameterEditor : IVallaVel
    {
        private ResourceManager _resources = new ResourceManager(typeof(DeviceParameterEditor));

        /// <summary>
        /// Constructor, called by DalralioDOM on create a DeviceParameterEditor via COM Connection
        /// </summary>        
        public DeviceParameterEditor()
        {
        }

        /// <summary>
        /// Called by DalralioDOM after creating a DeviceParameterEditor via COM-Connection
        ///  and after calling Init on it.
        /// Starts the Logic/Time Device Parameter Editor.
        /// </summary>
        /// <param name="device">Interface from DalralioDOM</param>
        public void Start(DalralioDOM.IDevice device)
        {
            Framework.Get().Device = device;
            Framework.Get().Startup();
            Framework.Get().RegisterValidators();

            // The layout is extracted before the try block, so a failure here skips the editor and
            // the save-back but still reaches no cleanup; the framework is then left started.
            Framework.Get().LayoutToDeviceBroker.ExtractLayoutToTempFile();      
     
            // The order of the catch clauses matters: XmlException must come before Exception, or
            // the corrupt-file handling would never run.
            try
            {
                // create layout editor
                LSGLEditor.Editor layoutEditor = new LSGLEditor.Editor();

                // set path and name of the layout file
                layoutEditor.LayoutFilename = Framework.Get().LayoutToDeviceBroker.GetLayoutFileName();

                // call public method to start device parameter editor
                // user interactions will be dispatched to device parameters in device and error list
                try
                {
                    // Start blocks until the editor closes; an XmlException from a corrupt layout
                    // is thrown from here, after the finally below has already written the layout
                    // back.
                    layoutEditor.Start();
                }
                finally
                {
                    // always save the device parameters in the device extdata
                    Framework.Get().LayoutToDeviceBroker.WriteLayoutToDeviceExtData();
                }
            }
            catch (XmlException xmlException)
            {
                // The copy is taken before DiscardLayoutFromDevice, so the defective file is
                // preserved even though the device data is reset afterwards.
                string msg;

                #region Create Information Message

                // log exception
                LoggingFramework.LogService.Log.LogException(xmlException);

                // copy the layout file (with the syntax error) to a separate folder to allow "post-mortem" analysis
                string copiedFile = Framework.Get().LayoutToDeviceBroker.SaveCopyOfFileInTempFolder("Defect");

                // force reload of "clean" device parameters
                Framework.Get().LayoutToDeviceBroker.DiscardLayoutFromDevice();

                // get ready for direct usage of device editor (without Undo or app restart)
                InconsistencyResolver.ClearAllDeviceCommunicationObjects(Framework.Get().Device);

                // inform the user
                msg = string.Format(_resources.GetString("txtCorruptFile"), copiedFile);
                LoggingFramework.LogService.Log.LogError(msg);
                MessageBox.Show(msg);

                #endregion
            }
            catch (Exception exception)
            {
                //This is a workaround for Undo problems after an exception within the DID Editor.
                //To avoid the Undo problems, we just do not propagate exceptions to DalralioDom. 
                //Since this routine not necessarily writes anything into DalralioDom the user would receive an Undo-Prompt due to exception,
                //although he didn't change anything.
                LoggingFramework.LogService.Log.LogError(exception.Message);
                // Every exception except XmlException ends here and is only logged, so the caller
                // never sees a failure from Start.
                LoggingFramework.LogService.Log.LogError("Error intentionally not propagated to DalralioDom to avoid Undo");
            }
            finally
            {
                //workaround: error message boxes need to be finished before shutting down the framework,
                //otherwise it easily might end in an application crash (application hang in memory)
                Framework.Get().Shutdown();
                // These run after Framework.Get().Shutdown() and after any MessageBox.Show has
                // returned, because the message box is modal and blocks until the user closes it.
                CoreRepository.FireShutdown();
                CoreRepository.Dispose();
            }
        }
    }
}
