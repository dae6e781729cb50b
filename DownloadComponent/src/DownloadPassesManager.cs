/*
 * Hands out the passes of one download in a fixed order, one per GetNextPass call, and can detour
 * into error handling when the caller asks. GetNextPass advances the private state and returns the
 * new pass. SetNextIsErrorHandling makes the following call return PostErrorHandling, after which
 * only End follows. Asking for another pass after End throws.
 */
namespace DownloadComponent
{
    public class DownloadPassesManager
    {
        /// <summary>
        /// The numeric values are not the run order. SetNextPass sets that order: ReadVersionInfo,
        /// PreDownloadChecks, SetManufacturerToCurrent, CreateImage, ImageDownload,
        /// SetManufacturerToDevice, End.
        /// </summary>
        public enum DownloadPasses
        {
            ReadVersionInfo = 0, 
            SetManufacturerToCurrent,
            ImageDownload,
            CreateImage,
            End,
            PreDownloadChecks,
            SetManufacturerToDevice,
            PostErrorHandling
        };
        
        private bool _nextIsErrorHandling;
        private DownloadPasses _currentPass;
        /// <summary>
        /// True until the first GetNextPass, so that call returns ReadVersionInfo whatever
        /// _currentPass holds.
        /// </summary>
        private bool _beforeFirstPass = true;

        public DownloadPassesManager()
        {

        }

        /// <summary>
        /// The first call gives ReadVersionInfo; each later call moves on from the pass returned
        /// last.
        /// </summary>
        public DownloadPasses GetNextPass()
        {
            SetNextPass();
            return CurrentPass;
        }

        /// <summary>
        /// Affects only the next GetNextPass, even one made after End. A request made before the
        /// first pass is discarded by SetOnFirstPass.
        /// </summary>
        public void SetNextIsErrorHandling()
        {
            this._nextIsErrorHandling = true;
        }
        
        private void SetOnFirstPass()
        {
            _nextIsErrorHandling = false;
            _currentPass = DownloadPasses.ReadVersionInfo;
        }
        
        private void SetNextPass()
        {
            if (_beforeFirstPass)
            {
                SetOnFirstPass();
                _beforeFirstPass = false;
            }
            else if (NextIsErrorHandling)
            {
                // The error flag takes priority over the normal order and is cleared here, so the
                // call after this one goes from PostErrorHandling to End.
                _currentPass = DownloadPasses.PostErrorHandling;
                _nextIsErrorHandling = false;               
            }
            else
            {
                switch (CurrentPass)
                {
                    case DownloadPasses.PostErrorHandling:
                        _currentPass = DownloadPasses.End;
                        break;

                    case DownloadPasses.ReadVersionInfo:
                        _currentPass = DownloadPasses.PreDownloadChecks;
                        break;

                    case DownloadPasses.PreDownloadChecks:
                        _currentPass = DownloadPasses.SetManufacturerToCurrent;
                        break;

                    case DownloadPasses.SetManufacturerToCurrent:
                        _currentPass = DownloadPasses.CreateImage;
                        break;

                    case DownloadPasses.CreateImage:
                        _currentPass = DownloadPasses.ImageDownload;
                        break;

                    case DownloadPasses.ImageDownload:
                        _currentPass = DownloadPasses.SetManufacturerToDevice;
                        break;

                    case DownloadPasses.SetManufacturerToDevice:
                        _currentPass = DownloadPasses.End;
                        break;

                    // End is terminal: another call throws unless SetNextIsErrorHandling was
                    // called first.
                    case DownloadPasses.End:
                        throw new System.InvalidOperationException("No more available download passes");

                    default:
                        throw new System.ArgumentException("unknown download pass detected");
                }
            }
        }

        private bool NextIsErrorHandling
        {
            get { return _nextIsErrorHandling; }
        }
        
        /// <summary>
        /// Counts every member of DownloadPasses (8), including End and PostErrorHandling, not the
        /// passes one run goes through.
        /// </summary>
        public static short TotalPasses
        {
            get { return System.Convert.ToInt16(System.Enum.GetValues(typeof(DownloadPasses)).GetLength(0)); }
        }

        private DownloadPasses CurrentPass
        {
            get { return _currentPass; }
        }
    }
}
