/*
 * Integer counter whose starting value comes from a callback, called on first use rather than at
 * construction, with int.MinValue meaning "not yet initialized".
 */
namespace MelriVel.Utility
{
  public class Counter
  {
    public delegate int InitialValueCallback();
    public Counter(InitialValueCallback callback)
    {
      _callback = callback;
    }
    public void Increment()
    {
      EnsureInitialized();
      ++_counter;
    }
    public void Decrement()
    {
      EnsureInitialized();
      --_counter;
    }
    public int Value
    {
      get
      {
        EnsureInitialized();
        return _counter;
      }
    }
    protected void EnsureInitialized()
    {
      // If the callback returns int.MinValue, or decrements bring the counter to it, the next
      // access calls the callback again.
      if(_counter == int.MinValue)
      {
        _counter = _callback();
      }
    }
   
    #region data
    private InitialValueCallback _callback;
    private int _counter = int.MinValue ;
    #endregion
  }
}
