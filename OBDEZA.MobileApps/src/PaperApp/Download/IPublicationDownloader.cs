/*
 * Starts a publication download from its URL, name and date, which forms are available and how it
 * was triggered. Can also pause downloads in progress.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System;
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.Data.Repository;
    using OBDEZA.MobileApps.PaperApp.Advertisement;
    using OBDEZA.MobileApps.PaperApp.Configs;
    using OBDEZA.MobileApps.PaperApp.Download.Models;

    public interface IPublicationDownloader
    {
        void PauseDownloads();

        Task DownloadPublication(string publicationUrl, string publicationName, DateTime publicationDate, bool optimizedAvailable, bool replicaAvailable, DownloadType downloadType);
    }
}
