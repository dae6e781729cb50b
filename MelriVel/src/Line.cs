/*
 * Stands for one area.line address pair, such as "1.3", and reaches the matching project line in
 * the DalralioDom COM model only when needed. The static Lines list is built once from all areas
 * and lines of the repository device's parent project, leaving out 0.0. The list is cleared
 * through OnShutdown, which the static constructor hooks to CoreRepository's shutdown event.
 * Instances from that list hold only addresses until LinkedGroupAddresses or Link calls
 * InsureDalralioDomLineIsSet, which finds or creates the COM line.
 */
using System;
using System.Collections;
using InteropDalralioDom;
using System.Xml;
using LoggingFramework;
using System.Resources;
using System.Runtime.InteropServices;

namespace MelriVel
{
	/// <summary>
    /// Line componentn representating the device hardware role which serves as the doman of addresses used for linking.
	/// The lines of the project are kept in a static list
	/// </summary>
	public class Line
	{
        /// <summary>
        /// This constructor does not touch the project database; the backing line is looked up or
        /// created on first use through InsureDalralioDomLineIsSet.
        /// </summary>
        protected Line(long areaAddress, long lineAddress)
		{
			_areaAddress = areaAddress;
			_lineAddress = lineAddress;
		}
		protected Line( ILine line, long areaAddress, long lineAddress )
		{
			_line = line;
			_areaAddress = areaAddress;
			_lineAddress = lineAddress;
        }

		/// <summary>
        /// The names of the group addresses attached to the devices on the line
		/// </summary>
		public SortedList LinkedGroupAddresses
		{
			get
			{
				InsureDalralioDomLineIsSet();
				// The list is keyed by RepresentationalName and sorted by the group address
				// comparer, so an address used by several devices or objects appears once and the
				// first one found is kept.
				SortedList groupAddresses = new SortedList( GroupAddress.CreateAddressComparer() );
				IRefDevices devices = _line.Devices;
				foreach ( IDevice device in devices )
				{
					IDeviceCommunicationObjects communicationObjects = device.VisibleDeviceCommunicationObjects;
					foreach ( IDeviceCommunicationObject communicationObject in communicationObjects )
					{
						IAssociations associations = communicationObject.Associations;
						foreach ( IAssociation association in associations )
						{
							IGroupAddress groupAddress = association.GroupAddress;
							GroupAddress resultAddress = GroupAddress.Create( groupAddress );
							if ( groupAddresses.ContainsKey( resultAddress.RepresentationalName ) == false )
							{
								groupAddresses.Add( resultAddress.RepresentationalName, resultAddress );
							}
							// Each COM wrapper is released once its loop step is done, so
							// enumeration does not leave references held on the project database.
							Marshal.ReleaseComObject( association );
						}
						Marshal.ReleaseComObject( associations );
						Marshal.ReleaseComObject( communicationObject );
					}
					Marshal.ReleaseComObject( communicationObjects );
					Marshal.ReleaseComObject( device );
				}
				Marshal.ReleaseComObject( devices );
				return groupAddresses;
			}
		}

