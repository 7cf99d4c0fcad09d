/*
 * Downloads a publication in the background from an info URL. Instead of returning results, it
 * hands them to caller-assigned delegates: publication info with its ads, page data with its
 * content, asset strings and an unzip action. GetPageSuiteInfoData fetches only the info record
 * for a URL.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.PaperApp.Advertisement;
    using OBDEZA.MobileApps.Services.Models;

    public interface IBackgroundPublicationDownloader
    {
        Task DownloadPublicationAsync(string publicationInfoUrl, DateTime publicationDate, string assetFolder, bool userInitiated, string trackingCorrelationId);

        Task<PublicationInfo> GetPageSuiteInfoData(string publicationInfoUrl);

        Action<PublicationInfo, bool, List<AdInfo>> PublicationHandler { get; set; }

        Action<PublicationPageData, PublicationContent, bool, string> PublicationContentHandler { get; set; }

        Action<string, string, string> AssetHandler { get; set; }

        Action<string, string> Unzip { get; set; }
    }
}
