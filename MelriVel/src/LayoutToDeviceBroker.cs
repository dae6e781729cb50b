using System;
using InteropDalralioDom;
using DeviceExtData;
using LSGLLogic;


using LSGLLogic.LSGLLoader;

using System.IO;
using LoggingFramework;

namespace MelriVel
{
	/// <summary>
	/// Enables access to Layout XML code stored in DalralioDom.
	/// 
	/// Normally the LayoutXML code is extracted to a temp file so that it can easily be saved with SaveAs() and re-imported
	///	
	///	This class is fired when events of LTControl occur.
	/// Afterwards it writes the Layout back into the device database.
	/// </summary>
	public class LayoutToDeviceBroker
	{
		/// <summary>
		/// Receives the full temp-file path built by GetLayoutFileName, so handlers see the same
		/// file this broker reads and writes.
		/// </summary>
		public delegate void EventCallback( string completePathToLayouFile );

		public event EventCallback ExtractionCompleted;
		public event EventCallback BeforeSave;
        public static readonly string s_deviceExtDataCreatorName = "LZB11PlugIn";

		private string _privateAppendixToFileName = "";
		public LayoutToDeviceBroker( IDevice device, string privateAppendixToFileName )
		{
			_device = device;
			_privateAppendixToFileName = privateAppendixToFileName;
		}
		protected void FireExtractionCompleted()
		{
			if ( ExtractionCompleted != null ) ExtractionCompleted( GetLayoutFileName() );
		}
		protected void FireBeforeSave()
		{
			if ( BeforeSave != null ) BeforeSave( GetLayoutFileName() );
		}
		/// <summary>
		/// The file name is the temp folder, the creator name, a device id and the private
		/// appendix, so each broker instance gets its own file. When the current repository device
		/// is a BelveRix device its BelveRixId replaces DRAVEVIOId.
		/// </summary>
		public string GetLayoutFileName()
		{
			string DeviceId = Device.DRAVEVIOId.ToString ();

			if (CoreRepository.Instance.Device != null)
			{
				Device device = new Device(CoreRepository.Instance.Device);

				if (device.IsBelveRixDevice)
					DeviceId = Device.BelveRixId.ToString ();
			}

			return System.IO.Path.GetTempPath() 
				+ s_deviceExtDataCreatorName+DeviceId
				+ _privateAppendixToFileName
				+ ".xml" ;
		}
		/// <summary>
		/// The copy name holds no device id, so each call overwrites the previous copy made with
		/// the same prefix and appendix. A null or empty prefix falls back to "Copy of ".
		/// </summary>
		public string SaveCopyOfFileInTempFolder( string prefixForCopiedFileName  )
		{
			if ( prefixForCopiedFileName == null || prefixForCopiedFileName.Length == 0 ) prefixForCopiedFileName = "Copy of ";
			string result = System.IO.Path.GetTempPath() 
				+ prefixForCopiedFileName 
				+ _privateAppendixToFileName
				+ s_deviceExtDataCreatorName
				+ ".xml" ;
			// The third argument allows overwriting an existing copy; a missing layout file throws
			// here.
			File.Copy( GetLayoutFileName(), result, true );
			return result;
		}
		
		/// <summary>
		/// Writing null under the creator name clears the stored layout for this device.
		/// </summary>
		public void DiscardLayoutFromDevice()
		{
			DeviceExtData.WriteExtData( s_deviceExtDataCreatorName, null );
		}
		private IDeviceExtData DeviceExtData
		{
			get 
			{
				return (IDeviceExtData) _device;
			}
		}
		/// <summary>
		/// The contents of the Layout is overriden with the contents of the given file. 
		/// </summary>
		public void OverrideExtDataFromGivenLayout( string completePathToLayoutFileName )
		{
			WriteLayoutToDeviceExtData( completePathToLayoutFileName );
		}
		/// <summary>
		/// Does nothing when no device is set, and then BeforeSave is not raised either.
		/// </summary>
		private void WriteLayoutToDeviceExtData( string completePathToLayoutFileName )
		{
			if ( _device == null ) 
			{
                return;
			}

            // Raised before the file is opened, so handlers can still flush their changes into the
            // layout file.
            FireBeforeSave();

            FileStream file = File.OpenRead( completePathToLayoutFileName );
            try
            {
                file.Seek( 0, SeekOrigin.Begin );
                // The buffer is sized from the length at open time and filled one byte at a time
                // until ReadByte returns -1.
                byte[] layout = new byte[ file.Length ];
                int position = 0;
                int currentByte = file.ReadByte();
                while ( currentByte != -1 )
                {
                    layout[ position ] = (byte) currentByte;
                    position++;
                    currentByte = file.ReadByte();
                }
                DeviceExtData.WriteExtData( s_deviceExtDataCreatorName, layout );
            }
            finally
            {
                // Closed in finally so a failing database write does not leave the file locked.
                file.Close();
            }
		}

		private IDevice _device;

		/// <summary>
		/// Writes the contents of the LayoutXML file back into the device database
		/// </summary>
		public void WriteLayoutToDeviceExtData()
		{
			WriteLayoutToDeviceExtData( GetLayoutFileName() );
		}

		/// <summary>
		/// Recreates the temp file from the bytes stored under the given creator name and raises
		/// ExtractionCompleted afterwards. Returns early when no device is set.
		/// </summary>
		public void ExtractLayoutToTempFile( string deviceExtDataCreatorName )
		{
			if ( _device == null ) 
			{
				return;
			}

            // FileMode.Create truncates any earlier temp file, so a stale layout never survives a
            // new extraction.
            using ( FileStream file = File.Open( GetLayoutFileName(), FileMode.Create ) )
            {
                file.Seek( 0, SeekOrigin.Begin );
                object layout = DBNull.Value;
                try
                {
                    layout = DeviceExtData.ReadExtData( deviceExtDataCreatorName );
                }
                catch ( Exception ex )
                {
                    LogService.Log.LogException( ex );
                    string message = "Error reading DeviceExtData with Creator name: " + deviceExtDataCreatorName;
                    message += " You have to delete the Device manually since a DeviceExtData cannot be overriden if the original Creatorn Name is not known";
                    LogService.Log.LogError( message );
                    // The original exception is logged and then replaced by one that carries the
                    // creator name.
                    throw new Exception( message );
                }
                // DBNull means nothing is stored for this creator name; then a fresh empty layout
                // file is written instead of an empty one.
                if ( !( layout is DBNull ) )
                {
                    byte[] layoutBytes = (byte[]) layout;
                    file.Write( layoutBytes, 0, layoutBytes.Length );
                }
                else
                {
                    // The stream is closed first so that the loader can create the file at the
                    // same path.
                    file.Close();
                    XmlLayoutLoader loader = new XmlLayoutLoader( GetLayoutFileName() );
                    loader.CreateEmptyFile();
                }
            }

			FireExtractionCompleted();
		}

		/// <summary>
		/// Extracts the layout stored in DalralioDom into the temporary .xml file
		/// </summary>
		public void ExtractLayoutToTempFile()
		{
			ExtractLayoutToTempFile( s_deviceExtDataCreatorName );
		}
	}
}
