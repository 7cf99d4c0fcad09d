/*
 * Downloads the replica form of a publication and turns an event-based page download into one
 * awaitable Task. DownloadPublication subscribes to the page downloader's three events, fetches
 * publication info, merges it into the stored record, fetches ads, and saves the record as
 * incomplete. It then starts the page download without awaiting it. The completed or failed
 * handler later detaches the events and finishes the TaskCompletionSource that DownloadPublication
 * awaits, and both fields hold the state of the most recent call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Advertisement;
using OBDEZA.MobileApps.PaperApp.Events;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Exceptions;

namespace OBDEZA.MobileApps.PaperApp.Download
{
    public class ReplicaDownloader : BaseDownloader, IReplicaDownloader
    {
        private readonly IPublicationDownloadInfoRepository _publicationDownloadInfoRepository;
        private readonly IPageSuiteDownloader _pageSuiteDownloader;
        private readonly IPageSuiteManager _pageSuiteManager;
        private readonly IAppConfig _appConfig;
        private readonly IRestService<PublicationInfo> _publicationInfoRestService;
        private readonly IConnectivity _connectivity;
        private readonly IAdDownloader _adDownloader;
        private readonly IDeviceInformation _deviceInformation;
        private readonly IDownloadTracker _downloadTracker;

        /// <summary>
        /// Created fresh in each DownloadPublication call; only the completed and failed handlers
        /// finish it, so the returned task stays pending until one of those events arrives.
        /// </summary>
        private TaskCompletionSource<PublicationInfo> _taskCompletionSource;
        /// <summary>
        /// Set from the REST response and read again by the completed handler, which hands it back
        /// as the task's result.
        /// </summary>
        private PublicationInfo _publicationInfo;

        public ReplicaDownloader(IAppConfig appConfig,
                                 IFolderManager folderManager,
                                 IPublicationDownloadInfoRepository publicationDownloadInfoRepository,
                                 IPageSuiteDownloader pageSuiteDownloader,
                                 IPageSuiteManager pageSuiteManager,
                                 IRestService<PublicationInfo> publicationInfoRestService,
                                 IAdDownloader adheseDownloader,
                                 IDeviceInformation deviceInformation,
                                 IConnectivity connectivity, 
                                 IDownloadTracker downloadTracker) : base(folderManager)
        {
            _appConfig = appConfig;
            _publicationDownloadInfoRepository = publicationDownloadInfoRepository;
            _pageSuiteDownloader = pageSuiteDownloader;
            _pageSuiteManager = pageSuiteManager;
            _publicationInfoRestService = publicationInfoRestService;
            _adDownloader = adheseDownloader;
            _deviceInformation = deviceInformation;
            _connectivity = connectivity;
            _downloadTracker = downloadTracker;
        }

        public async Task<PublicationInfo> DownloadPublication(string publicationUrl, DownloadType downloadType)
        {
            Logger.Trace("Download start publication replica", publicationUrl);

            _taskCompletionSource = new TaskCompletionSource<PublicationInfo>();

            // Subscribed per call and removed in ClearListeners once a completed or failed event
            // arrives. Exceptions thrown before the page download starts also remove these
            // handlers.
            _pageSuiteDownloader.DownloadCompleted += PageSuiteDownloader_OnDownloadCompleted;
            _pageSuiteDownloader.DownloadFailed += PageSuiteDownloader_OnDownloadFailed;
            _pageSuiteDownloader.DownloadProgressChanged += PageSuiteDownloader_OnDownloadProgressChanged;

            try
            {
                PublishProgress(100, StartPageCount, publicationUrl, downloadType);

                var cleanPublicationUrl = _appConfig.BuildCleanUrl(publicationUrl);
                Logger.Trace("Start download info replica: " + publicationUrl);

                try
                {
                    _publicationInfo = await _publicationInfoRestService.Get(cleanPublicationUrl, true);
                }
                catch (Exception e)
                {
                    // The check is an exact type match: an ApiNotFoundException is rethrown
                    // unchanged with its stack, while any other error, including a type derived
                    // from it, is wrapped in a D60 log exception.
                    if (e.GetType() == typeof(ApiNotFoundException))
                    {
                        throw;
                    }

                    throw Logger.ErrorWithErrorCode("D60", e, publicationUrl).ToLogException();
                }

                Logger.Trace("End download info replica : " + publicationUrl);

                if (_publicationInfo == null)
                {
                    throw Logger.ErrorWithErrorCode("D60", "Replica publication info is null when returning from API", publicationUrl).ToLogException();
                }

                // When no record is stored yet, a new empty PublicationInfoData is used, and
                // AppendData then fills it from the API response.
                var publicationInfoData = await _publicationDownloadInfoRepository.GetPublicationInfoDataWithChildren(publicationUrl)
                                          ?? new PublicationInfoData();

                // A missing ReplicaId stops the download with D61 before anything is saved, since
                // the page download below needs it.
                if (string.IsNullOrEmpty(_publicationInfo.ReplicaId))
                {
                    throw Logger.ErrorWithErrorCode("D61", publicationUrl).ToLogException();
                }

                publicationInfoData = PublicationInfoMapper.AppendData(publicationInfoData, _publicationInfo);

                Logger.Trace("Start download ads replica : " + publicationUrl);
                List<AdInfo> ads;

                try
                {
                    // Uses the date and code from the merged record; because of
                    // ConfigureAwait(false), the rest of the method may continue on a pool thread.
                    ads = await _adDownloader.GetAds(publicationInfoData.PublicationDate, publicationInfoData.PublicationCode, AdTargetType.Replica).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    throw Logger.ErrorWithErrorCode("D63", e, publicationInfoData.PublicationCode, publicationInfoData.Name, publicationInfoData.PublicationDate).ToLogException();
                }

                Logger.Trace("End download ads replica : " + publicationUrl + " ");

                if (_publicationInfo == null)
                {
                    throw Logger.ErrorWithErrorCode("D60", "Replica publication info is null after downloading ads", publicationUrl).ToLogException();
                }
            
                // The same folder path is used both to map the ad records and, on Android, to
                // download their files.
                var assetPath = GetPublicationFolderPath(_publicationInfo.Url);
                publicationInfoData.Advertisements = AdInfoMapper.ToData(ads, assetPath).ToList();
                // Saved as Incomplete before any page is fetched, so a record exists even if the
                // page download later fails.
                publicationInfoData.ReplicaDownloadStatus = DownloadStatus.Incomplete;

                await _publicationDownloadInfoRepository.InsertOrReplacePublicationInfo(publicationInfoData).ConfigureAwait(false);

                // Ad files are fetched here only on Android; on other platforms only the ad
                // records are saved.
                if (_deviceInformation.DevicePlatform == DevicePlatform.Android)
                {
                    await _adDownloader.DownloadAds(publicationInfoData.Advertisements, assetPath).ConfigureAwait(false);
                }

                // The tracking task is passed to Forget rather than awaited, so tracking does not
                // delay the start of the page download.
                _downloadTracker.TrackStartDownload(publicationUrl, downloadType, true, _publicationInfo.DataLayer).Forget();

                // Not awaited: this only starts the page download, whose outcome arrives through
                // the subscribed events. The last argument is true only for
                // DownloadType.UserInitiated.
                _pageSuiteDownloader.DownloadPublication(_publicationInfo.Url, _publicationInfo.ReplicaId, _publicationInfo.ReplicaProductId, ads, downloadType == DownloadType.UserInitiated);
            }
            catch
            {
                // Any failure before the page download starts detaches the handlers so they do not
                // outlive this call, then rethrows the original exception.
                ClearListeners();
                throw;
            }

            // This await sits outside the try, so a failure reported by the failed event surfaces
            // here as the D62 exception after the handlers are already detached.
            return await _taskCompletionSource.Task;
        }

        public long GetPublicationSize(string replicaId, string replicaProductId)
        {
            // A null or empty replica id gives a size of 0 without asking the manager.
            if (string.IsNullOrEmpty(replicaId)) return 0;
            return _pageSuiteManager.GetPublicationSize(replicaId, replicaProductId);
        }

        public int GetPublicationNumberOfPages(string replicaId)
        {
            if (string.IsNullOrEmpty(replicaId))
            {
                Logger.Trace("GetPublicationNumberOfPages: ReplicaId is empty");
                return 0;
            }

            return _pageSuiteManager.GetPublicationNumberOfPages(replicaId);
        }

        private void PageSuiteDownloader_OnDownloadProgressChanged(object sender, PageSuiteDownloadProgressEvent e)
        {
            // Only values strictly between 1 and 100 are forwarded, so 50 is published while 0, 1
            // and 100 are dropped silently; the 100 comes from the completed handler instead.
            // Values above 100 or below 0 are only logged.
            if (e.Progress < 100 && e.Progress > 1)
            {
                PublishProgress(100, e.Progress, e.PublicationKey, e.UserInitiated);
            }
            else if (e.Progress > 100 || e.Progress < 0)
            {
                Logger.Trace("Received invalid progress from PageSuite for publication", new Dictionary<string, object>
                {
                    {"publicationKey", e.PublicationKey},
                    {"progress", e.Progress.ToString()}
                });
            }
        }

        private void PageSuiteDownloader_OnDownloadFailed(object sender, PageSuiteDownloadEvent e)
        {
            // The D62 exception records the error text and whether the device was online when the
            // failure arrived.
            var exception = Logger.ErrorWithErrorCode("D62", new Exception(e.Error), e.PublicationKey, "error: " + e.Error, $"online: {_connectivity.IsConnected}").ToLogException();

            ClearListeners();

            // TrySetException does not throw if the task has already finished.
            _taskCompletionSource?.TrySetException(exception);
        }

        private void PageSuiteDownloader_OnDownloadCompleted(object sender, PageSuiteDownloadEvent e)
        {
            PublishProgress(100, 100, e.PublicationKey, e.UserInitiated);

            Logger.Trace("Download complete pagesuite downloader replica : " + e.PublicationKey + " ");

            if (_publicationInfo != null)
            {
                _downloadTracker.TrackEndDownload(e.PublicationKey, 0L, 0, true, _publicationInfo.DataLayer).Forget();
            }

            // Handlers are detached before the result is set, so code awaiting the task no longer
            // receives events from this download.
            ClearListeners();

            _taskCompletionSource?.TrySetResult(_publicationInfo);
        }

        private void ClearListeners()
        {
            _pageSuiteDownloader.DownloadCompleted -= PageSuiteDownloader_OnDownloadCompleted;
            _pageSuiteDownloader.DownloadFailed -= PageSuiteDownloader_OnDownloadFailed;
            _pageSuiteDownloader.DownloadProgressChanged -= PageSuiteDownloader_OnDownloadProgressChanged;
        }
    }
}
