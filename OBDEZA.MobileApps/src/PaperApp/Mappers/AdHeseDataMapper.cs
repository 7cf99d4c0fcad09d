/*
 * Copies stored ad records into view models for display, one at a time or as a list. Every field
 * is copied as is, including the portrait and landscape image paths and URIs.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Data.Repository.Entities;

namespace OBDEZA.MobileApps.PaperApp.Mappers {

    public static class AdHeseDataMapper {

        public static AdvertisementViewModel ToViewModel(this AdheseData source) {
            return new AdvertisementViewModel() {
                ImagePath = source.ImageFilePath,
                ImageUri = source.ImageUri,
                ImagePathLandscape = source.ImageFilePathLandscape,
                ImageUriLandscape = source.ImageUriLandscape,
                TrackerHref = source.TrackerHref,
                ClicksHref = source.ClicksHref,
                Page = source.Page,
                TargetType = source.TargetType
            };
        }

        public static List<AdvertisementViewModel> ToViewModel(this IEnumerable<AdheseData> source) {
            // A null sequence yields null, not an empty list, and the list is built eagerly.
            return source?.Select(x => x.ToViewModel()).ToList();
        }
    }
}
