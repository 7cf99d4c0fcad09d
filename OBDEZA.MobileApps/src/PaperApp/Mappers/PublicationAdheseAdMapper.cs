/*
 * Maps service ad models to stored advertisement entities, copying only the creative id.
 */
using System.Linq;
using System.Collections.Generic;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Data.Repository.Entities;

namespace OBDEZA.MobileApps.PaperApp.Mappers {
    public static class PublicationAdheseAdMapper {
        public static PublicationAdvertisementData ToEntity(this PublicationAdheseAd source) {

            return new PublicationAdvertisementData() {
                CreativeId = source.CreativeId,
            };
        }

        public static IEnumerable<PublicationAdvertisementData> ToEntity(this IEnumerable<PublicationAdheseAd> source) {
            // This mapper is lazy, unlike the others: the mapping reruns on each enumeration.
            return source.Select(x => x.ToEntity());
        }
    }
}
