/*
 * Opens the main editor window modally on a layout file. If loading fails, the user is told, the
 * device and layout are reconciled, and the outcome is logged and saved before the window opens
 * anyway. If an exception occurs while the window is shown, the user may save; the exception is
 * then logged and rethrown. The form is disposed in every case.
 */
using System.Resources;
using System.Windows.Forms;
using MelriVel;
using LSGLEditor;

namespace LSGLEditor
{
  public class Editor
  {
    private string _filename;
    private ResourceManager _resources = new ResourceManager(typeof (Editor));

    public Editor()
    {
    }

    public string LayoutFilename
    {
      get
      {
        return _filename;
      }
      set
      {
        _filename = value;
      }
    }

    public void Start()
    {
      MainForm mainFrm = new MainForm();
      try
      {
        // With no filename set, the form opens without loading any layout.
        if (_filename != null)
        {
          try
          {
            mainFrm.InitializeFromLayoutFile(_filename);
          }
          catch (System.Exception ex)
          {
            LoggingFramework.LogService.Log.LogException(ex);
            MessageBox.Show(_resources.GetString("txtErrorOnInitialize"));
            InconsistencyResolver original = new InconsistencyResolver(CoreRepository.Instance.Device, CoreRepository.Instance.Layout);
            InconsistencyResolver.Protocol p = original.Resolve();
            LoggingFramework.LogService.Log.LogError(p.Resume);
            mainFrm.SaveLayout();
          }
        }

        try
        {
          mainFrm.ShowDialog();
        }
        catch (System.Exception ex)
        {
          LoggingFramework.LogService.Log.LogException(ex);
          // Only a Yes answer saves; No and Cancel both skip saving.
          if (AskUserIfLayoutShouldBeSaved())
          {
            mainFrm.SaveLayout();
          }
          // The outer catch logs this exception a second time before it leaves Start.
          throw;
        }
      }
      catch (System.Exception ex)
      {
        LoggingFramework.LogService.Log.LogException(ex);
        throw;
      }
      finally
      {
        mainFrm.Dispose();
      }
    }

    protected bool AskUserIfLayoutShouldBeSaved()
    {
      DialogResult result = MessageBox.Show(
        _resources.GetString("txtSaveOnErrorClose"),
        _resources.GetString("txtSaveOnErrorCloseCaption"),
        MessageBoxButtons.YesNoCancel,
        MessageBoxIcon.Question);
      if (result == DialogResult.Yes)
      {
        return true;
      }
      return false;
    }
  }
}
