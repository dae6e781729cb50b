/*
 * Indexes a device's communication objects by unique number and reads or sets each object's EIB
 * data type through a small signed/unsigned/EIS5 subtype model. The constructor fills two maps
 * once from the device, and lookups by unique number go through GetObjectByUniqueNumber, which
 * throws for unknown numbers. Setting a subtype finds the data type in a table keyed by size and
 * subtype. GetEibDataType builds that table from the DOM root's data type list on its first call
 * and reuses it afterwards. SubtypeFromEibDataType and TypeFromEibDataType turn data type IDs back
 * into the subtype and size that key the table.
 */
using System;
using System.Collections;
using InteropDalralioDom;

namespace MelriVel
{
  /// <summary>
  /// Pairs a device communication object with its unique number; both are fixed at construction and
  /// only exposed for reading.
  /// </summary>
  public class ObjectWithUniqueNumber
  {
    public ObjectWithUniqueNumber(IDeviceCommunicationObject theObject, long number)
    {
      _object = theObject;
      _number = number;
    }
    public IDeviceCommunicationObject Object
    {
      get
      {
        return this._object;
      }
    }
    public long UniqueNumber
    {
      get
      {
        return _number;
      }
    }
    #region Member
    private IDeviceCommunicationObject _object;
    private long _number;
    #endregion
  } // class ObjectWithUniqueNumber

  public class CommunicationObjects
  { 
    /// <summary>
    /// A null device leaves both maps empty, so every later lookup by unique number throws
    /// ArgumentException.
    /// </summary>
    public CommunicationObjects(IDevice device)
    {
      _device = device;
      if(null!=device)
      {
        IDeviceCommunicationObjects objects = Device.DeviceCommunicationObjects;
        foreach(IDeviceCommunicationObject deviceObject in objects)
        {
          InteropDalralioDom.ICommunicationObject communicationObject = deviceObject.CommunicationObject;
          // SortedList.Add throws ArgumentException if two objects share a unique number; the key
          // is cast to long so lookups with a long match it.
          _objects.Add((long)communicationObject.UniqueNumber,deviceObject);
          // just convenience for internal handling
          _uniqueNumbersToNumber.Add(communicationObject.UniqueNumber,communicationObject.Number);
        }
      }
    } // ctor
    protected IDevice Device
    {
      get
      {
        return _device;
      }
    } // IDevice

    public IDeviceCommunicationObject GetObjectByUniqueNumber(long uniqueNumber)
    {
      if(!_objects.ContainsKey(uniqueNumber))
      {
        throw new ArgumentException("there is no Object with unique number: "  + uniqueNumber);
      }
      return (IDeviceCommunicationObject)_objects.GetByIndex(_objects.IndexOfKey(uniqueNumber));
    } // GetObjectByUniqueNumber

    /// <summary>
    /// Builds a new Queue on every read, filled in ascending unique-number order because SortedList
    /// keeps its keys sorted; callers get a snapshot, not a live view.
    /// </summary>
    public ICollection ObjectsWithUniqueNumber
    {
      get
      {
        Queue result = new Queue();
        foreach(long uniqueNumber in _objects.Keys)
        {
          result.Enqueue(new ObjectWithUniqueNumber((IDeviceCommunicationObject)_objects.GetByIndex(_objects.IndexOfKey(uniqueNumber)),uniqueNumber));
        }
        return result;
      }
    }

    public short GetNumberFromUniqueNumber(int uniqueNumber)
    {
      if(!_uniqueNumbersToNumber.ContainsKey(uniqueNumber))
      {
        throw new ArgumentException("the comobjects collection has not item with unique number: " + uniqueNumber);
      }
      // The map holds the boxed Number read in the constructor; the cast unboxes it to short.
      return ((short)_uniqueNumbersToNumber[uniqueNumber]);
    }

    /// <summary>
    /// Returns none when the object has no data type; if reading the data type fails with a COM
    /// error, the object is first given a replacement data type.
    /// </summary>
    public CommunicationObjectController.Subtype GetSubtypeFromUniqueNumber(long uniqueNumber)
    {
      IDeviceCommunicationObject deviceObject = GetObjectByUniqueNumber(uniqueNumber);
      IEibDataType type = null;
      try
      {
        type = deviceObject.EibDataType;
      }
      catch(System.Runtime.InteropServices.COMException ex)
      {
        LoggingFramework.LogService.Log.LogException(ex);
        // Assigns whatever the table holds for the oneBit type and subtype, or null if that pair
        // is not in it; this writes into the device object, not only into the returned result.
        deviceObject.EibDataType = (EibDataType) GetEibDataType(ObjectType.oneBit.Type, ObjectType.oneBit.Subtype);
        type = deviceObject.EibDataType;
        LoggingFramework.LogService.Log.LogError("deviceObject.EibDataType returned unknown error. Has been set to <null> as a workaround");
      }
      return SubtypeFromEibDataType(type);
    }

