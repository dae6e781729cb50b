/*
 * Declares one method that returns an object's contents as a string.
 */
namespace DownloadComponent.Parameter
{
    public interface IDumpable
    {
        string DumpIntoString();
    }
}
