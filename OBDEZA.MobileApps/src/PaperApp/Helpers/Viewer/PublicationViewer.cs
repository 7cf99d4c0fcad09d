/*
 * Decides what happens when a publication is tapped, and drives the progress events around that
 * decision. CheckViewPublication holds an async lock so taps are decided one at a time. It returns
 * one action: ignore the tap, open the optimized or replica reader, show the paywall, or start a
 * download. It weighs the read setting, download progress against a configured percentage, and the
 * stored download status. CanOpenPublicationViewer then checks the stored data before a reader
 * opens, alerting with an error code when something is missing.
 */
using System;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.UI.Dialogs;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Authorization;
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Events;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.PaperApp.Screens.Controllers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Helpers;
using OBDEZA.MobileApps.Utilities.Interfaces;

using PubSub;
using Resource=OBDEZA.MobileApps.PaperApp.Resources.DisplayValues;

namespace OBDEZA.MobileApps.PaperApp.Helpers.Viewer
{
    public class PublicationViewer : IPublicationViewer
    {
        private readonly IPaperAppConfiguration _paperAppConfiguration;
        private readonly IPublicationReadSetting _publicationReadSetting;
        private readonly IAuthorizationController _authorizationController;
        private readonly IDialogService _dialogService;
        private readonly IPublicationDownloadInfoRepository _publicationDownloadInfoRepository;
        private readonly IConnectivity _connectivity;
        private readonly IFileSystem _fileSystem;
        private readonly IFolderManager _folderManager;
        private readonly Lazy<PublicationInfoContainerController> _infoContainerController;
        private readonly AsyncLock _locker = new AsyncLock();

        public PublicationViewer(IPaperAppConfiguration paperAppConfiguration, IPublicationReadSetting publicationReadSetting, IAuthorizationController authorizationController, IDialogService dialogService, IPublicationDownloadInfoRepository publicationDownloadInfoRepository, IConnectivity connectivity, IFileSystem fileSystem, IFolderManager folderManager, Lazy<PublicationInfoContainerController> infoContainerController)
        {
            _paperAppConfiguration = paperAppConfiguration;
            _publicationReadSetting = publicationReadSetting;
            _authorizationController = authorizationController;
            _dialogService = dialogService;
            _publicationDownloadInfoRepository = publicationDownloadInfoRepository;
            _connectivity = connectivity;
            _fileSystem = fileSystem;
            _folderManager = folderManager;
            _infoContainerController = infoContainerController;
        }

        /// <summary>
        /// After the threshold check, an incomplete optimized download opens first, then an
        /// incomplete replica one, whatever the read setting. Next, a finished download in the
        /// preferred format opens. A download in the other format opens directly when the preferred
        /// format is not offered or the confirmation returns false. In all remaining cases control
        /// falls through to authorization and download.
        /// </summary>
        public async Task<PublicationAction> CheckViewPublication(PublicationViewModel publication)
        {
            using (await _locker.LockAsync())
            {
                // At or below the configured percentage a running download cannot be opened yet, so
                // the tap is ignored.
                if (publication.DownloadInProgress && publication.PercentageComplete <= _paperAppConfiguration.DownloadNavigatePercentage)
                {
                    return PublicationAction.DoNothing;
                }

                if (await ShouldOpenOptimizedViewerWhileDownloading(publication))
                {
                    return PublicationAction.OpenOptimized;
                }

                if (await ShouldOpenReplicaViewerWhileDownloading(publication))
                {
                    return PublicationAction.OpenReplica;
                }

                if (ShouldOpenViewer(publication))
                {
                    return _publicationReadSetting.Value == PublicationReadValue.Replica ? PublicationAction.OpenReplica : PublicationAction.OpenOptimized;
                }

                if (_publicationReadSetting.Value == PublicationReadValue.Replica && publication.IsDownloadedOptimized)
                {
                    if (!publication.ReplicaAvailable)
                    {
                        return PublicationAction.OpenOptimized;
                    }
                    var openOptimized = await _dialogService.ShowConfirmationAlertAsync(string.Empty, Resource.Download_DownloadReplicaOrViewOptimized, Resource.Download, Resource.Download_Open);
                    if (!openOptimized)
                    {
                        return PublicationAction.OpenOptimized;
                    }

                }
                if (_publicationReadSetting.Value == PublicationReadValue.Optimized && publication.IsDownloadedReplica)
                {
                    if (!publication.OptimizedAvailable)
                    {
                        return PublicationAction.OpenReplica;
                    }
                    var openReplica = await _dialogService.ShowConfirmationAlertAsync(string.Empty, Resource.Download_DownloadOptimizedOrViewReplica, Resource.Download, Resource.Download_Open);
                    if (!openReplica)
                    {
                        return PublicationAction.OpenReplica;
                    }
                }

                // The publication is marked before authorization is checked; an unauthorized user
                // gets ShowPaywall and anyone else gets StartDownload.
                publication.MarkDownloadInProgress();
                if (!await _authorizationController.CanReadPublication(publication))
                {
                    return PublicationAction.ShowPaywall;
                }

                return PublicationAction.StartDownload;
            }
        }

