/*
 * Turns ad info into stored ad records. It derives a local image file path for each orientation
 * under a given asset folder, built from the page and the image URI's extension.
 */
using System.Linq;
using OBDEZA.MobileApps.PaperApp.Advertisement;
using System.Collections.Generic;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.Components.Helpers;
using System.IO;
using System;

namespace OBDEZA.MobileApps.PaperApp.Mappers {
    public static class AdInfoMapper {


        /// <summary>
        /// Each file path comes from the page and its own image URI. A missing URI gives an
        /// empty path.
        /// </summary>
        public static AdheseData ToData(this AdInfo source, string assetPath) {

            return new AdheseData() {
                ClicksHref = source.ClicksHref,
                TrackerHref = source.TrackerHref,
                Page = source.Page,
                ImageUri = source.ImageUri,
                ImageUriLandscape = source.ImageUriLandscape,
                ImageFilePath = BuildImageFilePath(assetPath, source.Page, source.ImageUri, "portrait"),
                ImageFilePathLandscape = BuildImageFilePath(assetPath, source.Page, source.ImageUriLandscape, "landscape"),
            };
        }

        /// <summary>
        /// Example: assetPath /ads, page 3 and portrait, with a URI whose extension helper gives
        /// jpg, yield /ads/3_portrait.jpg; with no extension the path falls back to
        /// /ads/3_portrait.png.
        /// </summary>
        static string BuildImageFilePath(string assetPath, string pageNumber, string imageUri, string rotation) {
            if (string.IsNullOrEmpty(imageUri)) {
                return string.Empty;
            }

            // A relative or malformed URI string makes the Uri constructor throw
            // UriFormatException, which is not caught here.
            var fileExtension = new Uri(imageUri).GetFileExtensionFromUrl();
            if (string.IsNullOrEmpty(fileExtension)) {
                return Path.Combine(assetPath, $"{pageNumber}_{rotation}.png");
            } else {

                return Path.Combine(assetPath, $"{pageNumber}_{rotation}.{fileExtension}");
            }


        }

        public static IEnumerable<AdheseData> ToData(this IEnumerable<AdInfo> source, string assetPath) {
            // There is no null check here, unlike the view-model mappers. The list is built
            // eagerly, so paths are computed once.
            return source.Select(x => x.ToData(assetPath)).ToList();
        }
    }
}
