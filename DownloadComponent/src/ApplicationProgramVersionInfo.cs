using System;
using System.IO;
using pelrivik.DownloadImageHelper;

namespace DownloadComponent
{
    /// <summary>
    /// Versionsinformation eines Applikationsprogramms (Hersteller, Gerätetyp und Version)
    /// </summary>
    public class ApplicationProgramVersionInfo
    {
        public enum CompareResults {CaseAllOk,              
                                    CaseDTDifferent,        
                                    CaseVNADifferent,       
                                    CaseDeviceVNNotSet,     
                                    CaseProjectVNBHigher,   
                                    CaseProjectVNBSmaller,  
                                    CaseProjectVNBEqual};

        private ushort _manufacturerId;
        private ushort _deviceType;
        private byte   _version;


        /// <summary>
        /// Konstruktor zum erstellen der Instanz mit byte[]-Array. Die ersten 2 Byte des byte[]-Arrays enthalten 
        /// die ManufacturerID, die folgenden 2 Byte den Gerätetyp. Dazu fließt byte[4] als Versionsinformation in die Klasse ein.
        /// </summary>
        /// <param name="fromArray">ApplicationProgram-Version-Informationen im byte[]-Array</param>
        public ApplicationProgramVersionInfo(byte[] fromArray)
        {
            // The array must hold at least 5 bytes, because byte 4 is read directly and throws if
            // it is missing. The two stream reads take bytes 0-1 and 2-3 in that order, so their
            // sequence must not change.
            MemoryStream arrayToRead = new MemoryStream ( fromArray );
            byte[] bManufacturer = new byte[2];
                        
            arrayToRead.Read(bManufacturer, 0, 2);

            _manufacturerId = ArrayHelper.ToUInt16 ( bManufacturer );

            byte[] bDeviceType = new byte[2];

            arrayToRead.Read(bDeviceType, 0, 2);

            _deviceType = ArrayHelper.ToUInt16(bDeviceType);
                                    
            // Byte 4 is read from the array, not the stream, so the stream position after the two
            // reads does not affect it.
            _version = fromArray[4];

            return;
        }

        /// <summary>
        /// Konstruktor zum erstellen der Instanz mit Einzelwerten
        /// </summary>
        /// <param name="manufacturerID">ManufacturerID MMCU im dargestellten Typ</param>
        /// <param name="deviceType">Gerätetyp</param>
        /// <param name="version">Version</param>
        public ApplicationProgramVersionInfo(ushort manufacturerID, ushort deviceType, byte version)
        {
            _manufacturerId = manufacturerID;
            _deviceType     = deviceType;
            _version        = version;

            return;
        }
        
        /// <summary>
        /// Wert einer nicht gesetzten Version im Gerät
        /// </summary>
        public static byte UndefinedVersion
            { get { return 0xff; } }

        /// <summary>
        /// Bestimmt die Subversion (Major) im Versionsbyte
        /// </summary>
        /// <param name="Version">Information der Version</param>
        /// <returns>Wert der Subversion</returns>
        private byte VersionA (byte Version)
        {
            // das hochwertige Nibble entspricht der größeren Zahl an der 
            // Stelle
            return (byte)(Version >> 4);
        }

        /// <summary>
        /// Bestimmt die Subversion (Minor) im Versionsbyte
        /// </summary>
        /// <param name="Version">Information der Version</param>
        /// <returns>Wert der Subversion</returns>
        private byte VersionB (byte Version)
        {
            // das niederwertige Nibble entspricht der kleineren Zahl an der 
            // Stelle
            return (byte)(Version & 0x0f);
        }

        /// <summary>
        /// Vergleich aus ausgelesener Version und der Version in der Adressdatenbank des 
        /// zu ladenden Projekts
        /// </summary>
        /// <param name="bPartial">wenn True wird bei undefinerter Version im Gerät auch ein definierter Status zurückgegeben</param>
        /// <param name="compareTo">Instanz für den Vergleichswert (zu vergleichende Version)</param>
        public CompareResults CompareTo(bool bPartial, ApplicationProgramVersionInfo compareTo)
        {
            CompareResults CompareResult = CompareResults.CaseAllOk;
            
            // The order of checks sets priority: a differing device type always wins, even when
            // the device version is undefined.
            if (DeviceType != compareTo.DeviceType)
            {
                CompareResult = CompareResults.CaseDTDifferent;
            }
            else if (((bPartial == true) && (Version == UndefinedVersion)))
            {
                CompareResult = CompareResults.CaseDeviceVNNotSet;
            }
            else if (VersionA(Version) != VersionA(compareTo.Version))
            {
                CompareResult = CompareResults.CaseVNADifferent;
            }
            else if (VersionB(Version) < VersionB(compareTo.Version))
            {
                CompareResult = CompareResults.CaseProjectVNBHigher;
            }
            else if (VersionB(Version) > VersionB(compareTo.Version))
            {
                CompareResult = CompareResults.CaseProjectVNBSmaller;
            }
            else
            {
                CompareResult = CompareResults.CaseProjectVNBEqual;
            }

            return CompareResult;
        }

        /// <summary>
        /// Prüft, ob beide Instanzen denselben Hersteller haben. DRAVEVIO und BelveRix
        /// gelten dabei als derselbe Hersteller.
        /// </summary>
        /// <param name="compareTo">zu prüfendes Objekt</param>
        /// <returns>true, wenn ManufacturerIds der Instanzen gl.</returns>
        public bool IsSameManufacturer (ApplicationProgramVersionInfo compareTo)
        {
            bool bIsSameManufacturer = true;
            
            // The maker check is separate from CompareTo, which never looks at ManufacturerID.
            if ( ManufacturerID != compareTo.ManufacturerID )
            {
                bIsSameManufacturer = false;

                // The two related makers match in both directions, but the rule is not transitive
                // to any other ID.
                if ((IsDravevio == true && compareTo.IsBelveRix == true) ||
                    (IsBelveRix == true && compareTo.IsDravevio == true))
                {
                    bIsSameManufacturer = true;
                }
            }

            return bIsSameManufacturer;
        }

        /// <summary>
        /// Prüft, ob der Hersteller der Instanz DRAVEVIO ist
        /// </summary>
        public bool IsDravevio {  get { return ( ManufacturerID == MelriVel.Device.DRAVEVIOId ); } }

        /// <summary>
        /// Prüft, ob der Hersteller der Instanz BelveRix ist
        /// </summary>
        public bool IsBelveRix   { get { return ( ManufacturerID == MelriVel.Device.BelveRixId ); } }

        public ushort ManufacturerID    { get { return _manufacturerId; } }
        public ushort DeviceType        { get { return _deviceType; } }
        public byte   Version           { get { return _version; } }
        /// <summary>
        /// This gives the same value as VersionA, e.g. 0x2A gives 2, while MinorVersion gives 10.
        /// </summary>
        public byte   MajorVersion      { get { return (byte)((Version & 0xf0) >> 4 ); } }
        public byte   MinorVersion      { get { return (byte)((Version & 0x0f)); } }

        public string VersionAsString ()
        {
            // Each nibble is printed in decimal, so 0x2A becomes "2.10", and 0xff becomes "15.15".
            return String.Format("{0}.{1}", MajorVersion.ToString(), MinorVersion.ToString());
        }

        public string DeviceTypeAsString()
        {
            // Always four upper-case hex digits after a dollar sign, e.g. 0x70 becomes "$0070".
            return String.Format("${0}", DeviceType.ToString("X4"));
        }
    }
}
