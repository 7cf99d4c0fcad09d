/*
 * Keeps downloaded publications in order: it discards interrupted downloads, starts the next
 * queued download, removes publications that are too old or over the per-category limit, and
 * deletes publications when the user asks. The constructor subscribes to connectivity changes, so
 * ReachabilityChanged can pause or resume downloading without any caller.
 * PerformPublicationMaintenance runs its steps one after another, in a fixed order, inside a
 * single try block. Most single-publication removals go through
 * MarkPublicationInfoDeletedAndDeletePages. It deletes files through RemovePublicationAssets, then
 * updates the repository, then publishes PublicationRemovedEvent. The bulk deletions instead clear
 * the queue, PageSuite and asset folder all at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Authorization;
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Interfaces;
using OBDEZA.MobileApps.PaperApp.Download.Models;
using OBDEZA.MobileApps.PaperApp.Events;
using OBDEZA.MobileApps.PaperApp.Helpers;
using OBDEZA.MobileApps.PaperApp.Helpers.ImageCache;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.Components.Versioning;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using Newtonsoft.Json;
using PubSub;

namespace OBDEZA.MobileApps.PaperApp.Download
{
    public class PublicationMaintenanceService : IPublicationMaintenanceService
    {
        private readonly IDownloadSettings _downloadSettings;
        private readonly IAuthorizationController _authorizationController;
        private readonly IPublicationDownloadInfoRepository _publicationDownloadInfoRepository;

        private readonly IPageSuiteManager _pageSuiteManager;
        private readonly IFolderManager _folderManager;

        /// <summary>
        /// Lazy&lt;T&gt; builds the downloader only when .Value is first read, here on pause or on
        /// a download, not when this service is constructed.
        /// </summary>
        private readonly Lazy<IPublicationDownloader> _publicationDownloader;

        private readonly IConnectivity _connectivity;
        private readonly IDialogService _dialogService;

        private readonly IDownloadQueueManager _queueManager;
        private readonly IImageCache _imageCache;

        private readonly IPaperAppConfiguration _paperAppConfiguration;

        private readonly IVersionInfoService _versionInfoService;

        private readonly ICoverImageHelper _coverImageHelper;

        /// <summary>
        /// Both container controllers are also resolved lazily and are first touched by cache
        /// refreshes, vitrine reads or the vitrine category codes.
        /// </summary>
        private readonly Lazy<PublicationOverviewContainerController> _publicationOverviewContainerController;
        private readonly Lazy<PublicationArchiveContainerController> _publicationArchiveContainerController;
        private readonly IEventTracker _eventTracker;
        private readonly IPaperAppDataLayerFactory _dataLayerFactory;

        /// <summary>
        /// The HUD is only needed by MarkAllPublicationsDeletedWithQuestion, so it is created on
        /// that first use.
        /// </summary>
        private readonly Lazy<IHud> _hud;
        private readonly ILastUpdateDateSetting _lastUpdateDateSetting;

        public PublicationMaintenanceService(
            IDownloadSettings downloadSettings,
            IAuthorizationController authorizationController,
            IPublicationDownloadInfoRepository publicationDownloadInfoRepository,
            IPageSuiteManager pageSuiteManager,
            IFolderManager folderManager,
            Lazy<IPublicationDownloader> publicationDownloader,
            IConnectivity connectivity,
            IDialogService dialogService,
            IDownloadQueueManager queueManager,
            IImageCache imageCache,
            IPaperAppConfiguration paperAppConfiguration,
            IVersionInfoService versionInfoService,
            ICoverImageHelper coverImageHelper,
            Lazy<PublicationOverviewContainerController> publicationOverviewContainerController,
            Lazy<PublicationArchiveContainerController> publicationArchiveContainerController,
            IEventTracker eventTracker,
            IPaperAppDataLayerFactory dataLayerFactory,
            Lazy<IHud> hud,
            ILastUpdateDateSetting lastUpdateDateSetting)
        {
            _downloadSettings = downloadSettings;
            _authorizationController = authorizationController;
            _publicationDownloadInfoRepository = publicationDownloadInfoRepository;
            _pageSuiteManager = pageSuiteManager;
            _folderManager = folderManager;
            _publicationDownloader = publicationDownloader;
            _connectivity = connectivity;
            _dialogService = dialogService;
            _queueManager = queueManager;
            _imageCache = imageCache;
            _paperAppConfiguration = paperAppConfiguration;
            _versionInfoService = versionInfoService;
            _coverImageHelper = coverImageHelper;
            _publicationOverviewContainerController = publicationOverviewContainerController;
            _publicationArchiveContainerController = publicationArchiveContainerController;
            _eventTracker = eventTracker;
            _dataLayerFactory = dataLayerFactory;
            _hud = hud;
            _lastUpdateDateSetting = lastUpdateDateSetting;

            // From construction on, every reachability change runs ReachabilityChanged, even if
            // PerformPublicationMaintenance is never called.
            _connectivity.ReachabilityChanged += ReachabilityChanged;

        }

        /// <summary>
        /// async void because it is an event handler: the caller cannot observe exceptions, so they
        /// are logged here. Downloads resume only when the remote is reachable and the app version still
        /// allows downloading; otherwise the downloader is paused.
        /// </summary>
        private async void ReachabilityChanged(object sender, ReachabilityChangedEventArgs args)
        {
            try
            {
                // The version check happens only when the remote is reachable. Unreachable goes
                // straight to pausing, and reachable but DownloadingNotAllowed also pauses.
                var canDownload = args.RemoteIsReachable;
                if (canDownload)
                {
                    canDownload = await CheckForAppUpdate();
                }

                if (canDownload)
                {
                    await DownloadIncompletePublications();
                }
                else
                {
                    _publicationDownloader.Value.PauseDownloads();
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorWithErrorCode("D90", ex);
            }
        }

        /// <summary>
        /// Any exception thrown by a step skips all later steps and is logged under D90.
        /// FetchMostRecentPublication and MarkPublicationInfoDeletedAndDeletePages catch their own
        /// errors, so they do not end the run.
        /// </summary>
        public async Task PerformPublicationMaintenance(bool fromPush)
        {
            try
            {
                if (fromPush)
                {
                    // fromPush is true here, so it is passed as updateArchive and the archive
                    // cache is refreshed with the vitrine. The refresh runs before
                    // FetchMostRecentPublication reads the vitrine.
                    await UpdateVitrineAndArchiveCache(fromPush).ConfigureAwait(false);
                    await FetchMostRecentPublication().ConfigureAwait(false);
                }

                // Incomplete downloads are handled before any pruning, so the queue is checked and
                // restarted on every run, push or not.
                await DownloadIncompletePublications().ConfigureAwait(false);
                await _imageCache.ClearOldImages().ConfigureAwait(false);
                // The age-based removal runs before the per-category limit, so the count limit
                // applies only to publications that survived the age cutoff.
                await RemovePublicationsOlderThanMaxDownloadKeepDate().ConfigureAwait(false);
                await RemoveOldPublicationsFromDatabase().ConfigureAwait(false);
                await RemoveExpiredPublications().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.ErrorWithErrorCode("D90", ex);
            }
        }

        private async Task<bool> CheckForAppUpdate()
        {
            var update = await _versionInfoService.CheckForAppUpdate().ConfigureAwait(false);
            // A null result from the version service means downloading is allowed. Only the
            // DownloadingNotAllowed update type blocks it, and any other type returns true.
            return update == null || update.UpdateType != VersionUpdateType.DownloadingNotAllowed;
        }

        public async Task UpdateVitrineAndArchiveCache(bool updateArchive)
        {
            // The vitrine cache is always refreshed, and the archive cache only when updateArchive
            // is true.
            await _publicationOverviewContainerController.Value.UpdateVitrineCache().ConfigureAwait(false);
            if (updateArchive)
            {
                await _publicationArchiveContainerController.Value.UpdateArchiveCache().ConfigureAwait(false);
            }
        }

        private async Task RemoveOldPublicationsFromDatabase()
        {
            // Each category keeps only its newest AmountPublicationsInCachePerCategory
            // publications. For example, with a limit of 5 and 8 publications, the list is sorted
            // newest first, the first 5 are skipped and the 3 oldest are removed. A limit of 0
            // removes them all.
            var publicationCategories = await _publicationDownloadInfoRepository.GetAllPublicationCategories();
            if (publicationCategories != null && publicationCategories.Any())
            {
                foreach (var publicationCategory in publicationCategories)
                {
                    var publications = await _publicationDownloadInfoRepository.GetPublicationsForCategory(publicationCategory.Id);
                    if (publications != null && publications.Any())
                    {
                        var publicationsToRemove = publications
                            .OrderByDescending(x => x.PublicationDate)
                            .Skip(_paperAppConfiguration.AmountPublicationsInCachePerCategory);

                        foreach (var publicationDownloadInfo in publicationsToRemove)
                        {
                            // Files are removed before the record is deleted. This path has no
                            // try/catch and publishes no event, so a failure here propagates to
                            // PerformPublicationMaintenance and skips RemoveExpiredPublications.
                            RemovePublicationAssets(publicationDownloadInfo);
                            await _publicationDownloadInfoRepository.DeletePublicationWithRelatedData(publicationDownloadInfo.Id);
                        }
                    }
                }
            }
        }

        private async Task FetchMostRecentPublication()
        {
            // Nothing is fetched unless the download settings allow downloading and the device is
            // connected.
            if (_downloadSettings.ShouldDownload() && _connectivity.IsConnected)
            {
                try
                {
                    var publicationOverview = await _publicationOverviewContainerController.Value.GetVitrineFromDatabase();
                    if (!string.IsNullOrEmpty(publicationOverview?.CoverPublication?.Url))
                    {
                        // The cover's URL serves as the key for both the queue check and the
                        // repository lookup, so a cover already being downloaded is skipped
                        // entirely, cover images included.
                        if (!_queueManager.IsStarted(publicationOverview?.CoverPublication?.Url))
                        {
                            // publicationInfoData may be null for a cover never stored locally.
                            // ShouldAutomaticallyDownload receives it as is, and the image call
                            // below passes nulls in that case.
                            var publicationInfoData = await _publicationDownloadInfoRepository.GetPublicationInfoData(publicationOverview.CoverPublication.Url);

                            if (_downloadSettings.ShouldAutomaticallyDownload(publicationOverview.CoverPublication, publicationInfoData))
                            {
                                await DownloadPublication(publicationOverview.CoverPublication, DownloadType.FromPush);
                            }

                            // Cover images are requested whether or not the publication itself was
                            // downloaded.
                            await _coverImageHelper.DownloadCoverPublicationImages(
                                publicationInfoData?.CoverImagePortraitOptimized,
                                publicationInfoData?.CoverImagePortraitReplica,
                                publicationInfoData?.CoverImageLandscapeOptimized,
                                publicationInfoData?.CoverImageLandscapeReplica);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors here are logged under D91 and swallowed, so the maintenance run
                    // continues with DownloadIncompletePublications.
                    Logger.ErrorWithErrorCode("D91", ex);
                }
            }
        }

        private async Task DownloadIncompletePublications()
        {
            // Offline, this method does nothing: no cleanup of incomplete records and no queue
            // restart.
            if (_connectivity.IsConnected)
            {
                var incompleteDownloads = await _publicationDownloadInfoRepository.GetIncompletePublicationInfoData();
                if (incompleteDownloads != null && incompleteDownloads.Any())
                {
                    foreach (var incompleteDownload in incompleteDownloads)
                    {
                        //if the queue manager doesn't know about it, it is no longer getting downloaded.
                        //Otherwise, the queue manager takes care of it
                        if (!_queueManager.IsStarted(incompleteDownload.PublicationKey))
                        {
                            // Any incomplete record the queue is not working on is deleted, files
                            // and pages included, rather than resumed. Resuming happens only
                            // through the queue below.
                            await MarkPublicationInfoDeletedAndDeletePages(incompleteDownload);
                        }

                    }
                }

                // The null-conditional makes a null Queue compare as not greater than 0. Only the
                // first queued entry is started here, and it keeps its original DownloadType.
                if (_queueManager.Queue?.Count > 0)
                {
                    var queuedDownload = _queueManager.Queue.FirstOrDefault();
                    if (queuedDownload != null)
                    {
                        var publicationViewModel = new PublicationViewModel();
                        // DownloadPublication takes a view model, so the queued entry is mapped
                        // into a fresh one before downloading.
                        PublicationViewModelMapper.MapQueuedDownload(publicationViewModel, queuedDownload);
                        await DownloadPublication(publicationViewModel, queuedDownload.DownloadType);
                    }
                }
            }
        }

        private async Task DownloadPublication(PublicationViewModel publication, DownloadType downloadType)
        {
            // Because of the && short-circuit, authorization is not checked when the URL is empty.
            // Unauthorized or URL-less publications are skipped silently.
            if (!string.IsNullOrEmpty(publication.Url) && await _authorizationController.CanReadPublication(publication))
            {
                Logger.Trace("Download started from maintenance service");
                await _publicationDownloader.Value.DownloadPublication(
                        publication.Url,
                        publication.Name,
                        publication.PublicationDate,
                        publication.OptimizedAvailable,
                        publication.ReplicaAvailable,
                        downloadType)
                    .ConfigureAwait(false);
            }
        }

        private async Task RemovePublicationsOlderThanMaxDownloadKeepDate()
        {
            // _downloadSettings.Time is cast to a day count. A value of 7 puts the cutoff at the
            // current UTC time minus 7 days, and a value of 0 puts it at now.
            var days = (int)_downloadSettings.Time;
            var maxKeepDateForDownload = DateTime.UtcNow.AddDays(days * -1);
            var publicationDownloadInfos = await _publicationDownloadInfoRepository.GetPublicationsOlderThanMaxDownloadKeepDate(maxKeepDateForDownload);
            if (publicationDownloadInfos != null)
            {
                //Loop over all the publications and delete them
                foreach (var publicationDownloadInfo in publicationDownloadInfos)
                {
                    // Each removal goes through the shared deletion path, so one failing
                    // publication is logged under D92 and the loop continues.
                    await MarkPublicationInfoDeletedAndDeletePages(publicationDownloadInfo);
                }
            }
        }

        private async Task RemoveExpiredPublications()
        {
            // Expiry is decided and applied entirely by the repository.
            await _publicationDownloadInfoRepository.RemoveExpiredPublications();
        }

        public async Task<bool> RemovePublicationWithQuestion(string publicationKey)
        {
            // The user's answer is returned. true means a removal was attempted, even if the
            // publication was not found.
            var result = await _dialogService.ShowConfirmationAlertAsync(DisplayValues.Delete, DisplayValues.DeletePublicationQuestion, DisplayValues.Yes, DisplayValues.No);
            if (result)
            {
                await RemovePublication(publicationKey);
            }
            return result;
        }

        public async Task RemovePublication(string publicationKey)
        {
            // After ConfigureAwait(false) the rest may run off the calling thread. An unknown key
            // returns without tracking or deleting anything.
            var publicationDownloadInfo = await _publicationDownloadInfoRepository.GetPublicationInfoData(publicationKey).ConfigureAwait(false);
            if (publicationDownloadInfo == null)
            {
                return;
            }

            // DataLayer holds a JSON object of string pairs. An empty value gives an empty
            // dictionary, so the delete event is still tracked.
            var dataLayer = string.IsNullOrEmpty(publicationDownloadInfo.DataLayer) ?
                new Dictionary<string, string>() :
                JsonConvert.DeserializeObject<Dictionary<string, string>>(publicationDownloadInfo.DataLayer);
            // Forget makes tracking fire-and-forget, so deletion does not wait for it.
            _eventTracker.Track(_dataLayerFactory.BuildDeletePublication(dataLayer)).Forget();

            await MarkPublicationInfoDeletedAndDeletePages(publicationDownloadInfo);
        }

        public async Task RemovePreviewPublications()
        {
            // The cover is taken as the first publication of the offline vitrine category, looked
            // up by the vitrine controller's code and name.
            var category = await _publicationDownloadInfoRepository
                .GetPublicationCategory(
                    _publicationOverviewContainerController.Value.VitrineCategoryCode,
                    _publicationOverviewContainerController.Value.VitrineCategoryName,
                    (int)PublicationCategoryType.Offline);

            var cover = category.Publications?.FirstOrDefault();

            var previewPublications = await _publicationDownloadInfoRepository.GetPreviewPublicationsInfoData();
            var refreshCover = false;
            if (previewPublications != null && previewPublications.Any())
            {
                foreach (var publicationDownloadInfo in previewPublications)
                {
                    await MarkPublicationInfoDeletedAndDeletePages(publicationDownloadInfo);
                    // The cover's UI removal event is deferred until after the loop and published
                    // once. For example, previews A (the cover) and B give an event for B inside
                    // the loop and one for A afterwards.
                    if (cover != null && cover.PublicationKey == publicationDownloadInfo.PublicationKey)
                    {
                        refreshCover = true;
                    }
                    else
                    {
                        this.Publish(new RemovePublicationFromUiEvent(publicationDownloadInfo.PublicationKey));
                    }
                }
            }

            if (refreshCover)
            {
                this.Publish(new RemovePublicationFromUiEvent(cover.PublicationKey));
            }
        }

        /// <summary>
        /// Shared single-publication deletion. A null argument is ignored. On failure the error is
        /// logged under D92 with key and date and then swallowed, and PublicationRemovedEvent is
        /// not published because it comes last.
        /// </summary>
        public async Task MarkPublicationInfoDeletedAndDeletePages(PublicationInfoData publicationDownloadInfo)
        {
            if (publicationDownloadInfo != null)
            {
                try
                {
                    RemovePublicationAssets(publicationDownloadInfo);
                    await _publicationDownloadInfoRepository.MarkPublicationInfoDeletedAndDeletePages(publicationDownloadInfo);
                    this.Publish(new PublicationRemovedEvent(publicationDownloadInfo.PublicationKey));
                }
                catch (Exception ex)
                {
                    Logger.ErrorWithErrorCode("D92", ex, publicationDownloadInfo.PublicationKey, publicationDownloadInfo.PublicationDate);
                }
            }
        }

        private void RemovePublicationAssets(PublicationInfoData publicationDownloadInfo)
        {
            // PageSuite data is removed only when a ReplicaId exists, while the download directory
            // is removed in every case.
            if (!string.IsNullOrEmpty(publicationDownloadInfo.ReplicaId))
            {
                _pageSuiteManager.DeletePageSuitePublication(publicationDownloadInfo.ReplicaId, publicationDownloadInfo.ReplicaProductId);
            }

            _folderManager.RemoveDownloadDirectory(publicationDownloadInfo.PublicationKey);
        }

        public async Task MarkAllPublicationsDeletedWithQuestion()
        {
            if (_queueManager.Queue.Count > 0)
            {
                // Deleting everything is refused while anything is queued, and the user is told
                // instead of being asked.
                _dialogService.ShowAlert(string.Empty, DisplayValues.DeleteAllNotAllowed, "Ok");
                return;
            }
            var result = await _dialogService.ShowConfirmationAlertAsync(DisplayValues.Delete, DisplayValues.DeleteAllPublicationsQuestion, DisplayValues.Yes, DisplayValues.No);
            if (result)
            {
                try
                {
                    // The HUD stays up for the whole deletion. The finally block hides it even if
                    // a step throws, and the exception then reaches the caller.
                    _hud.Value.ShowHud(null);
                    // The queue is cleared and downloads are cancelled before files are deleted,
                    // so no running download writes into removed folders.
                    _queueManager.ClearQueue();
                    _pageSuiteManager.CancelAllDownloads();
                    _pageSuiteManager.DeleteAllPagesuitePublications();
                    await _folderManager.RemoveAssetsDirectory();

                    var publicationDownloadInfo = await _publicationDownloadInfoRepository.GetOfflinePublicationsInfoData();
                    if (publicationDownloadInfo != null && publicationDownloadInfo.Any())
                    {
                        // A single bulk tracking event is sent, and only when there were offline
                        // publications.
                        _eventTracker.Track(_dataLayerFactory.BuildDeletePublications()).Forget();
                        foreach (var download in publicationDownloadInfo)
                        {
                            // The repository is called directly instead of the service's own
                            // method, because files are already gone with the assets directory. No
                            // per-publication PublicationRemovedEvent is sent, only the single
                            // PublicationsRemovedEvent below.
                            await _publicationDownloadInfoRepository.MarkPublicationInfoDeletedAndDeletePages(download);
                        }
                    }

                    this.Publish<PublicationsRemovedEvent>();

                }

                finally
                {
                    _hud.Value.Hide();
                }
            }
        }

        /// <summary>
        /// Unlike the method above, this runs without a dialog, HUD or events. It clears all
        /// repository data instead of marking records deleted, and resets both stored update
        /// hashes.
        /// </summary>
        public async Task DeleteAllPublications()
        {
            _queueManager.ClearQueue();
            _pageSuiteManager.CancelAllDownloads();
            _pageSuiteManager.DeleteAllPagesuitePublications();
            await _folderManager.RemoveAssetsDirectory();
            await _publicationDownloadInfoRepository.ClearPublicationData();
            _lastUpdateDateSetting.LastUpdateArchiveHash = string.Empty;
            _lastUpdateDateSetting.LastUpdateVitrineHash = string.Empty;
        }
    }
}
