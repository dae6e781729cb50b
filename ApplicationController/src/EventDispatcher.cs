/*
 * Keeps a process-wide list of listeners and forwards element property changes to them. The list
 * is created together with the singleton on the first read of Singleton and dropped by Shutdown.
 * Advise, Unadvise and dispatch therefore need Singleton to have been read since the last
 * Shutdown; otherwise the list is null.
 */
namespace ApplicationController
{
  using LSGLLogicInterfaces;
  using System.Collections;

  public class EventDispatcher
  {
    public interface IElementPropertyChanged
    {
      void PropertyChanged(IElement theElement);
    }

    private static EventDispatcher	s_singleton;
    private static ArrayList s_propertyChangedAdvisors;

    public EventDispatcher()
    {
    }
    
    public static EventDispatcher Singleton
    {
      get
      {
        if(s_singleton == null)
        {
          s_singleton = new EventDispatcher();
          s_propertyChangedAdvisors = new ArrayList();
        }
        return s_singleton;
      }
    }

    public static void Shutdown() 
    {
      if (s_propertyChangedAdvisors != null) {
        s_propertyChangedAdvisors.Clear();
        s_propertyChangedAdvisors = null;
      }
      if (s_singleton != null) {
        s_singleton = null;
      }
    }


    public void Advise(IElementPropertyChanged advisor) 
    {
      s_propertyChangedAdvisors.Add(advisor);
    }

    public void Unadvise(IElementPropertyChanged advisor) 
    {
      s_propertyChangedAdvisors.Remove(advisor);
    }


    /// <summary>
    /// Calls advisors in registration order, once per registration. An advisor that advises or
    /// unadvises from its callback changes the list during the loop, which makes the enumeration
    /// throw InvalidOperationException.
    /// </summary>
    public void DispatchElementPropertyChanged(IElement element) 
    {
      foreach(IElementPropertyChanged advisor in s_propertyChangedAdvisors) 
      {
        advisor.PropertyChanged(element);
      }
    }
  }
}
