/*
 * Maps stored page entities to the view models used for page content, the table of content and the
 * web reader's script bridge. Each model copies only the fields that its screen needs. The page's
 * data layer is kept as JSON text and parsed back into a string dictionary here. The collection
 * overloads return null for null input and otherwise a materialized list in source order.
 */
namespace OBDEZA.MobileApps.PaperApp.Mappers
{
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
    using OBDEZA.MobileApps.PaperApp.Screens.ViewModels.WebreaderBridge;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Publication Mapper class.
    /// </summary>
    public static class PublicationPageDataMapper
    {
        /// <summary>
        /// Each call parses DataLayer again, so repeated mapping of the same page repeats the JSON
        /// work.
        /// </summary>
        public static PublicationContentViewModel ToPublicationContentViewModel(this PublicationPageData source)
        {
            return new PublicationContentViewModel
            {
                Body = source.Body,
                DataLayer = string.IsNullOrEmpty(source.DataLayer) ? new Dictionary<string, string>() : JsonConvert.DeserializeObject<Dictionary<string, string>>(source.DataLayer),
                AdheseAds = source.AdheseAds.ToViewModel(),
                ExternalId = source.ExternalId,
                PageNumber = source.PageNumber,
                DownloadComplete = source.DownloadComplete
            };
        }

        public static TableOfContentViewModel ToTableOfContentViewModel(this PublicationPageData source)
        {
            return new TableOfContentViewModel()
            {
                PageId = source.ExternalId,
                PageNumber = source.PageNumber,
                Section = source.Section
            };
        }

        /// <summary>
        /// Carries only id, page number and body, the fields sent to the web reader.
        /// </summary>
        public static PublicationContentJavaScriptViewModel ToJavaScriptViewModel(this PublicationPageData source)
        {
            return new PublicationContentJavaScriptViewModel()
            {
                ExternalId = source.ExternalId,
                PageNumber = source.PageNumber,
                Body = source.Body
            };
        }

        public static List<PublicationContentViewModel> ToPublicationContentViewModel(this IEnumerable<PublicationPageData> source)
        {
            // Null in gives null out, not an empty list.
            if (source == null)
            {
                return null;
            }

            return source.Select(x => x.ToPublicationContentViewModel()).ToList();
        }

        /// <summary>
        /// Keeps source order; no sorting by page number is done here.
        /// </summary>
        public static List<TableOfContentViewModel> ToTableOfContentViewModel(this IEnumerable<PublicationPageData> source)
        {
            if (source == null)
            {
                return null;
            }

            return source.Select(x => x.ToTableOfContentViewModel()).ToList();
        }
    }
}
