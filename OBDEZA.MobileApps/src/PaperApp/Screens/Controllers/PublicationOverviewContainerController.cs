/*
 * Keeps a locally stored "most recent" publication overview in step with the server and turns it
 * into the view model the overview screen shows. GetVitrine first refreshes the store through
 * UpdateVitrineCache, then reads it back with GetVitrineFromDatabase. That read maps the stored
 * category, flags publications already waiting in the download queue and applies grid sizes. The
 * refresh asks the REST service for the current zip code and preview flag, and rewrites the stored
 * category only when the response hash changed or the category holds no rows. A zip code change
 * only sets ShouldRefreshVitrine, which stays set until RegionUpdateFinished clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Interfaces;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Download.Models;
using OBDEZA.MobileApps.PaperApp.Helpers;
using OBDEZA.MobileApps.PaperApp.Helpers.Grid;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Screens.Controllers
{
    public class PublicationOverviewContainerController : BaseController
    {
        private readonly IRestService<PublicationOverview> _publicationOverviewService;
        private readonly IPreviewSetting _previewSetting;
        private readonly IPublicationDownloadInfoRepository _publicationDownloadInfoRepository;
        private readonly IAppConfig _appConfig;
        private readonly IConnectivity _connectivity;
        private readonly IDownloadQueueManager _queueDownloadManager;
        private readonly IGridLayoutConfiguration _gridLayoutConfiguration;
        private readonly ICitySetting _citySetting;
        private readonly IPublicationMaintenanceService _publicationMaintenanceService;
        private readonly ILastUpdateDateSetting _lastUpdateDateSetting;
        /// <summary>
        /// Set for the duration of UpdateVitrineCache so a call arriving while one is running
        /// returns at once; it is reset in the finally block, so a failed request does not block
        /// later refreshes.
        /// </summary>
        private bool _updateCacheInProgress;

        /// <summary>
        /// This code and the name below identify the vitrine category in the repository: the
        /// refresh stores publications under the name, and the database read looks the category up
        /// with both.
        /// </summary>
        public readonly int VitrineCategoryCode = 0;
        public readonly string VitrineCategoryName = "Meest recent";

        /// <summary>
        /// Set to true only by OnZipCodeChanged and back to false only by RegionUpdateFinished;
        /// nothing in this class reads it, so callers decide when to act on it.
        /// </summary>
        public bool ShouldRefreshVitrine { get; set; }

        public string LastRefreshTimeText
        {
            get
            {
                // The stored UTC time is shown in local time as day, abbreviated month, two-digit
                // year, then hours and minutes joined by a dot in 24-hour form, and the whole
                // text, label included, is uppercased.
                return (DisplayValues.Last_update_datetime + " " + _lastUpdateDateSetting.LastUpdateDate.ToLocalTime().ToString("d MMM yy, HH.mm")).ToUpper();
            }
        }

        public PublicationOverviewContainerController(IRestService<PublicationOverview> publicationOverviewService, 
            IPreviewSetting previewSetting,
            IPublicationDownloadInfoRepository publicationDownloadInfoRepository,
            IAppConfig appConfig, 
            IConnectivity connectivity, 
            IDownloadQueueManager queueDownloadManager,
            ICitySetting citySetting,
            IGridLayoutConfiguration gridLayoutConfiguration,
            IPublicationMaintenanceService publicationMaintenanceService,
            ILastUpdateDateSetting lastUpdateDateSetting)
        {
            _citySetting = citySetting;
            _publicationOverviewService = publicationOverviewService;
            _previewSetting = previewSetting;
            _publicationDownloadInfoRepository = publicationDownloadInfoRepository;
            _appConfig = appConfig;
            _connectivity = connectivity;
            _queueDownloadManager = queueDownloadManager;
            _gridLayoutConfiguration = gridLayoutConfiguration;
            _publicationMaintenanceService = publicationMaintenanceService;
            _lastUpdateDateSetting = lastUpdateDateSetting;

            // A zip code change does not fetch anything here; it only marks the vitrine as needing
            // a refresh.
            _citySetting.ZipCodeChanged += OnZipCodeChanged;
        }

        /// <summary>
        /// Retrieve the vitrine
        /// </summary>
        public async Task<PublicationOverviewViewModel> GetVitrine()
        {
            // The refresh may return early when offline or already running, and it swallows
            // errors, so the read below then returns whatever was stored before.
            await UpdateVitrineCache();
            return await GetVitrineFromDatabase();
        }

        public async Task<PublicationOverviewViewModel> GetVitrineFromDatabase()
        {
            // When the repository returns null, meaning nothing is stored yet, the method returns
            // null and no queue flags or sizes are applied.
            var data =  await _publicationDownloadInfoRepository.GetPublicationCategory(VitrineCategoryCode, VitrineCategoryName);
            if (data != null)
            {
                var vitrineCategory = PublicationCategoryDataMapper.ToPublicationOverviewViewModel(data);
                // Queue flags are applied first and sizes second; both change the same view model
                // object in place.
                var queued = MapToDownloadQueue(vitrineCategory);
                SetSizes(queued);

                return queued;
            }
            return null;
        }

        /// <summary>
        /// Deletes all the publications.
        /// </summary>
        public Task ClearPublications()
        {
            return _publicationMaintenanceService.DeleteAllPublications();
        }

        public void RegionUpdateFinished()
        {
            ShouldRefreshVitrine = false;
        }

        public async Task UpdateVitrineCache()
        {
            if (!_connectivity.IsConnected)
                return;

            if (_updateCacheInProgress)
                return;

            _updateCacheInProgress = true;
            // A trailing slash on the configured base is trimmed before "/publication/" is
            // appended, so the URL never gets a double slash; bool.ToString gives "True" or
            // "False", hence the lowercasing to "true" or "false".
            var url =
                $"{(_appConfig.ApiVersionURL.TrimEnd('/'))}/publication/{GetZipCodeSetting()}?preview={_previewSetting.Enabled.ToString().ToLower()}";

            try
            {
                var publicationOverview = await _publicationOverviewService.Get(url, true);
                // The || short-circuits, so the row count is only queried when the hashes match.
                // Example: hashes equal but the category was emptied by ClearPublications, so the
                // count is 0 and the category is written again.
                if (publicationOverview != null &&
                    (_lastUpdateDateSetting.LastUpdateVitrineHash != publicationOverview.Hash ||
                     await _publicationDownloadInfoRepository.CountPublicationCategory(VitrineCategoryCode) == 0))
                {
                    var publications =
                        PublicationOverviewMapper.ToData(publicationOverview, VitrineCategoryName);

                    await _publicationDownloadInfoRepository.UpdatePublicationCategory(publications);
                    // The hash is saved only after the repository write completes, so if the write
                    // throws, the next response is compared against the older hash.
                    _lastUpdateDateSetting.LastUpdateVitrineHash = publicationOverview.Hash;
                }
                // Set after every request that does not throw, including a null response or an
                // unchanged hash, so LastRefreshTimeText reflects the last successful contact
                // rather than the last data change.
                _lastUpdateDateSetting.LastUpdateDate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                // Failures are logged instead of thrown, so GetVitrine still reads the store; the
                // saved hash is reset here, and LastUpdateDate keeps its previous value.
                _lastUpdateDateSetting.LastUpdateVitrineHash = string.Empty;
                MobileApps.Utilities.Diagnostics.Logger.WarningWithErrorCode("G31", ex);
            }
            finally
            {
                _updateCacheInProgress = false;
            }
        }

        private void OnZipCodeChanged(object sender, EventArgs e)
        {
            ShouldRefreshVitrine = true;
        }

        /// <summary>
        /// Only applies when the layout uses a single full-screen cover; otherwise sizes stay as
        /// the mapper set them. Example: with 4 publications, index 0 becomes ExtraLarge and
        /// GetRange(1, 3) covers the other three, which become Small.
        /// </summary>
        private void SetSizes(PublicationOverviewViewModel overview)
        {
            if (!_gridLayoutConfiguration.SingleFullScreenCover)
                return;

            if (overview.Publications.Count > 0)
            {
                overview.Publications.First().Size = GridLayoutCoverSize.ExtraLarge;
            }

            if (overview.Publications.Count > 1)
            {
                foreach (var vitrinePublication in overview.Publications.GetRange(1, overview.Publications.Count - 1))
                {
                    vitrinePublication.Size = GridLayoutCoverSize.Small;
                }
            }
        }

        /// <summary>
        /// Marks publications that match a queued download so the grid shows them as downloading
        /// from the start. A null queue returns the model unchanged, a null model gives null, and
        /// publications with no queued match are left untouched.
        /// </summary>
        private PublicationOverviewViewModel MapToDownloadQueue(PublicationOverviewViewModel model)
        {
            if (_queueDownloadManager.Queue == null)
                return model;

            if (model == null)
                return null;

            if (!_queueDownloadManager.Queue.Any())
                return model;

            foreach (QueuedDownload pub in _queueDownloadManager.Queue)
            {
                // Matching compares the publication key with the queued download URL; only the
                // first publication with that key is flagged, and a queued download without a
                // match is skipped.
                var modelPub = model.Publications?.FirstOrDefault(p => p.PublicationKey == pub.PublicationUrl);
                if (modelPub != null)
                {
                    modelPub.DownloadInProgress = true;
                    // Progress starts at BaseDownloader.StartPageCount instead of zero, using the
                    // downloader's own starting value.
                    modelPub.PercentageComplete = BaseDownloader.StartPageCount;
                }
            }
            return model;
        }

        private string GetZipCodeSetting()
        {
            return _citySetting.ZipCode;
        }
    }
}