        /// <summary>
        /// True only above the progress threshold and when the stored replica status is Incomplete.
        /// With a threshold of 20, progress 35 and an incomplete replica, it returns true. A
        /// missing download record is logged and gives false.
        /// </summary>
        public async Task<bool> ShouldOpenReplicaViewerWhileDownloading(PublicationViewModel publication)
        {
            if (publication.DownloadInProgress && publication.PercentageComplete > _paperAppConfiguration.DownloadNavigatePercentage)
            {
                var downloadState = await _publicationDownloadInfoRepository.GetPublicationInfoData(publication.PublicationKey);

                if (downloadState != null && downloadState.ReplicaDownloadStatus == DownloadStatus.Incomplete)
                {
                    return true;
                }

                if (downloadState == null)
                {
                    Logger.Warning("Replica publication not found when opening reader.");
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as the replica check, but on the optimized status; CheckViewPublication calls
        /// this one first.
        /// </summary>
        public async Task<bool> ShouldOpenOptimizedViewerWhileDownloading(PublicationViewModel publication)
        {
            if (publication.DownloadInProgress && publication.PercentageComplete > _paperAppConfiguration.DownloadNavigatePercentage)
            {
                var downloadState = await _publicationDownloadInfoRepository.GetPublicationInfoData(publication.PublicationKey);

                if (downloadState != null && downloadState.OptimizedDownloadStatus == DownloadStatus.Incomplete)
                {
                    return true;
                }

                if (downloadState == null)
                {
                    Logger.Warning("Replica publication not found when opening reader.");
                }
            }
            return false;
        }

        /// <summary>
        /// True only when the format chosen in the read setting is downloaded; the other format
        /// being stored does not count.
        /// </summary>
        public bool ShouldOpenViewer(PublicationViewModel publication)
        {
            if (_publicationReadSetting.Value == PublicationReadValue.Replica && publication.IsDownloadedReplica)
            {
                return true;
            }

            if (_publicationReadSetting.Value == PublicationReadValue.Optimized && publication.IsDownloadedOptimized)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts the progress indicator only for a tap that will download: nothing is downloading
        /// yet, the preferred format is offered but not stored, and the device is online.
        /// </summary>
        public void PublishStartProgressEvent(PublicationViewModel publication)
        {
            if (!publication.DownloadInProgress)
            {
                if (
                    (publication.OptimizedAvailable && !publication.IsDownloadedOptimized && _publicationReadSetting.Value == PublicationReadValue.Optimized) ||
                    (publication.ReplicaAvailable && !publication.IsDownloadedReplica && _publicationReadSetting.Value == PublicationReadValue.Replica)
                )
                {
                    if (_connectivity.IsConnected)
                    {
                        this.Publish(new StartStopProgressEvent(publication.PublicationKey, true));
                    }
                }
            }
        }

        /// <summary>
        /// For open actions, the stop event is sent only when isInProgress is false, so a running
        /// download keeps its indicator. ShowPaywall always stops it. StartDownload and DoNothing
        /// leave it running, and any other action sends nothing.
        /// </summary>
        public void PublishStopProgressEvent(string publicationKey, bool isInProgress, PublicationAction action)
        {
            switch (action)
            {
                case PublicationAction.StartDownload:
                case PublicationAction.DoNothing:
                    break;
                case PublicationAction.OpenReplica:
                case PublicationAction.OpenOptimized:
                case PublicationAction.ShowPaywall:
                    if (!isInProgress || action == PublicationAction.ShowPaywall)
                    {
                        this.Publish(new StartStopProgressEvent(publicationKey, false));
                    }

                    break;
            }
        }

        /// <summary>
        /// A missing record fails with O01 or R01. For optimized, an empty folder path gives O03, a
        /// missing index file O02 and a missing table of contents O04. For replica, an empty
        /// ReplicaId gives R03. Each failure logs, alerts and returns false.
        /// </summary>
        public async Task<bool> CanOpenPublicationViewer(string publicationKey, bool optimized, bool downloadStillInProgress)
        {
            var infoData = await _publicationDownloadInfoRepository.GetPublicationInfoDataWithChildren(publicationKey);
            var info = infoData == null ? null : PublicationInfoDataMapper.ToInfoViewModel(infoData);

            if (info != null)
            {
                if (optimized)
                {
                    var publicationFolderPath = _folderManager.GetPublicationFolderPath(publicationKey);

                    if (string.IsNullOrEmpty(publicationFolderPath))
                    {
                        return LogError("O03", downloadStillInProgress);
                    }

                    // The index file path comes from the lazily created info container controller,
                    // which is built on its first use.
                    if (!_fileSystem.FileExists(_infoContainerController.Value.GetIndexFilePath(publicationFolderPath)))
                    {
                        return LogError("O02", downloadStillInProgress);
                    }

                    if (info.TableOfContent == null)
                    {
                        return LogError("O04", downloadStillInProgress);
                    }
                }
                else if (string.IsNullOrEmpty(info.ReplicaId))
                {
                    return LogError("R03", downloadStillInProgress);
                }
            }
            else
            {
                return LogError(optimized ? "O01" : "R01", downloadStillInProgress);
            }

            return true;
        }

        /// <summary>
        /// Uses Column_DisplayError_RetryDownload when downloadStillInProgress is false and
        /// Column_DisplayError otherwise, combined with the code. Always returns false, so callers
        /// can return its result directly.
        /// </summary>
        private bool LogError(string errorCode, bool downloadStillInProgress)
        {
            Logger.ErrorWithErrorCode(errorCode);
            _dialogService.ShowAlert(
                string.Empty,
                Logger.CreateUserMessage(downloadStillInProgress ? Resource.Column_DisplayError : Resource.Column_DisplayError_RetryDownload, errorCode),
                "Ok");

            return false;
        }
    }
}
