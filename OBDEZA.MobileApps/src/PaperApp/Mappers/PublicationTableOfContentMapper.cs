/*
 * Converts table-of-content entries from the service into page entities linked to a stored
 * publication, used by PublicationInfoMapper while merging pages.
 */
namespace OBDEZA.MobileApps.PaperApp.Mappers
{
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.Services.Models;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Table Of Content Mapper class.
    /// </summary>
    public static class PublicationTableOfContentMapper
    {
        /// <summary>
        /// PageId is stored as ExternalId, and the link is the publication's Id read at call time,
        /// so an unassigned Id is copied as it is.
        /// </summary>
        public static PublicationPageData ToEntity(this PublicationTableOfContent source, PublicationInfoData publicationInfoData)
        {
            return new PublicationPageData()
            {
                ExternalId = source.PageId,
                PageNumber = source.PageNumber,
                Section = source.Section,
                Url = source.Url,
                PublicationInfoDataId = publicationInfoData.Id
            };
        }

        /// <summary>
        /// Lazy: the entities are created only on enumeration and again on every enumeration.
        /// </summary>
        public static IEnumerable<PublicationPageData> ToEntity(this IEnumerable<PublicationTableOfContent> source, PublicationInfoData publicationInfoData)
        {
            return source.Select(x => x.ToEntity(publicationInfoData));
        }
    }
}
