using System;
using InteropDalralioDom;
using LSGLLogicInterfaces;

namespace MelriVel
{
  public partial class CoreRepository
  {
    static CoreRepository _instance = null;

    /// <summary>
    /// The one and only instance of the core repository
    /// </summary>
    public static CoreRepository Instance
    {
      get
      {
        if (_instance == null)
        {
          _instance = new CoreRepository();
        }
        return _instance;
      }
    }

    public static event delegate_on_shutdown OnShutdown;
    public static void FireShutdown()
    {
      if (OnShutdown != null)
      {
        OnShutdown();
      }
    }
    public delegate void delegate_on_shutdown();
    
    public static void Dispose()
    {
      // Only drops the static reference; the next Instance access creates a repository with empty
      // caches.
      _instance = null;
    }

    protected class ContextToken : IContextToken
    {
      private IDevice _device = null;
      private ILayout _layout = null;

      public ContextToken(IDevice device, ILayout layout)
      {
        _device = device;
        _layout = layout;
      }

      public ILayout Layout { get { return _layout; } }
      public IDevice Device { get { return _device; } }
    }

    public IContextToken Context
    {
      // Each read returns a new token holding the current Device and Layout.
      get { return new ContextToken(Device, Layout); }
      set
      {
        // Assigning Device clears the broker, so the broker must be created after this line, never
        // before. The initialization parameter stays null until next requested.
        Device = ((ContextToken)value).Device;
        _layoutToDeviceBroker = new LayoutToDeviceBroker(Device, "Editor");
        //work aroung for: Preconditions is not correctly applied. Layout is not up to date
        LogicRegistry.LastLoadedLayout = ((ContextToken)value).Layout;
      }
    }

    int _groupAddressLevel = -1;

    /// <summary>
    /// Prevent construction
    /// </summary>
    protected CoreRepository()
    {
    }

    /// <summary>
    /// Indicate whether a two level group address view is chosen for the current project
    /// </summary>
    public bool TwoLevelViewChosen
    {
      get
      {
        // Computed once and cached for the life of this instance. A new Device does not reset it;
        // only a new instance after Dispose does.
        if (_groupAddressLevel == -1)
        {
          // the InteropDalralioFwk is only loaded when needed, not on startup
          // this significantly improves startup speed
          try
          {
            InteropDalralioFwk.FormatterParserClass fpclass = new InteropDalralioFwk.FormatterParserClass();
            if (fpclass != null)
            {
              // Formats group address 0 and counts the '/' parts: "0/0" gives 2 parts, so
              // two-level view; "0/0/0" gives 3, so three-level.
              string gp = fpclass.Format(0, "dalraLio.GroupAddress", 0);
              if (gp.Split('/').Length == 2)
              {
                _groupAddressLevel = 2;
              }
              else
              {
                _groupAddressLevel = 3;
              }
            }
            else
            {
              _groupAddressLevel = 3;
            }
          }
          catch (System.Exception)
          {
            // Any failure to load or use the formatter falls back to three-level display.
            _groupAddressLevel = 3;
          }
        }
        return (_groupAddressLevel == 2);
      }
    }

    IDevice _device = null;
    public IDevice Device
    {
      get
      {
        return _device;
      }
      set
      {
        // Cached objects built for the previous device are dropped or disposed here, so the next
        // access rebuilds them for the new device.
        _device = value;
        // a new device has been set, references to objects related to a device must be
        // resetted to their initial value
        // the device data has likely been changed
        // resetting the references triggers a reload from DataModel, which is locked with a mutex
        _objects = null;
        _layoutToDeviceBroker = null;
        if (_initializationParameter != null)
        {
          _initializationParameter.Dispose();
          _initializationParameter = null;
        }
      }
    }

    CommunicationObjects _objects = null;
    public CommunicationObjects CommunicationObjects
    {
      get
      {
        if (_objects == null)
        {
          // CommunicationObjects cannot be built without a device; set Device or Context first.
          if (Device == null)
          {
            throw new InvalidOperationException("the Device of CoreRepository has not been set yet");
          }

          _objects = new CommunicationObjects(Device);
        }
        return _objects;
      }
    }

    public ILayout Layout
    {
      get
      {
        if (LogicRegistry.LastLoadedLayout == null)
        {
          // note the created Layout is not assigned to LastLoadedLayout, this is intentional
          LogicRegistry.LogicFactory.CreateLayout();
        }
        return LogicRegistry.LastLoadedLayout;
      }
    }

    LayoutToDeviceBroker _layoutToDeviceBroker = null;
    public LayoutToDeviceBroker LayoutToDeviceBroker
    {
      get
      {
        if (_layoutToDeviceBroker == null)
        {
          // LayoutToDeviceBroker is using CommunicationObjects
          _layoutToDeviceBroker = new LayoutToDeviceBroker(Device, "Editor");
          // Disposes the previous parameter and rebuilds it, so the parameter always wraps the
          // current broker.
          if (_initializationParameter != null)
          {
            _initializationParameter.Dispose();
          }
          _initializationParameter = new InitializationParameter(_layoutToDeviceBroker);
        }
        return _layoutToDeviceBroker;
      }
    }

    InitializationParameter _initializationParameter = null;
    public InitializationParameter InitializationParameter
    {
      get
      {
        if (_initializationParameter == null)
        {
          if (_layoutToDeviceBroker == null)
          {
            // LayoutToDeviceBroker is using CommunicationObjects
            _layoutToDeviceBroker = new LayoutToDeviceBroker(Device, "Editor");
          }
          _initializationParameter = new InitializationParameter(_layoutToDeviceBroker);
        }
        return _initializationParameter;
      }
    }
  }
}
