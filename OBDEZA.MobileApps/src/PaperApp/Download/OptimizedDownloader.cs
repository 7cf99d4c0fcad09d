/*
 * Downloads one publication for offline reading. Publication info is fetched from the API and
 * merged into the stored record, which is saved as incomplete. The layout is written as index.html
 * together with its assets and images. Then every page not yet marked complete has its images and
 * assets fetched and is saved one at a time, and the publication is marked downloaded once no
 * incomplete page remains. An optional timer pushes estimated progress while the info and layout
 * download, and it is stopped before real page progress starts.
 */
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Cdn;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Exceptions;
using OBDEZA.MobileApps.Utilities.Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.PaperApp.Download
{
    public class OptimizedDownloader : BaseDownloader, IOptimizedDownloader
    {
        private readonly IPaperAppConfiguration _paperAppConfiguration;
        private readonly IAppConfig _appConfig;
        private readonly IRestService<PublicationInfo> _publicationInfoRestService;
        private readonly IFileDownloader _fileDownloader;
        private readonly IPublicationDownloadInfoRepository _publicationDownloadInfoRepository;
        private readonly ICdnUrlBuilder _cdnUrlBuilder;
        private readonly IDeviceInformation _deviceInformation;
        private readonly IDownloadQueueManager _downloadQueueManager;
        private readonly Utilities.Interfaces.IFileSystem _fileSystem;
        private readonly Components.Authentication.IAuthenticationController _authenticationController;
        private readonly Authorization.IAuthorizationController _authorizationController;
        private readonly IDownloadTracker _downloadTracker;

        public OptimizedDownloader(
            IPaperAppConfiguration paperAppConfiguration,
            IAppConfig appConfig,
            Utilities.Interfaces.IFileSystem fileSystem,
            IFileDownloader fileDownloader,
            IRestService<PublicationInfo> publicationInfoRestService,
            ICdnUrlBuilder cdnUrlBuilder,
            IDeviceInformation deviceInformation,
            IPublicationDownloadInfoRepository publicationDownloadInfoRepository,
            IDownloadQueueManager downloadQueueManager,
            IFolderManager folderManager,
            Components.Authentication.IAuthenticationController authenticationController,
            Authorization.IAuthorizationController authorizationController,
            IDownloadTracker downloadTracker)
            : base(folderManager)
        {
            _paperAppConfiguration = paperAppConfiguration;
            _appConfig = appConfig;
            _fileDownloader = fileDownloader;
            _publicationInfoRestService = publicationInfoRestService;
            _cdnUrlBuilder = cdnUrlBuilder;
            _deviceInformation = deviceInformation;
            _publicationDownloadInfoRepository = publicationDownloadInfoRepository;
            _downloadQueueManager = downloadQueueManager;
            _fileSystem = fileSystem;
            _authenticationController = authenticationController;
            _authorizationController = authorizationController;
            _downloadTracker = downloadTracker;
        }

        /// <summary>
        /// Steps run in a fixed order: fetch info, persist the record, save the layout and its
        /// files, then the pages. A missing or blank Layout throws D31 before any page is
        /// attempted. The returned info is the API response, not the stored record.
        /// </summary>
        public async Task<PublicationInfo> DownloadPublication(string publicationUrl, DateTime publicationDate, DownloadType downloadType, bool startAnimationEnabled)
        {
            Logger.Trace("OptimizedDownloader.DownloadPublication.Start");

            var timer = new Helpers.Timer();
            var currentProgressPercentage = StartPageCount;

            if (startAnimationEnabled)
            {
                // Each tick publishes one more point out of 100 while the URL is still queued,
                // stopping at StartPageCount + 10. For example, with StartPageCount 5 the ticks
                // publish 6 through 15 and the eleventh tick stops the timer.
                timer.Tick += (s, e) =>
                {
                    if (StartPageCount + 10 > currentProgressPercentage && _downloadQueueManager.IsInQueue(publicationUrl))
                    {
                        PublishProgress(100, ++currentProgressPercentage, publicationUrl, false);
                    }
                    else
                    {
                        timer.Stop();
                    }
                };
                timer.Start(1000);
            }
            try
            {
                var publicationInfo = await DownloadPublicationInfo(publicationUrl, publicationDate);
                // Reusing the stored record keeps page completion flags from an earlier attempt,
                // so a retry only fetches the pages still missing; a new record is used when none
                // exists.
                var publicationInfoData = (await _publicationDownloadInfoRepository.GetPublicationInfoDataWithChildren(publicationUrl)) ?? new PublicationInfoData();
                Mappers.PublicationInfoMapper.AppendData(publicationInfoData, publicationInfo);
                // The record is marked incomplete before any file is written, so an interrupted
                // download is not taken as finished.
                publicationInfoData.OptimizedDownloadStatus = DownloadStatus.Incomplete;
                await _publicationDownloadInfoRepository.InsertOrReplacePublicationInfo(publicationInfoData);
                var assetPath = GetPublicationFolderPath(publicationUrl);
                // The tracking call is not awaited, and its outcome does not affect the download.
                _downloadTracker.TrackStartDownload(publicationUrl, downloadType, false, publicationInfo.DataLayer).Forget();
                // IsNullOrWhiteSpace alone already covers the empty check.
                if (!string.IsNullOrEmpty(publicationInfo.Layout) && !string.IsNullOrWhiteSpace(publicationInfo.Layout))
                {
                    await DownloadWebReader(publicationInfo, assetPath);
                }
                else
                {
                    throw Logger.ErrorWithErrorCode("D31",
                        publicationInfo.PublicationCode, publicationInfo.PublicationDate, publicationInfo.Name)
                        .ToLogException();
                }
                // The timer is stopped before the page download so estimated ticks do not mix with
                // real page progress. currentProgressPercentage is passed by value and holds the
                // last estimated value, which becomes the threshold for page progress.
                timer.Stop();
                await DownloadPages(publicationInfoData, publicationInfo, assetPath, downloadType == DownloadType.UserInitiated, currentProgressPercentage);
                _downloadTracker.TrackEndDownload(publicationUrl, default, default, default, publicationInfo.DataLayer).Forget();
                Logger.Trace("OptimizedDownloader.DownloadPublication.End");
                return publicationInfo;
            }
            finally
            {
                // Stopping the timer again here also covers the exception paths; calling Stop
                // twice on success is expected.
                timer.Stop();
            }
        }

        /// <summary>
        /// The request URL is the cleaned publication URL plus "/data", an optional token and
        /// includedLayoutPageCount=3. NoConnectionException and ApiNotFoundException reach the
        /// caller unchanged. Forbidden becomes A01, any other failure becomes D30, and a null
        /// response also throws D30.
        /// </summary>
        private async Task<PublicationInfo> DownloadPublicationInfo(string publicationUrl, DateTime publicationDate)
        {
            Logger.Trace("Start download info optimized : " + publicationUrl);
            var enrichedUrl = await EnrichDataUrl(_appConfig.BuildCleanUrl(publicationUrl), publicationDate).ConfigureAwait(false);
            enrichedUrl = new QueryStringBuilder(enrichedUrl).Append("includedLayoutPageCount", "3").Result;
            PublicationInfo publicationInfo;
            try
            {
                publicationInfo = await _publicationInfoRestService.Get(enrichedUrl, true).ConfigureAwait(false);
            }
            catch (NoConnectionException)
            {
                throw;
            }
            catch (ApiForbiddenException ex)
            {
                throw Logger.ErrorWithErrorCode("A01", ex, enrichedUrl).ToLogException();
            }
            catch (Exception ex)
            {
                // The exact type comparison means that subclasses of ApiNotFoundException are
                // wrapped as D30 rather than rethrown.
                if (ex.GetType() == typeof(ApiNotFoundException))
                {
                    throw;
                }

                throw Logger.ErrorWithErrorCode("D30", ex, publicationUrl).ToLogException();
            }
            if (publicationInfo == null)
            {
                throw Logger.ErrorWithErrorCode("D30",
                    "Optimized publication info is null when returning from API", publicationUrl)
                    .ToLogException();
            }

            Logger.Trace("End download info optimized " + publicationUrl);
            return publicationInfo;
        }

        /// <summary>
        /// Returns 0 when the publication folder does not exist, instead of querying the folder
        /// length.
        /// </summary>
        public long GetPublicationSize(string publicationUrl)
        {
            var publicationFolderPath = GetPublicationFolderPath(publicationUrl);
            if (!_fileSystem.DirectoryExists(publicationFolderPath))
            {
                return 0;
            }
            return _fileSystem.GetFolderLength(publicationFolderPath);
        }

        /// <summary>
        /// If SaveLayoutToFile returns false, D36 is thrown. Assets without a file name are
        /// skipped. This asset loop has no per-file catch, so any asset failure aborts the whole
        /// publication download, unlike page assets.
        /// </summary>
        private async Task DownloadWebReader(PublicationInfo info, string assetPath)
        {
            Logger.Trace("Start download webreader optimized " + info.Url);
            var indexFileToAssetFolder = Path.Combine(assetPath, "index.html");

            if (!_fileDownloader.SaveLayoutToFile(info.Layout, indexFileToAssetFolder))
            {
                throw Logger.ErrorWithErrorCode("D36", (Exception)null, info.Url).ToLogException();
            }
            if (info.Assets != null && info.Assets.Any())
            {
                foreach (var asset in info.Assets.Where(a => !string.IsNullOrEmpty(a.FileName)))
                {
                    await _fileDownloader.DownloadAndStoreFile(asset.DownloadUrl, assetPath, asset.FileName, true).ConfigureAwait(false);
                }
            }

            if (info.Images != null)
            {
                await DownloadImages(assetPath, info.Images, info.Url);
            }
            Logger.Trace("End download webreader optimized " + info.Url);
        }

        /// <summary>
        /// The page list comes from the stored record, while page content comes from the freshly
        /// fetched info. A null or empty stored page list throws D37.
        /// </summary>
        private async Task DownloadPages(PublicationInfoData publicationInfoData, PublicationInfo publicationInfo, string assetPath, bool userInitiated, int currentProgressPercentage)
        {
            if (publicationInfoData.Pages != null && publicationInfoData.Pages.Any())
            {
                Logger.Trace("Start download pages optimized " + publicationInfoData.PublicationKey);
                await DownloadIncompletePages(publicationInfoData, assetPath, userInitiated, publicationInfo.Pages, currentProgressPercentage);
                Logger.Trace("End download pages optimized " + publicationInfoData.PublicationKey);
            }
            else
            {
                throw Logger.ErrorWithErrorCode("D37", publicationInfoData.PublicationKey).ToLogException();
            }
        }

        private async Task DownloadIncompletePages(PublicationInfoData publicationInfoData, string assetPath, bool userInitiated, List<PublicationContent> publicationContent, int currentProgressPercentage)
        {
            // When every page is already complete, the publication is marked downloaded at once
            // and the loop below has nothing to do.
            var incompletePages = publicationInfoData.Pages.Where(p => !p.DownloadComplete).ToList();
            if (!incompletePages.Any())
            {
                await _publicationDownloadInfoRepository.MarkPublicationDownloaded(publicationInfoData.PublicationKey, true);
            }

            foreach (var page in incompletePages)
            {
                // Pages are matched to content by PageNumber, and the first match wins.
                var content = publicationContent.FirstOrDefault(x => x.PageNumber == page.PageNumber);

                if (content != null)
                {
                    Logger.Trace("Download incomplete optimized page start: " + content.PageNumber);
                    await DownloadPageFiles(assetPath, content).ConfigureAwait(false);
                    Mappers.PublicationContentMapper.AppendData(page, content);
                    // The complete flag is set and saved only after the page files are downloaded,
                    // so a page interrupted mid-way is retried on the next attempt.
                    page.DownloadComplete = true;
                    await _publicationDownloadInfoRepository.SavePublicationPage(page);
                    // Completion is recounted over all pages after each save. For example, with 8
                    // pages and 8 complete, the publication is marked downloaded.
                    var pageFinishedCount = publicationInfoData.Pages.Count(p => p.DownloadComplete);
                    if (publicationInfoData.Pages.Count <= pageFinishedCount)
                    {
                        await _publicationDownloadInfoRepository.MarkPublicationDownloaded(publicationInfoData.PublicationKey, true);
                    }
                    // The double cast avoids integer division. Progress is published only once the
                    // real percentage exceeds the estimated one. For example, with 20 pages and a
                    // threshold of 15, the third page gives 15 and publishes nothing, while the
                    // fourth gives 20 and publishes.
                    if (((double)pageFinishedCount / publicationInfoData.Pages.Count * 100) > currentProgressPercentage)
                    {
                        PublishProgress(publicationInfoData.Pages.Count, pageFinishedCount, page.PublicationKey, userInitiated, true, page);
                    }
                    Logger.Trace("Download incomplete optimized page done: " + content.PageNumber);
                }
                else
                {
                    // A page without matching content stays incomplete, so the publication is not
                    // marked downloaded on this run.
                    Logger.Warning("No content found for page",
                        new System.Collections.Generic.Dictionary<string, object>
                        {
                            ["publicationUrl"] = publicationInfoData.PublicationKey,
                            ["pageNumer"] = page.PageNumber.ToString()
                        });
                }
            }
            Logger.Trace("End download for incomplete pages optimized :" + publicationInfoData.PublicationKey);
        }

        /// <summary>
        /// Images are downloaded before assets, and both go into the same publication folder.
        /// </summary>
        private async Task DownloadPageFiles(string assetFolder, PublicationContent publicationContent)
        {
            if (publicationContent.Images != null)
            {
                await DownloadImages(assetFolder, publicationContent.Images, publicationContent.PublicationUrl);
            }

            await DownloadAssets(assetFolder, publicationContent);
        }

        /// <summary>
        /// Each asset is tried on its own. Loss of connection stops the download, while any other
        /// failure is logged as a D34 warning and the next asset is tried.
        /// </summary>
        private async Task DownloadAssets(string assetFolder, PublicationContent publicationContent)
        {
            if (publicationContent.Assets != null && publicationContent.Assets.Any())
            {
                foreach (var asset in publicationContent.Assets)
                {
                    try
                    {
                        await _fileDownloader.DownloadAndStoreFile(asset.DownloadUrl, assetFolder, asset.FileName, true);
                    }
                    catch (NoConnectionException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        Logger.WarningWithErrorCode("D34", ex, publicationContent.PublicationUrl);
                    }
                }
            }
        }

        /// <summary>
        /// Images without a file name are skipped. Loss of connection is rethrown, and other
        /// failures are logged as D35 and skipped. The converted CDN URL is written back to the
        /// image's DownloadUrl on the list item itself.
        /// </summary>
        private async Task DownloadImages(string assetFolder, List<PublicationImage> images, string publicationUrl)
        {
            if (images != null && images.Any())
            {
                foreach (var image in images.Where(i => !string.IsNullOrEmpty(i.FileName)))
                {
                    try
                    {
                        // The width limit is derived from the screen height ignoring rotation. The
                        // height limit and quality come from configuration, and FitMode.Max is
                        // passed with both limits.
                        var cdnWidth = new Helpers.ImageDownloadSize(_deviceInformation.ScreenHeightPixelsIgnoreRotation).GetMaxImageSize();
                        var cdnHeight = _paperAppConfiguration.CdnMaxHeightOptimizedImages;
                        image.DownloadUrl = _cdnUrlBuilder.ApplyCdnConversion(image.DownloadUrl, cdnWidth, cdnHeight, FitMode.Max, _paperAppConfiguration.CdnImageQuality, true);
                        await _fileDownloader.DownloadAndStoreFile(image.DownloadUrl, assetFolder, image.FileName, true);
                    }
                    catch (NoConnectionException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        Logger.WarningWithErrorCode("D35", ex, publicationUrl);
                    }
                }
            }
        }

        /// <summary>
        /// notLoggedIn is reused: after the second check it is true only when there is no user
        /// account and HasPurchasedForGivenDate returns true for the date. Only then is the
        /// purchase token appended. A logged-in user, or an anonymous user without a purchase for
        /// that date, gets the plain "/data" URL.
        /// </summary>
        private async Task<string> EnrichDataUrl(string publicationInfoUrl, DateTime publicationDate)
        {
            publicationInfoUrl += "/data";
            var notLoggedIn = await _authenticationController.GetUserAccount() == null;
            if (notLoggedIn)
            {
                notLoggedIn = await _authorizationController.HasPurchasedForGivenDate(publicationDate);
            }
            if (notLoggedIn)
            {
                publicationInfoUrl = new QueryStringBuilder(publicationInfoUrl).Append("token", _paperAppConfiguration.InAppPurchaseSecurityToken).Result;
            }
            return publicationInfoUrl;
        }
    }
}
