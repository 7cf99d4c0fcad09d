/*
 * Downloads a URL either to a folder and file name or to a full path, optionally continuing a
 * partial download. SaveLayoutToFile writes a text body to an asset path.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System.Threading.Tasks;

    public interface IFileDownloader
    {
        Task<string> DownloadAndStoreFile(string downloadUrl, string downloadPath, string fileName);

        Task<string> DownloadAndStoreFile(string downloadUrl, string filePath, bool allowDownloadContinue);

        Task<string> DownloadAndStoreFile(string downloadUrl, string downloadPath, string fileName, bool allowDownloadContinue);

        bool SaveLayoutToFile(string body, string assetPath);
    }
}
