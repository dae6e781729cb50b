/*
 * Builds file paths under the common program files folder for the device held by the core
 * repository. The baggage folder path contains the device's manufacturer id, or a fixed segment
 * when no device is set. The help file lookup scans that folder for file names matching a regex
 * read from this class's resources, picking one of two patterns by device type. It returns the
 * full path of the match with the highest numeric "verback" group.
 */
using System;
using System.Text;
using System.Resources;
using System.Text.RegularExpressions;
using System.IO;

namespace MelriVel
{
    /// <summary>
    /// This is a utility class to provide the paths to some files.
    /// </summary>
    public class Path
    {

        #region private stuff
        private Path() { }

        /// <summary>
        /// Holds the help file regex patterns, looked up by name.
        /// </summary>
        private static ResourceManager _resource = new ResourceManager(typeof(Path));
        #endregion

        /// <summary>
        /// Get the path of the baggage folder.
        /// </summary>
        public static string PathOfBaggageFolder
        {
            get
            {
                string pathOfBaggage = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
                // With no device set, a fixed segment takes the place of the manufacturer id.
                if (CoreRepository.Instance.Device == null)
                {
                    pathOfBaggage = pathOfBaggage +"\\EIBA sc\\Baggage\\2\\DRAVEVIO_LT02\\";
                }
                else
                {
                    Device device = new Device(CoreRepository.Instance.Device);
                    pathOfBaggage = pathOfBaggage + "\\EIBA sc\\Baggage\\" + device.ManufacturerId + "\\DRAVEVIO_LT02\\";
                    device.Dispose();
                }
                // The returned path always ends with a backslash.
                return pathOfBaggage;
            }
        }

        public static string CompletePathToHelpFile
        {
            get
            {
                return QueryCurrentHelpFilename();
            }
        }

        private static string QueryCurrentHelpFilename()
        {
            Device device = new Device(CoreRepository.Instance.Device);
            Regex r = new Regex(_resource.GetString("RegexOfHelpFileDravevio"), RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
            // Devices reporting IsBelveRixDevice use a separate help file pattern.
            if (device.IsBelveRixDevice)
            {
                r = new Regex(_resource.GetString("RegexOfHelpFileBje"), RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
            }
            // Because maxver starts at 0, a file whose version is 0 is never chosen, and "" is
            // returned when nothing qualifies. For example, versions 3 and 12 select the file with
            // 12, and on a tie the first file listed wins.
            ulong maxver = 0;
            string validFile = "";
            foreach (string filename in Directory.GetFiles(PathOfBaggageFolder))
            {
                string file = System.IO.Path.GetFileName(filename);
                if (r.IsMatch(file))
                {
                    Match m = r.Match(file);
                    // Convert throws if the group is empty, is not numeric, or is too large for
                    // ulong.
                    ulong ver = Convert.ToUInt64(m.Groups["verback"].Value);
                    if (ver > maxver)
                    {
                        maxver = ver;
                        validFile = filename;
                    }
                }
            }
            return validFile;
        }
    }
}
