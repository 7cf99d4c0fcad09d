/*
 * Builds a vitrine-type category entity from a publication overview, named by the caller.
 */
namespace OBDEZA.MobileApps.PaperApp.Mappers
{
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.Services.Models;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;

    public static class PublicationOverviewMapper
    {
        public static PublicationCategoryData ToData(this PublicationOverview source, string categoryName)
        {
            // A missing PublicationList or Publications gives an empty list and HasMoreItems
            // false; a missing data layer becomes an empty string rather than JSON "null".
            return new PublicationCategoryData()
            {
                Name = categoryName,
                CategoryType = CategoryType.Vitrine,
                Publications = source.PublicationList?.Publications != null ? PublicationMapper.ToData(source.PublicationList.Publications).ToList() : new List<PublicationInfoData>(),
                HasMoreItems = source.PublicationList?.HasMoreItems ?? false,
                DataLayer = (source.DataLayer == null) ? string.Empty : JsonConvert.SerializeObject(source.DataLayer)
            };
        }
    }
}
