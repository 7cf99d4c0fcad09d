/*
 * Downloads a replica publication by URL and returns its info. Reports size by replica id and
 * product id, and page count by replica id.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.Data.Repository;
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.Services.Models;

    public interface IReplicaDownloader
    {
        Task<PublicationInfo> DownloadPublication(string publicationUrl, DownloadType downloadType);

        long GetPublicationSize(string replicaId, string replicaProductId);

        int GetPublicationNumberOfPages(string replicaId);
    }
}
