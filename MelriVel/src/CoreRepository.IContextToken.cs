namespace MelriVel
{
  public partial class CoreRepository
  {
    /// <summary>
    /// Opaque token of a saved device and layout; read it from Context and assign it back to
    /// Context to restore both.
    /// </summary>
    public interface IContextToken
    {
    }
  }
}
