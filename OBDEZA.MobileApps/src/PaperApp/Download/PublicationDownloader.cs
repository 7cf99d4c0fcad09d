/*
 * Decides whether a publication should be downloaded and in which form, optimized or replica, then
 * hands the transfer to the matching downloader once the queue manager lets it start.
 * DownloadPublication checks disk space, the URL, the reading preference and permission.
 * DownloadPublicationAsync then reads the stored download record to pick a path. Every finished
 * path and every reported failure calls StartNextDownloadInQueue, which dequeues the next item and
 * calls DownloadPublication again, so the queue drains through chained awaits while the device is
 * connected. Failures become an alert for user-initiated downloads plus a published error event,
 * while a lost connection pauses the queue instead.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Components.UI.Dialogs;
    using Config;
    using Config.Settings;
    using Config.Settings.Enums;
    using Data.Repository;
    using Data.Repository.Entities;
    using Data.Repository.Exceptions;
    using Events;
    using Models;
    using PubSub;
    using Resources;
    using OBDEZA.MobileApps.Services.Network;
    using Utilities.Diagnostics;
    using Utilities.Exceptions;

    public class PublicationDownloader : BaseDownloader, IPublicationDownloader
    {
        private readonly IPaperAppConfiguration _paperAppConfiguration;
        private readonly IPageSuiteConfig _pageSuiteConfig;
        private readonly IPublicationReadSetting _publicationReadSetting;
        private readonly IFolderManager _folderManager;
        private readonly IDialogService _dialogService;
        private readonly IPublicationDownloadInfoRepository _publicationDownloadInfoRepository;
        private readonly IOptimizedDownloader _optimizedDownloader;
        private readonly IReplicaDownloader _replicaDownloader;
        private readonly IDownloadQueueManager _downloadQueueManager;
        private readonly IPermissionToRead _permissionToRead;
        private readonly IConnectivity _connectivity;

        public PublicationDownloader(IPaperAppConfiguration paperAppConfiguration,
                                     IPageSuiteConfig pageSuiteConfig,
                                     IDialogService dialogService,
                                     IPublicationReadSetting publicationReadSetting,
                                     IPublicationDownloadInfoRepository publicationDownloadInfoRepository,
                                     IOptimizedDownloader optimizedDownloader,
                                     IReplicaDownloader replicaDownloader,
                                     IDownloadQueueManager downloadQueueManager,
                                     IPermissionToRead permissionToRead,
                                     IConnectivity connectivity,
                                     IFolderManager folderManager)
            : base(folderManager)
        {
            _paperAppConfiguration = paperAppConfiguration;
            _pageSuiteConfig = pageSuiteConfig;
            _dialogService = dialogService;
            _publicationReadSetting = publicationReadSetting;
            _publicationDownloadInfoRepository = publicationDownloadInfoRepository;
            _folderManager = folderManager;
            _downloadQueueManager = downloadQueueManager;
            _permissionToRead = permissionToRead;
            _connectivity = connectivity;
            _optimizedDownloader = optimizedDownloader;
            _replicaDownloader = replicaDownloader;
        }

        /// <summary>
        /// Entry point for both user requests and items taken from the queue. Each nested call made
        /// through StartNextDownloadInQueue has its own try block, so a failure in a queued item is
        /// handled there and not here.
        /// </summary>
        public async Task DownloadPublication(string publicationUrl, string publicationName, DateTime publicationDate, bool optimizedAvailable, bool replicaAvailable, DownloadType downloadType)
        {
            try
            {
                // When free space is below the configured minimum, nothing is downloaded, no error
                // event is published and the queue is not advanced. Only a user-initiated request
                // sees the alert.
                if(_folderManager.CheckAvailableSpace(_paperAppConfiguration.MinimumDiskSpace))
                {
                    if(!string.IsNullOrEmpty(publicationUrl))
                    {
                        // For non-user downloads the preference ignores availability. With the
                        // setting TabletOptimized and optimizedAvailable false, a user-initiated
                        // download gets false here, but any other download type keeps true.
                        var optimizedPreferred = _publicationReadSetting.Value == PublicationReadValue.TabletOptimized;
                        if(downloadType == DownloadType.UserInitiated)
                        {
                            optimizedPreferred = optimizedPreferred && optimizedAvailable;
                        }

                        var permission = _permissionToRead.CheckPermissionToRead();
                        // Reading is blocked only when only the replica reader is allowed and no replica
                        // exists; with a replica available the download goes ahead regardless of
                        // permission.
                        if(permission == AllowedToReadValue.Replica && !replicaAvailable)
                        {
                            if(downloadType == DownloadType.UserInitiated)
                            {
                                _dialogService.ShowAlert(DisplayValues.PublicationNotAvailable, DisplayValues.ErrorAndroidToLow, "Ok");
                            }

                            // Returns without advancing the queue or publishing an error event.
                            return;
                        }

                        Logger.Trace("Start download publication async");
                        await DownloadPublicationAsync(publicationUrl, publicationDate, downloadType, optimizedPreferred, optimizedAvailable, replicaAvailable);
                    }
                    else
                    {
                        // An empty URL is logged with code D01 and reported with a null
                        // publication key, because there is no URL to attach to the event.
                        var logException = Logger.ErrorWithErrorCode("D01", publicationName, publicationDate).ToLogException();
                        await PublicationDownloadFailed(logException.LogMessage.UserMessage, null, downloadType);
                    }
                }
                else
                {
                    if(downloadType == DownloadType.UserInitiated)
                    {
                        _dialogService.ShowAlert(DisplayValues.ErrorDiskSpaceTitle, DisplayValues.ErrorDiskSpace, "Ok");
                    }
                }
            }
            catch(NoConnectionException)
            {
                // A lost connection shows no alert and publishes no event. It only pauses the
                // queue manager's downloads.
                PauseDownloads();
            }
            catch(ApiNotFoundException notFoundEx)
            {
                // Catch clauses are tried in order, so these specific types must stay above the
                // general Exception handler or they would be reported as D00.
                await PublicationDownloadFailed(DisplayValues.PublicationNoLongerAvailable, publicationUrl, downloadType, notFoundEx);
                Logger.Error(notFoundEx, "Publication not found on API");
            }
            catch(DatabaseException ex)
            {
                var logException = Logger.ErrorWithErrorCode("D08", ex, publicationUrl, publicationName, publicationDate).ToLogException();
                await PublicationDownloadFailed(logException.LogMessage.UserMessage, publicationUrl, downloadType, ex);
            }
            catch(LogException logEx)
            {
                await PublicationDownloadFailed(logEx.LogMessage.UserMessage, publicationUrl, downloadType, logEx);
            }
            catch(Exception ex)
            {
                var logException = Logger.ErrorWithErrorCode("D00", ex, publicationUrl, publicationName, publicationDate).ToLogException();
                await PublicationDownloadFailed(logException.LogMessage.UserMessage, publicationUrl, downloadType, ex);
            }
        }

        private async Task DownloadPublicationAsync(string publicationUrl, DateTime publicationDate, DownloadType downloadType, bool optimizedPreferred, bool optimizedAvailable, bool replicaAvailable)
        {
            // Returns false when no stored record exists or when the preferred form is already
            // Complete. In that case nothing below runs and the queue is not advanced.
            var shouldDownload = await ShouldDownload(publicationUrl, optimizedPreferred);
            if(shouldDownload)
            {
                // The folder is created before the record is re-read, so a missing record returns
                // after the directory already exists.
                _folderManager.CreateDownloadDirectory(publicationUrl);

                // This second read loads the child pages, which the progress counts below need.
                var publicationInfoData = await _publicationDownloadInfoRepository.GetPublicationInfoDataWithChildren(publicationUrl).ConfigureAwait(false);
                if(publicationInfoData == null)
                {
                    Logger.Error($"Unable to download publication {publicationUrl}, since it was not found in our database.");
                    return;
                }

                if(downloadType == DownloadType.UserInitiated)
                {
                    // Persisted before the transfer starts, so the flag is stored even if the
                    // download later fails.
                    publicationInfoData.LastDownloadUserInitiated = true;
                    await _publicationDownloadInfoRepository.UpdatePublicationInfo(publicationInfoData).ConfigureAwait(false);
                }

                // && binds tighter than ||, so this reads ((optimizedPreferred ||
                // !replicaAvailable) && optimizedAvailable) || Incomplete. Example: not preferred,
                // no replica, optimized available gives the optimized path. An Incomplete
                // optimized download resumes even when optimized is neither preferred nor
                // available.
                if((optimizedPreferred || !replicaAvailable) && optimizedAvailable || publicationInfoData.OptimizedDownloadStatus == DownloadStatus.Incomplete)
                {
                    var optimizedPages = publicationInfoData?.Pages?.Where(x => x.DownloadComplete)?.ToList();
                    var startAnimationEnabled = true;
                    if(optimizedPages != null && optimizedPages.Any())
                    {
                        // A resumed download reports real counts. With 12 of 40 pages done this
                        // publishes total 40 and count 12, and the start animation is turned off
                        // because pages already exist.
                        PublishProgress(publicationInfoData.Pages.Count, optimizedPages.Count, publicationUrl, downloadType == DownloadType.UserInitiated);
                        startAnimationEnabled = false;
                    }
                    else
                    {
                        // With no finished pages, progress starts from a total of 100 and the base
                        // class's StartPageCount.
                        PublishProgress(100, StartPageCount, publicationUrl, downloadType == DownloadType.UserInitiated);
                    }

                    // A false result means the queue manager kept the item back. It starts later
                    // only through Dequeue in StartNextDownloadInQueue.
                    if(AllowedToStart(publicationInfoData, downloadType, optimizedAvailable, replicaAvailable))
                    {
                        await DownloadOptimized(publicationUrl, publicationDate, downloadType, startAnimationEnabled);
                    }
                }
                else if(replicaAvailable)
                {
                    // Reached only when the optimized condition failed. If no replica exists
                    // either, neither branch runs and the queue is not advanced.
                    PublishProgress(100, StartPageCount,publicationUrl, downloadType == DownloadType.UserInitiated, false);
                    if(AllowedToStart(publicationInfoData, downloadType, optimizedAvailable, replicaAvailable))
                    {
                        await DownloadReplica(publicationUrl, downloadType);
                    }
                }
            }
        }

        public void PauseDownloads()
        {
            _downloadQueueManager.PauseDownloads();
        }

        /// <summary>
        /// The queue manager decides from the record, the download type and both availability flags
        /// whether this item runs now.
        /// </summary>
        private bool AllowedToStart(PublicationInfoData publicationInfoData, DownloadType downloadType, bool optimizedAvailable, bool replicaAvailable)
        {
            return _downloadQueueManager.StartOrEnqueue(publicationInfoData, downloadType, optimizedAvailable, replicaAvailable);
        }

        /// <summary>
        /// The replica downloader returns the record it worked on. Only a non-null result is marked
        /// downloaded in the repository.
        /// </summary>
        private async Task DownloadReplica(string publicationUrl, DownloadType downloadType)
        {
            var publicationInfoData = await _replicaDownloader.DownloadPublication(publicationUrl, downloadType);
            if(publicationInfoData != null)
            {
                await _publicationDownloadInfoRepository.MarkPublicationDownloaded(publicationInfoData.Url, false);
            }
            else
            {
                Logger.Error("PublicationDownloader.DownloadReplica publicationInfo null", new Dictionary<string, string> { { "publicationUrl", publicationUrl } });
            }

            // The queue advances whether the replica succeeded or came back null.
            await StartNextDownloadInQueue();
        }

        /// <summary>
        /// No result is checked here. The queue advances as soon as the optimized downloader's task
        /// completes.
        /// </summary>
        private async Task DownloadOptimized(string publicationUrl, DateTime publicationDate, DownloadType downloadType, bool startAnimationEnabled)
        {
            await _optimizedDownloader.DownloadPublication(publicationUrl, publicationDate, downloadType, startAnimationEnabled);
            await StartNextDownloadInQueue();
        }

        /// <summary>
        /// Example: optimized true with OptimizedDownloadStatus Complete gives false even if the
        /// replica is incomplete. Optimized false with ReplicaDownloadStatus Incomplete gives true.
        /// Only the status of the requested form counts.
        /// </summary>
        private async Task<bool> ShouldDownload(string publicationKey, bool optimized)
        {
            var publicationInfoData = await _publicationDownloadInfoRepository.GetPublicationInfoData(publicationKey);
            return publicationInfoData != null && ((publicationInfoData.OptimizedDownloadStatus != DownloadStatus.Complete && optimized) || (publicationInfoData.ReplicaDownloadStatus != DownloadStatus.Complete && !optimized));
        }

        /// <summary>
        /// The error event is published for every download type, with the user-initiated flag and
        /// any exception. The alert has an empty title and appears only for user requests.
        /// </summary>
        private async Task PublicationDownloadFailed(string message, string publicationKey, DownloadType downloadType, Exception exception = null)
        {
            if(downloadType == DownloadType.UserInitiated)
            {
                _dialogService.ShowAlert(string.Empty, message, "Ok");
            }

            // The publication key is null when the URL was empty, so subscribers can receive an
            // event without a key.
            this.Publish(new PublicationDownloadErrorEvent(publicationKey, downloadType == DownloadType.UserInitiated, exception));
            await StartNextDownloadInQueue();
        }

        /// <summary>
        /// When offline, the queue is left untouched, and nothing here starts it again later.
        /// </summary>
        private async Task StartNextDownloadInQueue()
        {
            if(_connectivity.IsConnected)
            {
                var queuedDownload = _downloadQueueManager.Dequeue();
                if(queuedDownload != null)
                {
                    // Re-enters the full entry point, so space, permission and preference checks
                    // run again for each queued item.
                    await DownloadPublication(queuedDownload.PublicationUrl, queuedDownload.PublicationName, queuedDownload.PublicationDate, queuedDownload.OptimizedAvailable, queuedDownload.ReplicaAvailable, queuedDownload.DownloadType);
                }
            }
        }
    }
}
