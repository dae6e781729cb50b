/*
 * Runs the editor for one device. The shared framework is bound to the device and started, and the
 * layout is extracted to a temporary file for the editor to work on. Afterwards the layout is
 * written back to the device's extension data. An XML error saves a copy of the file, discards the
 * layout and the device communication objects, and tells the user where the copy is. Any other
 * exception is only logged.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using MelriVel;
using InteropDalralioDom;
using LoggingFramework;
using LogicTimePlugIn;

namespace LSGLEditor
{
  public class DeviceParameterEditor : IVallaVel
  {
    private ResourceManager _resources = new ResourceManager(typeof (DeviceParameterEditor));

    #region IVallaVel Members
    public void Start(IDevice device)
    {
      VallaVel.Framework.Get().Device = device;
      VallaVel.Framework.Get().Startup();
      VallaVel.Framework.Get().RegisterValidators();
      VallaVel.Framework.Get().LayoutToDeviceBroker.ExtractLayoutToTempFile();
      try
      {
        Editor editor = new Editor();
        // The editor reads the temporary file made by ExtractLayoutToTempFile above, so the
        // extraction has to come first.
        editor.LayoutFilename = VallaVel.Framework.Get().LayoutToDeviceBroker.GetLayoutFileName();

        try
        {
          editor.Start();
        }
        finally
        {
          // This runs even when editor.Start throws, so the layout goes back to the device before
          // either catch block runs.
          VallaVel.Framework.Get().LayoutToDeviceBroker.WriteLayoutToDeviceExtData();
        }
      }
      catch (System.Xml.XmlException ex)
      {
        LogService.Log.LogException(ex);
        // The returned path of the saved copy is filled into the message that is shown below.
        string strTempLayoutFile = VallaVel.Framework.Get().LayoutToDeviceBroker.SaveCopyOfFileInTempFolder("Defect");

        // Remove Layout before closing editor
        VallaVel.Framework.Get().LayoutToDeviceBroker.DiscardLayoutFromDevice();
        InconsistencyResolver.ClearAllDeviceCommunicationObjects(VallaVel.Framework.Get().Device);
        string strMsg = string.Format(_resources.GetString("txtCorruptFile"), strTempLayoutFile);
        LogService.Log.LogError(strMsg);
        MessageBox.Show(strMsg);
      }
      catch (Exception ex)
      {
        LogService.Log.LogError(ex.Message);
        LogService.Log.LogError("Error intentionally not propagated to DalralioDom to avoid Undo");
      }
      finally
      {
        // Shutdown runs after every outcome, which pairs it with the Startup call at the top.
        VallaVel.Framework.Get().Shutdown();
        CoreRepository.FireShutdown();
        CoreRepository.Dispose();
      }
    }
    #endregion
  }
}