		public static SortedList Lines
		{
			get
			{
				if ( s_lines == null )
				{
					// The list is built only once and reused until OnShutdown sets it back to
					// null, so later changes to the project's lines show up only after a shutdown.
					s_lines = new SortedList();
					IProject project = CoreRepository.Instance.Device.Parent as IProject;
					foreach ( IArea area in project.Areas )
					{
						foreach ( ILine line in area.Lines )
						{
							object lineAddress = line.Address;
							// Lines or areas whose Address is null or DBNull are skipped.
							if ( lineAddress != null && !( lineAddress is System.DBNull ) )
							{
								object areaAddress = area.Address;
								if ( areaAddress != null && !( areaAddress is System.DBNull ) )
								{
									// XmlConvert.ToInt32 throws if the stored address text is not
									// a plain integer.
									long addressOfArea = XmlConvert.ToInt32( areaAddress.ToString() );
									long numberOfLine = XmlConvert.ToInt32( lineAddress.ToString() );
									if ( !IsHiddenLine( addressOfArea, numberOfLine ) )
									{
										Line currentLine = new Line(addressOfArea, numberOfLine);
										// The key is the "area.line" string, so two lines with the
										// same address would make Add throw.
										s_lines.Add( currentLine.Address, currentLine );
									}
								}
							}
							Marshal.ReleaseComObject( line );
						}
						Marshal.ReleaseComObject( area );
					}
				}
				return s_lines;
			}
		}
        protected static ILine RetrieveOrCreateDalralioDomLine(long areaAddress, long lineAddress)
		{
            // The range check comes before any database access, so an invalid address never
            // creates an area or line.
            if (areaAddress < Device.MinAreaAddress ||
                    areaAddress > Device.MaxAreaAddress ||
                    lineAddress < Device.MinLineAddress ||
                    lineAddress > Device.MaxLineAddress)
            {
                throw new ValidationException(string.Format(_resource.GetString("txtInvalidAddress"), MakeAddressDescription(areaAddress, lineAddress)));
            }


			IAreas areas = ( CoreRepository.Instance.Device.Parent as IProject ).Areas;
            
            // find or create area
            IArea area = areas["$(Address) = " + areaAddress];
            if (area == null)
            {
                // The cast to short stays exact because the address has already passed the range
                // check.
                area = areas.Add((short)areaAddress, "");
            }

			if ( area == null ) throw new System.Exception( "could not retrieve or create Area with address: " + areaAddress );
            // find or build line
            ILines lines = area.Lines;
			ILine line = lines["$(Address) = " + lineAddress];
            if (line == null)
            {
                line = lines.Add((short)lineAddress, "");
			    if ( line == null ) throw new System.Exception( "could not retrieve or create Line with address: " + lineAddress );
            }
			return line;
		}
		/// <summary>
		/// Unlike the list entries, a line built here already holds its COM line.
		/// </summary>
		public static Line RetrieveOrCreate(long areaAddress, long lineAddress)
		{
			return new Line( RetrieveOrCreateDalralioDomLine(areaAddress, lineAddress), areaAddress, lineAddress );
		}

		/// <summary>
		/// The DALRALIO Editor uses lines with addresses zero (0.0) to store devices which are not contained in the project
		/// 
		/// Those should not show up in the Logictime Editor
		/// </summary>
		protected static bool IsHiddenLine(long areaAddress, long lineAddress)
		{
			// Only the exact pair 0.0 is hidden, so 0.1 or 1.0 still appear.
			if ( areaAddress == 0 && lineAddress == 0 ) return true;
			return false;
		}

		public static void OnShutdown()
		{
			s_lines = null;
		}
		private long _areaAddress = -1;
		private long _lineAddress = -1;
		public string Address
		{ 
			get
			{
				return MakeAddressDescription( _areaAddress, _lineAddress );
			}
		}
		public static string MakeAddressDescription( long areaAddress, long lineAddress )
		{
			return string.Format( "{0}.{1}", areaAddress.ToString(), lineAddress.ToString() );
		}

		public static Line GetFromAddress(string address)
		{
			// This is a linear search over the cached list, and it builds the list on first use.
			foreach (Line line in Lines.Values)
			{
				if (line.Address == address)
				{
					return line;
				}
			}
			// An unknown address throws instead of returning null.
			throw new ArgumentException("there is no Line with address: " + address);
		}
		private static SortedList s_lines = null;

		/// <summary>
		/// Link a device with the Line containing it
		/// </summary>
		public void Link( Device device )
		{
			InsureDalralioDomLineIsSet();
			// The cast to the concrete interop Line class fails if the COM line is not of that
			// type.
			device.DalralioDomDevice.Line = (InteropDalralioDom.Line) _line;
		}
		private ILine _line = null;
		protected void InsureDalralioDomLineIsSet()
		{
			if ( _line == null ) 
			{
				_line = RetrieveOrCreateDalralioDomLine(_areaAddress, _lineAddress);
			}
		}

		private static ResourceManager _resource;
		static Line()
		{
			s_lines = null;
			_resource = new ResourceManager(typeof(Line));
			// The shutdown hook is added once per process because it lives in the static
			// constructor.
			CoreRepository.OnShutdown += new CoreRepository.delegate_on_shutdown( OnShutdown );
		}
	}
}
