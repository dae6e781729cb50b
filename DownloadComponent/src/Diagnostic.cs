/*
 * Offers a static DumpImage method that returns null for every DownloadImage passed in.
 */
namespace DownloadComponent
{
    public class Diagnostic
    {

        public static string DumpImage(DownloadImage theImage)
        {
            return null;
        }

    }
}
