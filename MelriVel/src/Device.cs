/*
 * Wraps a DOM device to report its manufacturer, its application program and its bus address, and
 * to build a one-line description of it. Instance members read through the wrapped COM device on
 * each call instead of caching, and release the application program object they fetch. Static
 * helpers work on a line's device list, either testing whether every device address is taken or
 * finding the lowest free one between MinDeviceAddress and MaxDeviceAddress. Dispose only drops
 * the reference, after which ManufacturerId, IsEts2DRAVEVIOOrBelveRixLogicTime and
 * DeviceInformation take their no-device paths.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;
using System.Resources;
using System.Xml;

using InteropDalralioDom;
using LoggingFramework;
using DeviceExtData;


namespace MelriVel
{
  public class Device :System.IDisposable
  {
    public Device(InteropDalralioDom.IDevice device)
    {
      this._device = device;
    }
    public InteropDalralioDom.IDevice DalralioDomDevice
    {
      get { return this._device; }
    }
    public bool IsDRAVEVIODevice
    {
      get
      {
        // ManufacturerId gives -1 when there is no device or program, so this is false in that
        // case.
        return this.ManufacturerId == DRAVEVIOId;
      }
    }
    public bool IsBelveRixDevice
    {
      get { return ManufacturerId == BelveRixId; }
    }
    public int ManufacturerId
    {
      get
      {
        if(null!=_device)
        {
          InteropDalralioDom.IApplicationProgram applicationProgram = _device.ApplicationProgram;
          if(null!=applicationProgram)
          {
            try
            {
              return ((InteropDalralioDom.IManufacturer)applicationProgram.Manufacturer).ID;
            }
            finally
            {
              // The release sits in finally, so the program object is released even when reading
              // the manufacturer throws.
              Marshal.ReleaseComObject(applicationProgram);
            }
          }
        }
        return -1;
      }
    }
    public static int DRAVEVIOId
    {
      get { return 2; }
    }
    public bool IsEts2DRAVEVIOOrBelveRixLogicTime
    {
      get
      {
        if(null!=_device)
        {
          InteropDalralioDom.IApplicationProgram applicationProgram = _device.ApplicationProgram;
          if(null!=applicationProgram)
          {
            try
            {
              // True only when the program path equals one of the two fixed application program
              // paths.
              string path = applicationProgram.get_Path(null /* ACHTUNG: IDomBase */);
              if (path == PathOfEts2DRAVEVIOLogicTimeApplicationProgram || path == PathOfEts2BelveRixLogicTimeApplicationProgram)
                return true;
            }
            finally
            {
              Marshal.ReleaseComObject(applicationProgram);
            }
          }
        }
        return false;
      }
    }
    public static int BelveRixId
    {
      get { return 7; }
    }
    public static string PathOfDRAVEVIOLogicTimeDeviceTemplate
    {
      get 
      {
        return @"Manufacturers\2\FunctionalEntities\CT\FunctionalEntities\CC\DeviceTemplates\2CDG 110 073 R0011|$A034.$04||1";
      }
    }
    public static string PathOfBelveRixLogicTimeDeviceTemplate
    {
      get 
      {
        return @"Manufacturers\7\FunctionalEntities\CT\FunctionalEntities\CC\DeviceTemplates\6198%s10 (Logik 2)|$2F01.$34||1";
      }
    }
    protected static string PathOfEts2BelveRixLogicTimeApplicationProgram
    {
      get { return @"Manufacturers\7\ApplicationPrograms\$2F01.$04"; }
    }

    protected string PathOfEts2DRAVEVIOLogicTimeApplicationProgram
    {
      get { return @"Manufacturers\2\ApplicationPrograms\$2F01.$04"; }
    }
    public string IndividualAddress
    {
      get
      {
        // Gives the raw address parts, for example "1.2.5", with "-" for any part that is missing;
        // unlike DeviceInformation there is no zero padding.
        return string.Format("{0}.{1}.{2}", AreaAddress,LineAddress,DeviceAddress );
      }
    }
    /// <summary>
    /// Counts devices that have an address rather than distinct addresses, so the result is true
    /// once at least 255 devices on the line carry one.
    /// </summary>
    public static bool AllAddressesInUse(InteropDalralioDom.ILine line )
    {
      if(null==line)
      {
        throw new ArgumentNullException("line");
      }
      InteropDalralioDom.IRefDevices devices = line.Devices;
      Queue usedAddresses = new Queue();
      foreach(InteropDalralioDom.IDevice device in devices)
      {
        object address = device.Address;
        if(null!=address && !(address is DBNull))
        {
          // XmlConvert.ToInt32 throws FormatException for address text that is not an integer.
          usedAddresses.Enqueue(XmlConvert.ToInt32(address.ToString()));
        }
      }
      // With the current bounds this is 255 - 1 + 1 = 255 addresses.
      return usedAddresses.Count >= MaxDeviceAddress - MinDeviceAddress + 1;
    }
    public string DeviceInformation
    {
      get
      {
        if(_device!=null)
        {
          string programName = _device.ProgramName;
          string deviceName = _device.Description;
          // Falls back from description to name to the resource text when a value is null or
          // DBNull.
          if(IsNull(deviceName))
          {
            deviceName = _device.Name;
            if(IsNull(deviceName))
            {
              deviceName = _resources.GetString("UnknownDeviceDescription");
            }
          }
          InteropDalralioDom.ILine line = _device.Line;
          string address = "";
          if(null!=line)
          {
            object oLinearAddress = line.Parent.Address;
            if(!IsNull(oLinearAddress))
            {
              long lineareAddress = Convert.ToInt32(oLinearAddress.ToString());

              object oLineAddress = _device.Line.Address;
              if(!IsNull(oLineAddress))
              {
                long lineAddress = Convert.ToInt32(oLineAddress.ToString());
                object oDeviceAddress = _device.Address;
                if(!IsNull(oDeviceAddress))
                {
                  long deviceAddress = Convert.ToInt32(oDeviceAddress.ToString());
                  address = string.Format("{0}.{1}.{2}",lineareAddress.ToString("d2"),lineAddress.ToString("d2"),deviceAddress.ToString("d3"));
                  return string.Format("{0} - {1} {2}",programName,address,deviceName);
                }
              }
            }
          }
          return string.Format("{0} - {1} {2}",programName,address,deviceName);
        }
        return _resources.GetString("DefaultHeaderText");
      }
    }

    /// <returns>the next device address</returns>
    /// <exception cref="ArgumentException">all device addresses are in use</exception>
    /// <remarks>
    /// searches for an unused device address.
    /// The search is performed in the list of devices of the given line.
    /// The seach is performed in the range of valid device addresses from MinDeviceAddress to MaxDeviceAddress
    /// </remarks>
    public static long FindNextFreeDeviceAddressInLine(InteropDalralioDom.ILine line)
    {
      if(null==line)
      {
        throw new ArgumentNullException("line");
      }
      InteropDalralioDom.IRefDevices devices = line.Devices;

      Queue usedAddresses = new Queue();
      foreach(InteropDalralioDom.IDevice theDevice in devices)
      {
        object address = theDevice.Address;
        if(null!=address && !(address is DBNull))
        {
          usedAddresses.Enqueue(address.ToString());
        }
      }
      // Compares string forms, so used addresses "1", "2" and "4" make the search return 3.
      for(long proposedAddress= MinDeviceAddress;proposedAddress <= MaxDeviceAddress;++proposedAddress)
      {
        if(!usedAddresses.Contains(proposedAddress.ToString()))
        {
          return proposedAddress;
        }
      }
      // Reached only when every address from 1 to 255 is found in use.
      throw new ArgumentException("all Device addresses for this Line are in use", "line");
    }
    public static long MaxDeviceAddress
    {
      get { return 0x00FF;}
    }
    public static long MinDeviceAddress
    {
      get { return 0x0001; }
    }
    public static long MinAreaAddress
    {
      get{ return 0x0001;}
    }
    public static long MaxAreaAddress
    {
      get { return 0x000F; }
    }
    public static long MinLineAddress
    {
      get { return 0x000;}
    }
    public static long MaxLineAddress
    {
      get { return 0x000F; }
    }

    protected string LineAddress
    {
      get
      {
        string result = "-";
        InteropDalralioDom.ILine line = MyDevice.Line;
        if(null!=line)
        {
          object oLineAddress = line.Address;
          if(!IsNull(oLineAddress))
          {
            result = oLineAddress.ToString();
          }
        } 
        return result;
      }
    }
    protected string AreaAddress
    {
      get
      {
        string result = "-";
        InteropDalralioDom.ILine line = MyDevice.Line;
        if(null!=line)
        {
          InteropDalralioDom.IArea area = line.Parent;
          object oAddress = area.Address;
          if(!IsNull(oAddress))
          {
            result = oAddress.ToString();
          }
        }
        return result;
      }
    }
    protected string DeviceAddress
    {
      get
      {
        string result = "-";
        object oDeviceAddress = MyDevice.Address;
        if(!IsNull(oDeviceAddress))
        {
          result = oDeviceAddress.ToString();
        }
        return result;
      }
    }
    /// <summary>
    /// Address properties are checked for both null and DBNull through this helper.
    /// </summary>
    protected static bool IsNull(object mayBeNull)
    {
      return null == mayBeNull || mayBeNull is DBNull;
    }
    protected InteropDalralioDom.IDevice MyDevice
    {
      get { return _device; }
    }
    public override string ToString()
    {
      return DeviceInformation;
    }
    public void Dispose()
    {
      _device = null;
    }
    private InteropDalralioDom.IDevice _device;
    /// <summary>
    /// Looks up resources under the Device type, shared by all instances.
    /// </summary>
    private static ResourceManager _resources = new ResourceManager(typeof(Device));
  }
}
