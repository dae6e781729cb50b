using System;
using System.Runtime.InteropServices;
using InteropDalralioDom;
using InteropDalralioFwk;
using DeviceExtData;
using InteropDevParam;
using MelriVel;
using System.Globalization;
using System.Threading;
using LoggingFramework;
using LSGLEditor;
using System.Windows.Forms;


namespace GalsaRel
{
/// <summary>
/// Description of logic time env device parameter plugin
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[Guid("E0DA3F04-A825-48f3-A83D-E506375AC2E0")]
public class Adapter : DeviceParameterDialog,IDataPluginDeviceEvent
	{
		//PROPERTIES

		IDevice _device=null ;//The device passed to SetObjects

		//**********************************************************************
		//constructor
		public Adapter():base()
		{
			//any exceptions out of this function (constructor) will cause ETDOM to fail with weird messages
			SetCurrentThreadCulture();
		}

		//**********************************************************************
		protected void SetCurrentThreadCulture()
		{
			ILocalise localise=new LocaliseClass();
			// 1033 is kept only if GetDefaultLCID leaves the out value unchanged.
			UInt32 lcid=1033;
			localise.GetDefaultLCID(out lcid);
			
			CultureInfo ci=new CultureInfo((Int32)lcid);
			Thread.CurrentThread.CurrentUICulture=ci;
			Thread.CurrentThread.CurrentCulture=ci;
			// All three cultures are set so formatting, resource lookup and Windows Forms controls
			// agree on one language.
			System.Windows.Forms.Application.CurrentCulture=ci;
		}
		
		//**********************************************************************
		//Sets the Device this dialog editor is working upon
		public void SetObjects(UInt32 cObjects,ref Object ppUnk)
		{
			try
			{
				// Only a single object is supported; zero or several objects are rejected.
				if (cObjects!=1)
				{
					throw new System.ArgumentException("cObjects must be exactly 1","cObjects");
				}
				
				if (!(ppUnk is IDevice))
				{
					throw new System.ArgumentException("the ppUnk object must implement IDevice ","ppUnk");
				}
				
				_device=(IDevice)ppUnk ;
			}
			catch(Exception e)
			{
				// Logged before rethrowing so the cause is recorded even if the host reports it
				// poorly.
				LogService.Log.LogException(e);
				throw;
			}
		}

        

        /// <summary>
        /// Start dialog with all the properties
        /// </summary>
        /// <param name="hWndOwner">Parent owner of UI</param>
        public void ShowModal(ref _RemotableHandle hWndOwner)
        {
            try
            {
                //Check if the function has been called before SetObjects
                if (_device == null)
                {
                    // ShowModal needs the device from an earlier successful SetObjects call.
                    throw new System.InvalidOperationException("SetObjects() has not been called");
                }

                //this is very important to set UI culture and current culture this is makes the dialog appears in the appropriate language
                SetCurrentThreadCulture();
                IVallaVel target = new DeviceParameterEditor();
                target.Start(_device);
            }
            catch (Exception e)
            {
                LogService.Log.LogException(e);
                throw;
            }
            finally
            {
                // Collecting twice around WaitForPendingFinalizers lets objects freed by
                // finalizers, such as COM wrappers from the editor session, be reclaimed before
                // control returns to the host.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }
        /// <summary>
        /// Deleting a device needs no handling here.
        /// </summary>
        public void OnDeleteDevice(DeviceExtData.IDomBaseObject Device)
        {
        }
        /// <summary>
        /// Is called whenevr a device is copied
        /// </summary>
        /// <param name="Device">The new device</param>
        /// <param name="CreatedFrom">The original device</param>
        public void OnAddDevice(DeviceExtData.IDomBaseObject Device, DeviceExtData.IDomBaseObject CreatedFrom)
        {
            // Any exception is logged and rethrown, so a failed layout copy surfaces to the host
            // instead of leaving the new device silently without a layout.
            try
            {
                // Objects that are not both IDevice are ignored without error; only
                // device-to-device copies carry a layout.
                if(Device is IDevice  && CreatedFrom is IDevice)
                {
                    IDevice target=(IDevice)Device;
                    IDevice master = (IDevice)CreatedFrom;
                    LayoutToDeviceBroker masterBroker = new LayoutToDeviceBroker(master,"Old");
                    // The original's layout must be written to the temp file before the new
                    // device's broker reads it by name on the next lines.
                    masterBroker.ExtractLayoutToTempFile();
                    LayoutToDeviceBroker broker=new LayoutToDeviceBroker(target,"New");
                    broker.OverrideExtDataFromGivenLayout(masterBroker.GetLayoutFileName());
                }
            }
            catch (Exception e)
            {
                LogService.Log.LogException(e);
                throw;
            }
        }
        //**********************************************************************
    }//end of class
}// end of namespace
