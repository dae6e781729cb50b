/*
 * Holds one static ResourceManager for this class's resources and hands it out through a read-only
 * property.
 */
using System.Resources;

namespace LSGLEditor
{
  public class CopyEts2DeviceEditorResourceHelper
  {
    private static ResourceManager _resource =
      new ResourceManager(typeof (CopyEts2DeviceEditorResourceHelper));

    public static ResourceManager Resource
    {
      get { return _resource; }
    }
  }
}
