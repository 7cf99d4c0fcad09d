/*
 * Handles ads in two steps. GetAds fetches ad info for a date, publication code and target type.
 * DownloadAds then downloads the stored ad entities into an asset path.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.Data.Repository;
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.PaperApp.Advertisement;
    using OBDEZA.MobileApps.Services.Models;

    public interface IAdDownloader
    {
        Task<List<AdInfo>> GetAds(DateTime date, string publicationCode, AdTargetType targetType);

        Task DownloadAds(List<AdheseData> ads, string assetPath);
    }
}
