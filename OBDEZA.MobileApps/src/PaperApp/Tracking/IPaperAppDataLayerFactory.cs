/*
 * Contract that produces tracking payloads as string dictionaries. These cover download start and
 * end DataLayer objects, preference and settings events, paywall and support events, and page and
 * publication events for replica and optimized viewing. Methods named Append take an existing
 * dictionary plus page details. Most methods named Build with no dictionary parameter start from
 * nothing, while others take the publication's dictionary.
 */
using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Tracking.Data.Content;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;
using OBDEZA.MobileApps.PaperApp.Download;

namespace OBDEZA.MobileApps.PaperApp.Tracking
{
    public interface IPaperAppDataLayerFactory
    {
         /// <summary>
         /// Inputs for the download-start event: download type, replica flag and auto-download
         /// setting. correlationId appears in both the start and end builders, so both events of
         /// one download can carry the same id.
         /// </summary>
         DataLayer BuildStartDownloadDataLayer(
             IDictionary<string, string> dataLayer,
             DownloadType downloadType,
             string correlationId,
             bool isReplica,
             string autoDownloadSetting);

        /// <summary>
        /// The end event adds publication size in bytes as a long, so sizes beyond the int range
        /// fit, plus the total page count.
        /// </summary>
        DataLayer BuildEndDownloadDataLayer(
            IDictionary<string, string> dataLayer,
            long publicationSizeBytes,
            int totalPageNumbers,
            string correlationId,
            bool isReplica);

        /// <summary>
        /// Adds replica article data by merging the page dictionary with the publication dictionary
        /// for the given page.
        /// </summary>
        IDictionary<string, string> AppendArticleDataLayerReplica(
            IDictionary<string, string> dataLayer,
            IDictionary<string, string> publicationDataLayer,
            string publicationPage);

        /// <summary>
        /// These three preference builders return a concrete Dictionary, unlike the IDictionary
        /// returned by the other builders.
        /// </summary>
        Dictionary<string, string> BuildReadingPreference(PublicationReadValue preference);

        Dictionary<string, string> BuildRegionPreference(string city);

        Dictionary<string, string> BuildDownloadPreference(AutoDownload autoDownload, DownloadTime time);

        IDictionary<string, string> BuildPreviewPreference(bool value);

        IDictionary<string, string> BuildCloseApplication();

        /// <summary>
        /// Optimized page events take a page type and the previous UTS page URL, while replica page
        /// events take a publication page and a replica id.
        /// </summary>
        IDictionary<string, string> AppendPublicationPageOptimized(IDictionary<string, string> dataLayer, string pageType, string previousUtsPageUrl);

        IDictionary<string, string> AppendPublicationPageReplica(IDictionary<string, string> dataLayer, string publicationPage, string replicaId);

        IDictionary<string, string> BuildFirstRun();

        IDictionary<string, string> BuildPaywallLogin();

        IDictionary<string, string> BuildPaywall();

        IDictionary<string, string> BuildPayWallClose();

        IDictionary<string, string> BuildContactSupport();

        IDictionary<string, string> BuildPayWallPurchaseComplete(string productId);

        /// <summary>
        /// Publication-open events have separate optimized and replica variants, each taking the
        /// publication dictionary.
        /// </summary>
        IDictionary<string, string> BuildPublicationOpenEventOptimized(IDictionary<string, string> dataLayer);

        IDictionary<string, string> BuildPublicationOpenEventReplica(IDictionary<string, string> dataLayer);

        IDictionary<string, string> BuildAdClicked(string clickHref);

        IDictionary<string, string> BuildAdSplash();

        IDictionary<string, string> BuildHome();

        IDictionary<string, string> BuildArchiveClicked();

        IDictionary<string, string> BuildArticleShare(string articleId);

        /// <summary>
        /// Deleting one publication takes its dictionary, whereas deleting several takes none.
        /// </summary>
        IDictionary<string, string> BuildDeletePublication(IDictionary<string, string> dataLayer);

        IDictionary<string, string> BuildDeletePublications();

        IDictionary<string, string> OptimizedPublicationLoadedPageView(IDictionary<string, string> dataLayer);
    }
}