    /// <summary>
    /// Subtype none clears the data type; otherwise the size comes from the unique number, and a
    /// type/subtype pair missing from the table also sets null.
    /// </summary>
    public void SetSubtypeByUniqueNumber(int uniqueNumber, CommunicationObjectController.Subtype subtype)
    {
      IDeviceCommunicationObject deviceObject = GetObjectByUniqueNumber(uniqueNumber);
      if (subtype == CommunicationObjectController.Subtype.none)
      {
        deviceObject.EibDataType = null;
      }
      else
      {
        CommunicationObjectController.Type type = CommunicationObjectController.DeriveTypeFromUniqueNumber(uniqueNumber);
        EibDataType dataType = (EibDataType) GetEibDataType(type, subtype);
        deviceObject.EibDataType = dataType;
      }
    }
    /// <summary>
    /// The first call needs a non-null device, because it reads the data type list through
    /// _device.DomRoot; later calls only look up the cached table.
    /// </summary>
    protected IEibDataType GetEibDataType(CommunicationObjectController.Type type, CommunicationObjectController.Subtype subtype)
    {
      if(null==_typeToEibDataType)
      {
        _typeToEibDataType = new Hashtable();
        IEibDataTypes dataTypes = _device.DomRoot.Eiba.EibDataTypes;
        foreach(IEibDataType t in dataTypes)
        {
          CommunicationObjectController.Subtype st = SubtypeFromEibDataType(t);
          // Only data types with a subtype other than none are keyed, and all seven IDs that give
          // one are handled by TypeFromEibDataType, so its exception cannot be reached from here.
          if(st!=CommunicationObjectController.Subtype.none)
          {
            CommunicationObjectController.Type tp = TypeFromEibDataType(t);
            // Hashtable.Add throws if two data types map to the same size and subtype pair.
            _typeToEibDataType.Add(new EibTypeKey(tp,st),t);
          }
        }
      }
      // The Hashtable indexer returns null for a pair that is not in the table, so callers receive
      // null rather than an exception.
      return (IEibDataType)_typeToEibDataType[new EibTypeKey(type,subtype)];
    }

    /// <summary>
    /// Both a null type and any ID not listed below map to none.
    /// </summary>
    protected CommunicationObjectController.Subtype SubtypeFromEibDataType(IEibDataType type)
    {
      if(null==type)
        return CommunicationObjectController.Subtype.none;
      short id = type.ID;
      switch (id)
      {
        case (short)CommDataTypeConstants.s16bit:
        case (short) CommDataTypeConstants.s8bit :        
        case (short) CommDataTypeConstants.s32bit :        
          return CommunicationObjectController.Subtype.signed;

        case (short) CommDataTypeConstants.u16bit :
        case (short) CommDataTypeConstants.u8bit :
        case (short) CommDataTypeConstants.u32bit :
          return CommunicationObjectController.Subtype.unsigned;
        case (short) CommDataTypeConstants.EIS5_Iec_Float:
          return CommunicationObjectController.Subtype.EIS5;
      }

      return CommunicationObjectController.Subtype.none;
    }
    /// <summary>
    /// Groups IDs by width, with the EIS5 float counted as 16-bit; any other ID throws
    /// ArgumentException.
    /// </summary>
    protected CommunicationObjectController.Type TypeFromEibDataType(IEibDataType type)
    {
      short id = type.ID;
      switch (id)
      {
        case (short) CommDataTypeConstants.u8bit :
        case (short) CommDataTypeConstants.s8bit :        
          return CommunicationObjectController.Type._8Bit;
        case (short)CommDataTypeConstants.s16bit:
        case (short) CommDataTypeConstants.u16bit :
        case (short) CommDataTypeConstants.EIS5_Iec_Float:
          return CommunicationObjectController.Type._16Bit;
        case (short) CommDataTypeConstants.u32bit :
        case (short) CommDataTypeConstants.s32bit :        
          return CommunicationObjectController.Type._32Bit;
      }
      throw new ArgumentException("not intended to handle this EibDataType with id: " + id);
    }

    #region helper struct
    /// <summary>
    /// Folds size and subtype into one int, for example a type whose integer is 1 and a subtype of
    /// 2 give 102; Equals compares only these ints, so two keys match exactly when the folded
    /// numbers match.
    /// </summary>
    private struct EibTypeKey
    {
      public EibTypeKey(CommunicationObjectController.Type type, CommunicationObjectController.Subtype subtype)
      {
        _hashcode = ((int)type * 100) + (int)subtype;
      }

      public override int GetHashCode()
      {
        return _hashcode;
      }

      public override bool Equals(object obj)
      {
        return this.GetHashCode() == obj.GetHashCode();
      }
      private int _hashcode;
    }
    #endregion
    
    /// <summary>
    /// Unique number as long, mapped to the device communication object.
    /// </summary>
    private SortedList _objects = new SortedList();
    private IDevice _device;
    /// <summary>
    /// Unique number mapped to the object's Number, read back by GetNumberFromUniqueNumber.
    /// </summary>
    private Hashtable _uniqueNumbersToNumber = new Hashtable();
    /// <summary>
    /// Stays null until the first GetEibDataType call builds it.
    /// </summary>
    private Hashtable _typeToEibDataType;
  }
}
