/*
 * Declares the async persistence contract for publication categories, publication info records and
 * their pages, sections, replica sections and advertisements. Lookups use either the integer
 * PublicationInfoDataId or a string publication key or replica id. Several reads page through
 * results with an index and an optional page size. The write methods cover insert-or-replace,
 * update, marking a publication downloaded or deleted, deleting a publication with its related
 * data, and clearing or expiring stored data in bulk.
 */
namespace OBDEZA.MobileApps.Data.Repository
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.Data.Repository.Entities;

    public interface IPublicationDownloadInfoRepository
    {
        Task<List<PublicationCategoryData>> GetArchivePublicationCategories(int pageSize);

        /// <summary>
        /// pageSize is optional and may be null when the caller does not fix a page size.
        /// </summary>
        Task<PublicationCategoryData> GetPublicationCategory(int categoryCode, string categoryName, int? pageSize = null);

        Task<int> CountPublicationCategory(int categoryCode);

        Task<List<PublicationCategoryData>> GetAllPublicationCategories();

        /// <summary>
        /// index and pageSize select a slice of the category's publications, and pageSize may be
        /// null.
        /// </summary>
        Task<List<PublicationInfoData>> GetNextPublicationsForCategory(int categoryCode, string categoryName, int index, int? pageSize);

        Task<PublicationInfoData> GetPublicationInfoData(string publicationKey);

        Task<PublicationInfoData> GetPublicationInfoDataWithChildren(string publicationKey);

        Task<PublicationInfoData> GetPublicationInfoDataByReplicaId(string replicaId);

        Task<List<PublicationInfoData>> GetPublicationsForCategory(int categoryId);

        Task<List<PublicationInfoData>> GetPreviewPublicationsInfoData();

        Task<List<PublicationInfoData>> GetOfflinePublicationsInfoData();

        /// <summary>
        /// GetPageDataByPublication has four overloads. An int id with a page number and a string
        /// with a page number each return one page. An int id or a string key on its own returns
        /// every page as a list. Only the argument types pick the overload, so passing a string
        /// where an int was meant switches to a different lookup.
        /// </summary>
        Task<PublicationPageData> GetPageDataByPublication(int publicationId, int pageNumber);

        Task<List<OptimizedSectionData>> GetPublicationSections(int publicationInfoDataId);

        Task<List<ReplicaSectionData>> GetPublicationReplicaSections(int publicationInfoDataId);

        Task<List<AdheseData>> GetPublicationAdvertisements(int publicationInfoDataId);

        Task<List<PublicationPageData>> GetPageDataByPublication(string publicationKey);

        Task<List<PublicationPageData>> GetPublicationPageTableOfContentInfo(int publicationInfoDataId);

        Task<List<PublicationPageData>> GetPageDataByPublication(int publicationInfoDataId);

        Task<List<PublicationInfoData>> GetPublicationsOlderThanMaxDownloadKeepDate(System.DateTime maxDownloadKeepDate);

        Task<List<PublicationInfoData>> GetIncompletePublicationInfoData();

        /// <summary>
        /// optimized defaults to true when the caller omits it.
        /// </summary>
        Task MarkPublicationDownloaded(string publicationKey, bool optimized = true);

        Task InsertOrReplacePublicationInfo(PublicationInfoData publicationInfo);

        Task UpdatePublicationInfo(PublicationInfoData publicationInfo);

        Task SavePublicationPage(PublicationPageData publicationContent);

        Task MarkPublicationInfoDeletedAndDeletePages(PublicationInfoData publicationInfoDownloadData);

        Task DeletePublicationWithRelatedData(int publicationInfoDataId);

        Task<PublicationPageData> GetPageDataByPublication(string publicationInfoDataId, int pageNumber);

        Task<List<PublicationPageData>> GetPagesNotEmpty(string publicationKey, IEnumerable<int> pageNumbers);

        Task ClearPublicationData();

        Task RemoveExpiredPublications();

        Task UpdatePublicationCategories(List<PublicationCategoryData> categories);

        Task UpdatePublicationCategory(PublicationCategoryData category);
    }
}
