/*
 * Supplies the archive screen's data. GetArchive first refreshes the local repository from the
 * server archive endpoint, then reads it back ordered by Sequence. Entries that sit in the
 * download queue are flagged as downloading. A refresh is skipped when offline, when another
 * refresh is running, or when the server hash equals the stored one. Paging within a category goes
 * through LoadNextPublicationsForCategory, which merges the next server page into the repository
 * before reading locally. The per-category has-more flags share one lock and are read through
 * HasMoreItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Interfaces;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Events;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Services.Helpers;
using PubSub;

namespace OBDEZA.MobileApps.PaperApp.Screens.Controllers
{
    public class PublicationArchiveContainerController : BaseController
    {
        private readonly IPublicationDownloadInfoRepository _publicationDownloadInfoRepository;
        private readonly IConnectivity _connectivity;
        private readonly IAppConfig _appConfig;
        private readonly IPreviewSetting _previewSetting;
        private readonly IPaperAppConfiguration _paperAppConfiguration;
        private readonly IJsonParser _jsonParser;
        private readonly IRest _restService;
        private readonly ICitySetting _citySetting;
        private readonly IDownloadQueueManager _queueDownloadManager;
        private readonly IPublicationMaintenanceService _publicationMaintenanceService;
        private readonly ILastUpdateDateSetting _lastUpdateDateSetting;
        /// <summary>
        /// Maps a category code to whether the server reports more publications. It is written both
        /// by the cache read and by the background category fetch, so every access takes
        /// _hasMoreItemsLocker.
        /// </summary>
        private readonly Dictionary<int, bool> _hasMoreItems;
        /// <summary>
        /// This is a plain flag without a lock. A call that arrives while a refresh is running
        /// returns at once instead of waiting, and its caller then reads whatever the database
        /// already holds.
        /// </summary>
        private bool _updateCacheInProgress;
        private readonly object _hasMoreItemsLocker = new object();

        public PublicationArchiveContainerController(
            IPublicationDownloadInfoRepository publicationDownloadInfoRepository,
            IConnectivity connectivity,
            IPaperAppConfiguration paperAppConfiguration,
            IAppConfig appconfig,
            IPreviewSetting previewsetting,
            IJsonParser jsonParser,
            IRest rest,
            ICitySetting citySetting,
            IDownloadQueueManager queueDownloadManager,
            IPublicationMaintenanceService publicationMaintenanceService,
            ILastUpdateDateSetting lastUpdateDateSetting)
        {
            _citySetting = citySetting;
            _publicationDownloadInfoRepository = publicationDownloadInfoRepository;
            _connectivity = connectivity;
            _paperAppConfiguration = paperAppConfiguration;
            _appConfig = appconfig;
            _previewSetting = previewsetting;
            _jsonParser = jsonParser;
            _restService = rest;
            _queueDownloadManager = queueDownloadManager;
            _publicationMaintenanceService = publicationMaintenanceService;
            _lastUpdateDateSetting = lastUpdateDateSetting;
            // Publications removed from the UI are also deleted from the repository through
            // RemovePublication.
            this.Subscribe<RemovePublicationFromUiEvent>(RemovePublication);
            _hasMoreItems = new Dictionary<int, bool>();
        }
 
        /// <summary>
        /// Cancellation is checked around both steps. A refresh that fails for any other reason is
        /// swallowed inside UpdateArchiveCache, so the database contents are still returned.
        /// </summary>
        public async Task<PublicationArchiveViewModel> GetArchive(CancellationToken token = default)
        {
            token.ThrowIfCancellationRequested();

            await UpdateArchiveCache(token);

            token.ThrowIfCancellationRequested();

            return await GetArchiveFromDatabase(token);
        }

        /// <summary>
        /// Reads only local data and makes no network call. It returns null when the repository
        /// holds no categories.
        /// </summary>
        public async Task<PublicationArchiveViewModel> GetArchiveFromDatabase(CancellationToken token = default)
        {
            token.ThrowIfCancellationRequested();

            var post = await GetArchiveFromCache(token);

            token.ThrowIfCancellationRequested();

            return MapToDownloadQueue(post);
        }
        
        public async Task UpdateArchiveCache(CancellationToken token = default)
        {
            if (!_connectivity.IsConnected || _updateCacheInProgress)
            {
                return;
            }

            _updateCacheInProgress = true;

            try
            {
                token.ThrowIfCancellationRequested();

                var result = await Get(_paperAppConfiguration.DefaultPagesize, token);

                // When the server hash matches the last stored one, nothing is written. A failed
                // fetch yields an empty list without categories, so nothing is persisted in either
                // branch.
                if (result.Hash != _lastUpdateDateSetting.LastUpdateArchiveHash)
                {
                    token.ThrowIfCancellationRequested();
                    if (result?.Categories != null && result.Categories.Any())
                    {
                        var data = PublicationArchiveListMapper.ToData(result);

                        token.ThrowIfCancellationRequested();

                        await _publicationDownloadInfoRepository.UpdatePublicationCategories(data);

                        // The hash is stored only after the repository write has returned and only
                        // when categories were present. A response with a new hash but no
                        // categories is therefore fetched again on the next call.
                        _lastUpdateDateSetting.LastUpdateArchiveHash = result.Hash;
                    }
                }
                else
                {
                    Logger.Trace($"Skip archive update. Hash {result.Hash} not changed compared to previous update.");
                }
            }
            catch (OperationCanceledException)
            {
                // Clearing the stored hash makes the next refresh write the data even if the
                // server hash has not changed. The cancellation is rethrown to the caller.
                _lastUpdateDateSetting.LastUpdateArchiveHash = string.Empty;
                throw;
            }
            catch (Exception e)
            {
                // Other errors are logged and not rethrown, and the cleared hash forces a full
                // write next time.
                _lastUpdateDateSetting.LastUpdateArchiveHash = string.Empty;
                Logger.WarningWithErrorCode("G30", e);
            }
            finally
            {
                // The flag is reset in finally so that a cancelled or failed refresh does not
                // block later ones.
                _updateCacheInProgress = false;
            }
        }

        public Task ClearPublications()
        {
            return _publicationMaintenanceService.DeleteAllPublications();
        }

        /// <summary>
        /// Returns an empty list when the category is null or unknown locally, when the page has no
        /// publications, or on any exception. Otherwise it merges the server page into the
        /// repository first and then reads the requested page from local storage.
        /// </summary>
        public async Task<List<PublicationViewModel>> LoadNextPublicationsForCategory(PublicationCategoryViewModel category, int index)
        {
            try
            {
                if (category == null)
                {
                    return new List<PublicationViewModel>();
                }

                var currentCategory = await _publicationDownloadInfoRepository.GetPublicationCategory(category.Code, category.Name, _paperAppConfiguration.DefaultPagesize);

                if (currentCategory == null)
                {
                    Logger.Error("Category not found in our database.", category);
                    return new List<PublicationViewModel>();;
                }

                // For example, index 1 asks the server for page number 2 of this category.
                await UpdateArchiveCacheCategory(currentCategory, index+1); // index + 1 because we load the first publications via Archive API. So every other page we need more than that page
                var pubs = await _publicationDownloadInfoRepository.GetNextPublicationsForCategory(category.Code, category.Name, index, _paperAppConfiguration.DefaultPagesize);

                if (pubs != null && pubs.Any())
                {
                    return pubs.ToViewModel().ToList();
                }
            }
            catch (Exception ex)
            {
                Logger.WarningWithErrorCode("G30", ex);
            }
            return new List<PublicationViewModel>();
        }

        /// <summary>
        /// A code that was never recorded reports false. A category can therefore only be paged
        /// after the cache read or a category fetch has set its flag.
        /// </summary>
        public bool HasMoreItems(int categoryCode)
        {
            lock (_hasMoreItemsLocker)
            {
                return _hasMoreItems.ContainsKey(categoryCode) && _hasMoreItems[categoryCode];
            }
        }

        private PublicationArchiveViewModel MapToDownloadQueue(PublicationArchiveViewModel model)
        {
            // The model is returned unchanged, possibly null, when the queue is null or empty.
            if (_queueDownloadManager.Queue != null && model != null && _queueDownloadManager.Queue.Any())
            {
                foreach (var category in model.ArchivePublications)
                {
                    foreach (var pub in _queueDownloadManager.Queue)
                    {
                        // A match compares the view model's publication key with the queued item's
                        // URL. Each category is scanned once per queued item.
                        var pubInCategory = category.Value?.FirstOrDefault(p => p.PublicationKey == pub.PublicationUrl);
                        if (pubInCategory != null)
                        {
                            pubInCategory.DownloadInProgress = true;
                            // A queued item shows as in progress starting from the downloader's
                            // StartPageCount, not from a live percentage.
                            pubInCategory.PercentageComplete = Download.BaseDownloader.StartPageCount;
                        }
                    }
                }
            }
        
            return model;
        }

        private async Task<PublicationArchiveViewModel> GetArchiveFromCache(CancellationToken token = default)
        {
            token.ThrowIfCancellationRequested();

            PublicationArchiveViewModel archiveList = null;
            var publicationCategories = await _publicationDownloadInfoRepository.GetArchivePublicationCategories(_paperAppConfiguration.DefaultPagesize);

            token.ThrowIfCancellationRequested();

            // The view model follows the categories' Sequence order, and it is null when the
            // repository returned no categories.
            var orderedCategories = publicationCategories.OrderBy(x => x.Sequence).ToList();
            if (orderedCategories != null && publicationCategories.Any())
            {
                archiveList = orderedCategories.ToPublicationArchiveViewModel();
                // Records or overwrites each category's has-more flag from the stored data. A
                // cancellation inside the loop throws out of the lock, and flags already written
                // stay in place.
                lock (_hasMoreItemsLocker)
                {
                    foreach (var currentCategory in publicationCategories)
                    {
                        token.ThrowIfCancellationRequested();

                        if (_hasMoreItems.ContainsKey(currentCategory.Code))
                        {
                            _hasMoreItems[currentCategory.Code] = currentCategory.HasMoreItems;
                        }
                        else
                        {
                            _hasMoreItems.Add(currentCategory.Code, currentCategory.HasMoreItems);
                        }
                    }
                }
            }

            return archiveList;
        }
        
        /// <summary>
        /// Runs on the thread pool, which is why the inner await uses ConfigureAwait(false).
        /// Nothing happens when the category is null, the device is offline, or the server call
        /// failed, since Get returns null in that case.
        /// </summary>
        private async Task UpdateArchiveCacheCategory(PublicationCategoryData currentCategory, int index)
        {
            await Task.Run(async () =>
            {
                if (currentCategory == null)
                {
                    return;
                }

                if (!_connectivity.IsConnected)
                {
                    return;
                }

                try
                {
                    var apiCategory = await Get(currentCategory.Code, currentCategory.Name, index, _paperAppConfiguration.DefaultPagesize).ConfigureAwait(false);

                    if (apiCategory?.Category?.PublicationList?.Publications == null)
                    {
                        return;
                    }

                    var publicationsToPersist = new List<PublicationInfoData>();
                    foreach (var publication in apiCategory.Category.PublicationList.Publications)
                    {
                        // Keeps server publications that have a non-empty URL matching no stored
                        // publication key. An empty stored list keeps every such publication, and
                        // a null stored list keeps none.
                        if (currentCategory.Publications != null && !string.IsNullOrEmpty(publication.Url) && currentCategory.Publications.All(p => p?.PublicationKey != null && p.PublicationKey != publication.Url))
                        {
                            var publicationData = PublicationMapper.ToData(publication);
                            publicationsToPersist.Add(publicationData);
                        }
                    }

                    if (publicationsToPersist.Any())
                    {
                        // The category object handed to the repository carries only the new
                        // publications, replacing the list it was loaded with.
                        currentCategory.Publications = publicationsToPersist;
                        await _publicationDownloadInfoRepository.UpdatePublicationCategory(currentCategory);
                    }

                    lock (_hasMoreItemsLocker)
                    {
                        // The flag is set from the server response even when nothing new was
                        // persisted. After an exception the previous flag stays.
                        _hasMoreItems[currentCategory.Code] = apiCategory.Category.PublicationList.HasMoreItems;
                    }
                }
                catch (Exception e)
                {
                    Logger.WarningWithErrorCode("G30", e);
                }
            });
        }

        private void RemovePublication(RemovePublicationFromUiEvent e)
        {
            // The task is not awaited, so the handler returns before deletion finishes and the
            // publisher does not see exceptions thrown inside it. A key present in several
            // categories is deleted once per category.
            Task.Run(async () =>
            {
                var archviedCategories = await _publicationDownloadInfoRepository.GetArchivePublicationCategories(_paperAppConfiguration.DefaultPagesize);
                foreach (var archviedCategory in archviedCategories)
                {
                    var publication = archviedCategory.Publications.FirstOrDefault(x => x.PublicationKey == e.PublicationKey);
                    if (publication != null)
                    {
                        await _publicationDownloadInfoRepository.DeletePublicationWithRelatedData(publication.Id);
                    }
                }
            });
        }

        /// <summary>
        /// Fetches the archive overview for the stored zip code. The token is checked before and
        /// after the request but is not passed to GetWithRetry, so a request already under way
        /// still completes. Other errors are logged and an empty PublicationArchiveList is
        /// returned.
        /// </summary>
        private async Task<PublicationArchiveList> Get(int pageSize, CancellationToken token = default)
        {
            try
            {
                // bool.ToString yields True or False, which is lower-cased here to true or false
                // for the query string.
                var url = _appConfig.ApiVersionURL + $"/publication/archive/{GetZipCodeSetting()}?pageSize={pageSize}&preview={_previewSetting.Enabled.ToString().ToLower()}&showExpired=true";
                token.ThrowIfCancellationRequested();
                var jsonResult = await _restService.GetWithRetry(url.SanitizeIllegalUriCharacters(), true, applicationType: "application/json");
                token.ThrowIfCancellationRequested();

                return _jsonParser.ParseJson<PublicationArchiveList>(jsonResult);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Get archive failed");
                return new PublicationArchiveList() ;
            }
        }

        /// <summary>
        /// Fetches one page of a single category without a cancellation token. Any error is logged
        /// and becomes null, which the caller treats as nothing to merge.
        /// </summary>
        private async Task<PublicationArchiveMoreInCategory> Get(int categoryCode, string categoryName, int pageIndex, int pageSize)
        {
            try
            {
                var url = string.Format(_appConfig.ApiVersionURL + $"/publication/archive/{categoryCode}/{GetZipCodeSetting()}?pageNumber={pageIndex}&pageSize={pageSize}&preview={_previewSetting.Enabled.ToString().ToLower()}&showExpired=true");
                
                var jsonResult = await _restService.GetWithRetry(url.SanitizeIllegalUriCharacters(), true, applicationType: "application/json").ConfigureAwait(false);
                return _jsonParser.ParseJson<PublicationArchiveMoreInCategory>(jsonResult);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Get more items in archive failed");
                return null;
            }
        }

        /// <summary>
        /// The zip code becomes a path segment of both archive URLs.
        /// </summary>
        private string GetZipCodeSetting()
        {
            return _citySetting.ZipCode;
        }
    }
}
