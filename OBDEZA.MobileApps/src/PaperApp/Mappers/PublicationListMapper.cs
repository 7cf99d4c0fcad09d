/*
 * Converts a fetched publication list into local entities, one per publication via
 * PublicationMapper.ToData.
 */
namespace OBDEZA.MobileApps.PaperApp.Mappers
{
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.Services.Models;
    using System.Collections.Generic;
    using System.Linq;

    public static class PublicationListMapper
    {
        public static IEnumerable<PublicationInfoData> ToData(this PublicationList source)
        {
            // A null or empty Publications list gives an empty list rather than null, so callers
            // can enumerate the result directly.
            if (source.Publications == null ||
                source.Publications.Count == 0)
            {
                return new List<PublicationInfoData>();
            }

            return source.Publications.Select(p => p.ToData()).ToList();
        }
    }
}
