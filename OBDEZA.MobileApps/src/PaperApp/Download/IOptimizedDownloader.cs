/*
 * Downloads the optimized form of a publication by URL and date, with a flag for the start
 * animation, returns its info, and reports the downloaded size for a URL.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System;
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.Data.Repository;
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.Services.Models;
    using NodaTime;

    public interface IOptimizedDownloader
    {
        Task<PublicationInfo> DownloadPublication(
            string publicationUrl,
            DateTime publicationDate,
            DownloadType downloadType,
            bool startAnimationEnabled);

        long GetPublicationSize(string publicationUrl);
    }
}
