/*
 * Tracking vocabulary for data-layer events, split into nested classes: download action and
 * category keys, page-type values, and the viewer kind a publication is read in.
 */
namespace OBDEZA.MobileApps.PaperApp.Tracking
{
    public static class DataLayerConstants
    {
        /// <summary>
        /// Start and end action names for a download, mirroring the Downloadstart and Downloadend
        /// page types but spelled differently.
        /// </summary>
        public static class ActionKey
        {
            public const string DownloadStart = "DownloadPublicationStart";
            public const string DownloadEnd = "DownloadPublicationEnd";
        }

        public static class CategoryKey
        {
            public const string DownloadPublication = "DownloadPublication";
        }

        /// <summary>
        /// Values are lower case except paywallLogin, which keeps camel case; advertorial.clicked
        /// and article.share.click use dotted form.
        /// </summary>
        public static class PageType
        {
            public const string PageView = "pageview";
            public const string Detail = "detail";
            public const string AdvertisingSplash = "ad";
            public const string AdvertorialClicked = "advertorial.clicked";
            public const string ArticleShareClick = "article.share.click";
            public const string Downloadstart = "downloadstart";
            public const string Downloadend = "downloadend";
            public const string Close = "close";
            public const string Home = "home";
            public const string Menu = "menu";
            public const string PaywallLogin = "paywallLogin";
            public const string Paywall = "paywall";
            public const string Support = "support";
            public const string DeletePublication = "deletepublication";
            public const string Archive = "archive";
            public const string Publication = "publication";
            public const string Settings = "settings";
        }

        /// <summary>
        /// Distinguishes replica-viewer reading from desktop-optimized reading, matching the
        /// isReplica flags passed to the tracking factory.
        /// </summary>
        public static class PublicationApp
        {
            public const string ReplicaViewer = "replicaviewer";
            public const string DesktopOptimized = "desktopoptimized";
        }
    }
}
