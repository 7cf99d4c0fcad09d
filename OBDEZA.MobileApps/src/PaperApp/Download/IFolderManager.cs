/*
 * Owns on-disk locations: the asset and image cache roots, and per-publication folders derived
 * from a publication URL. It creates and removes these folders and checks free space against a
 * minimum.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.PaperApp.Configs;

    public interface IFolderManager
    {
        string AssetPath { get; }

        string ImageCachePath { get; }

        string GetPublicationFolderPath(string publicationUrl);

        string GetPublicationFolderPath(string rootFolder, string publicationUrl);

        void RemoveDownloadDirectory(string publicationUrl);

        Task RemoveAssetsDirectory();

        string CreateDownloadDirectory(string publicationUrl);

        bool CheckAvailableSpace(long minimumDiskSpace);
    }
}
