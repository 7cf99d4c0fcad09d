/*
 * Fetches ads for a publication from the advertisement service and saves ad images to local files.
 * GetAds passes the publication code and target type to the service and, for the App target only,
 * keeps just the ads that have a page. DownloadAds walks a list of ad data and stores each
 * portrait and landscape image through the file downloader. It logs a warning for every image
 * whose download returns no path and then moves on.
 */
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Advertisement;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.PaperApp.Download
{
    public class AdDownloader : IAdDownloader
    {
        private readonly IAdvertisementService _advertisementService;
        private readonly IFileDownloader _fileDownloader;

        public AdDownloader(IAdvertisementService advertisementService, IFileDownloader fileDownloader)
        {
            _advertisementService = advertisementService;
            _fileDownloader = fileDownloader;
        }

        public async Task<List<AdInfo>> GetAds(DateTime date, string publicationCode, AdTargetType targetType)
        {
            var ads = (await _advertisementService.GetAds(publicationCode, targetType).ConfigureAwait(false));
            // For App targets, ads whose Page is null or empty are dropped. For example, three ads
            // with pages "1", "" and null yield one ad. Other targets get the service list
            // unchanged.
            if (targetType == AdTargetType.App)
            {
                return ads.Where(x => !string.IsNullOrEmpty(x.Page)).ToList();
            }

            return ads;
        }

        public async Task DownloadAds(List<AdheseData> ads, string assetPath)
        {
            // A null list does nothing. Images are downloaded one at a time, and each download is
            // awaited before the next one starts.
            if (ads != null)
            {
                foreach (var ad in ads)
                {
                    var imagePath = string.Empty;
                    var imagePathLandscape = string.Empty;
                    if (!string.IsNullOrEmpty(ad.ImageUri))
                    {
                        imagePath = await _fileDownloader.DownloadAndStoreFile(ad.ImageUri, ad.ImageFilePath, true);
                        // An empty returned path counts as a failed download. It is logged with
                        // the tracker link and image URI, and the loop carries on.
                        if (string.IsNullOrEmpty(imagePath))
                        {
                            Logger.WarningWithErrorCode(Logging.ErrorCode.Download_Replica_AdheseImageDownloadFailed, ad.TrackerHref, ad.ImageUri);
                        }
                    }
                    // The landscape image is handled on its own, so a failed portrait image does
                    // not skip it.
                    if (!string.IsNullOrEmpty(ad.ImageUriLandscape))
                    {
                        imagePathLandscape = await _fileDownloader.DownloadAndStoreFile(ad.ImageUriLandscape, ad.ImageFilePathLandscape, true);
                        if (string.IsNullOrEmpty(imagePathLandscape))
                        {
                            Logger.WarningWithErrorCode(Logging.ErrorCode.Download_Replica_AdheseImageDownloadFailed, ad.TrackerHref, ad.ImageUriLandscape);
                        }
                    }
                }
            }
        }
    }
}
