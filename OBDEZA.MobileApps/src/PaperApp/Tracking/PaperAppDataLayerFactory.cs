/*
 * Builds string key/value tracking data layers for the paper app's screens and events: downloads,
 * replica and optimized publication views, settings changes, paywall, ads and navigation. The
 * methods differ in how they treat their input. Some create a new dictionary, some copy the one
 * passed in, and some change the caller's dictionary in place and return that same object. Callers
 * that reuse a dictionary need to know which kind they call. Only the two download builders wrap
 * their result through CreateDataLayer from the base class; the rest return plain dictionaries.
 * Booleans converted with bool.ToString read "True" or "False", while literal flags such as
 * page_secure are lowercase.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Tracking.Data.Content;
using OBDEZA.MobileApps.Components.Tracking.Data.User;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.PaperApp.Tracking
{
    public class PaperAppDataLayerFactory : DataLayerFactory, IPaperAppDataLayerFactory
    {
        public PaperAppDataLayerFactory(
            IBrandConfig brandConfig,
            IDeviceInformation deviceInformation,
            IAuthenticationService authenticationService,
            IAuthenticationConfiguration authenticationConfiguration) : base(deviceInformation, authenticationService, brandConfig, authenticationConfiguration)
        {
        }

        /// <summary>
        /// Writes the download keys into the caller's dictionary before wrapping it, so that
        /// dictionary keeps them afterwards. download_isautomatic is "True" only for
        /// DownloadType.FromPush, and every other download type gives "False".
        /// </summary>
        public DataLayer BuildStartDownloadDataLayer(IDictionary<string, string> dataLayer, DownloadType downloadType, string correlationId, bool isReplica, string autoDownloadSetting)
        {
            dataLayer["event_category"] = "DownloadPublication";
            dataLayer["event_action"] = "DownloadPublicationStart";
            dataLayer["page_type"] = "downloadstart";
            dataLayer["download_correlationid"] = correlationId;
            dataLayer["download_isreplica"] = isReplica.ToString();
            dataLayer["autodownloadsetting"] = autoDownloadSetting;
            dataLayer["page_secure"] = "true";
            dataLayer["app_referrerurl"] = Brandconfig.TrackingURL; 
            dataLayer["download_isautomatic"] = (downloadType == DownloadType.FromPush).ToString();
            return CreateDataLayer(dataLayer);
        }

        /// <summary>
        /// Like the start builder, this changes the caller's dictionary in place; size and page
        /// count are written as plain decimal strings.
        /// </summary>
        public DataLayer BuildEndDownloadDataLayer(IDictionary<string, string> dataLayer, long publicationSizeBytes, int totalPageNumbers, string correlationId, bool isReplica)
        {
            dataLayer["event_category"] = "DownloadPublication";
            dataLayer["event_action"] = "DownloadPublicationEnd";
            dataLayer["page_type"] = "downloadend";
            dataLayer["download_correlationid"] = correlationId;
            dataLayer["download_isreplica"] = isReplica.ToString();
            dataLayer["download_publicationsizeinbytes"] = publicationSizeBytes.ToString();
            dataLayer["page_secure"] = "true";
            dataLayer["app_referrerurl"] = Brandconfig.TrackingURL;
            dataLayer["download_publicationtotalpagenumbers"] = totalPageNumbers.ToString();
            return CreateDataLayer(dataLayer);
        }

        /// <summary>
        /// Works on a copy: the base layer comes first, publication values then overwrite any
        /// shared keys, and the fixed keys below overwrite both. Example: article_id "12 34" gives
        /// app_url TrackingURL + "/cnt/1234"; a null article_id appends nothing.
        /// </summary>
        public IDictionary<string, string> AppendArticleDataLayerReplica(IDictionary<string, string> dataLayer, IDictionary<string, string> publicationDataLayer, string publicationPage)
        {
            var dataLayerReturn = new Dictionary<string, string>(dataLayer);

            foreach (var keyValuePair in publicationDataLayer)
            {
                dataLayerReturn[keyValuePair.Key] = keyValuePair.Value;
            }

            dataLayerReturn["publication_app"] = "replicaviewer";
            dataLayerReturn["page_secure"] = "true";
            dataLayerReturn["access_loginshown"] = "false";
            dataLayerReturn["publication_page"] = publicationPage;
            dataLayerReturn["page_type"] = "detail";
            dataLayerReturn["app_url"] = Brandconfig.TrackingURL + "/cnt/";

            // Only the first dictionary is checked for article_id; an article_id that arrives
            // solely through the publication layer is not appended to app_url.
            if (dataLayer.ContainsKey("article_id"))
            {
                dataLayerReturn["app_url"] += (dataLayer["article_id"] ?? "").Replace(" ", String.Empty);
            }

            return dataLayerReturn;
        }

        /// <summary>
        /// Any preference other than DesktopOptimized, including future enum values, is reported as
        /// "replicaviewer".
        /// </summary>
        public Dictionary<string, string> BuildReadingPreference(PublicationReadValue preference)
        {
            var readingPreference = preference == PublicationReadValue.DesktopOptimized
                ? "desktopoptimized"
                : "replicaviewer";

            return new Dictionary<string, string>
            {
                ["event_category"] = "settings",
                ["event_action"] = "ChangeSetting",
                ["event_label"] = "menu/instellingen/leesvoorkeur",
                ["page_title"] = "leesvoorkeur",
                ["page_secure"] = "false",
                ["page_type"] = "menu",
                ["app_referrerurl"] = "menu",
                ["app_url"] = "menu/instellingen/leesvoorkeur",
                ["app_settings"] = "reading_pref:" + readingPreference
            };
        }

        public Dictionary<string, string> BuildRegionPreference(string city)
        {
            // The city text is appended to "gemeente:" exactly as given, with no trimming or null
            // handling beyond string concatenation.
            return new Dictionary<string, string>
            {
                ["event_category"] = "settings",
                ["event_action"] = "ChangeSetting",
                ["event_label"] = "menu/instellingen/gemeente",
                ["page_title"] = "regiokeuze",
                ["page_secure"] = "false",
                ["page_type"] = "menu",
                ["app_referrerurl"] = "menu/instellingen",
                ["app_url"] = "menu/instellingen/gemeente",
                ["app_settings"] = "gemeente:" + city
            };
        }

        public Dictionary<string, string> BuildDownloadPreference(AutoDownload autoDownload, DownloadTime time)
        {
            // The auto-download enum appears by its member name and the keep time by its numeric
            // value, giving the shape "autodownload:<name>,keepdownloads:<number>".
            string downloadPreference =
                $"autodownload:{autoDownload},keepdownloads:{(int)time}";

            return new Dictionary<string, string>
            {
                ["page_secure"] = "false",
                ["event_category"] = "settings",
                ["event_action"] = "ChangeSetting",
                ["event_label"] = "menu/instellingen/downloading",
                ["page_title"] = "downloading",
                ["page_type"] = "menu",
                ["app_referrerurl"] = "menu/instellingen",
                ["app_url"] = "menu/instellingen/downloading",
                ["app_settings"] = downloadPreference
            };
        }

        /// <summary>
        /// The flag is written as "show_allpubs:True" or "show_allpubs:False", using bool.ToString
        /// casing.
        /// </summary>
        public IDictionary<string, string> BuildPreviewPreference(bool value)
        {
            return new Dictionary<string, string>
            {
                ["page_title"] = "preview",
                ["event_category"] = "settings",
                ["event_action"] = "ChangeSetting",
                ["event_label"] = "menu/instellingen/preview",
                ["page_type"] = "menu",
                ["app_referrerurl"] = "menu/instellingen",
                ["app_url"] = "menu/instellingen/preview",
                ["app_settings"] = "show_allpubs:" + value.ToString()
            };
        }

        public IDictionary<string, string> BuildCloseApplication()
        {
            return new Dictionary<string, string>
            {
                ["page_type"] = "close",
                ["page_title"] = "close",
                ["app_url"] = "close",
                ["event_action"] = "close",
                ["event_category"] =  "AppEvent",
                ["page_event"] = "close-application",
                ["page_secure"] = "false"
            };
        }

        /// <summary>
        /// Changes and returns the caller's dictionary. For a Dictionary, Add throws on an existing
        /// key, so the input must not already hold pSTS, nor app_url when page_url is present. pSTS
        /// copies page_sectiontrees, or is empty when that key is absent.
        /// </summary>
        public IDictionary<string, string> AppendPublicationPageOptimized(IDictionary<string, string> dataLayer, string pageType, string previousUtsPageUrl)
        {
            dataLayer["page_type"] = pageType;
            dataLayer["publication_app"] = "desktopoptimized";

            if (dataLayer.ContainsKey("page_url"))
            {
                dataLayer.Add("app_url", Brandconfig.TrackingURL + dataLayer["page_url"]);
            }

            dataLayer["app_referrerurl"] = previousUtsPageUrl;

            if (dataLayer.ContainsKey("page_sectiontrees"))
            {
                dataLayer.Add("pSTS", dataLayer["page_sectiontrees"]);
            }
            else
            {
                dataLayer.Add("pSTS", string.Empty);
            }

            dataLayer["page_secure"] = "true";
            return dataLayer;
        }

        /// <summary>
        /// Works on a copy. When page_url exists, app_url becomes TrackingURL + page_url + "/" +
        /// page, with spaces kept. page_title is set only if a replica id is also given, with
        /// spaces removed.
        /// </summary>
        public IDictionary<string, string> AppendPublicationPageReplica(IDictionary<string, string> dataLayer, string publicationPage, string replicaId)
        {
            var dataLayerReturn = new Dictionary<string, string>(dataLayer);
            dataLayerReturn["publication_app"] = "replicaviewer";
            dataLayerReturn["page_secure"] = "true";
            dataLayerReturn["access_loginshown"] = "false";
            dataLayerReturn["publication_page"] = publicationPage;
            dataLayerReturn["page_type"] = "pageview";

            if (dataLayer.ContainsKey("page_url"))
            {
                dataLayerReturn["app_url"] = Brandconfig.TrackingURL + dataLayer["page_url"] + "/" + publicationPage;
            }

            if (dataLayer.ContainsKey("page_url") && !string.IsNullOrEmpty(replicaId))
            {
                dataLayerReturn["page_title"] = (Brandconfig.TrackingURL + dataLayer["page_url"] + "/" + replicaId).Replace(" ", String.Empty);
            }

            // This check reads the input dictionary, not the copy, so when the input has
            // article_id but no app_url, the value replaces any app_url built above. Example:
            // page_url "/x", page "3", article_id "a b" first gives TrackingURL + "/x/3", then
            // TrackingURL + "/cnt/ab".
            if (!dataLayer.ContainsKey("app_url") && dataLayer.ContainsKey("article_id"))
            {
                dataLayerReturn["app_url"] = (Brandconfig.TrackingURL + "/cnt/" + dataLayer["article_id"]).Replace(" ", String.Empty);
            }

            return dataLayerReturn;
        }

        /// <summary>
        /// Changes the caller's dictionary in place; as with the other Add calls, an existing
        /// app_url key together with page_url makes the Add throw for a Dictionary.
        /// </summary>
        public IDictionary<string, string> OptimizedPublicationLoadedPageView(IDictionary<string, string> dataLayer)
        {
            dataLayer["access_loginshown"] = "false";
            dataLayer["page_type"] = "pageview";
            dataLayer["publication_app"] = "desktopoptimized";
            dataLayer["page_secure"] = "true";

            if (dataLayer.ContainsKey("page_url"))
            {
                dataLayer.Add("app_url", Brandconfig.TrackingURL + dataLayer["page_url"]);
            }

            return dataLayer;
        }

        public IDictionary<string, string> BuildFirstRun()
        {
            return new Dictionary<string, string>()
            {
                ["page_secure"] =  "false",
                ["page_section"] = "first-run",
                ["page_title"] = "first-run",
                ["app_url"] = "firstrun"
            };
        }

        public IDictionary<string, string> BuildPaywallLogin()
        {
            return new Dictionary<string, string>()
            {
                ["page_secure"] =  "false",
                ["access_loginshown"] = "false",
                ["page_type"] = "paywallLogin",
                ["page_title"] = "mijngegevens",
                ["app_referrerurl"] = "menu",
                ["app_url"] = "menu/mijngegevens"
            };
        }

        /// <summary>
        /// Unlike the other paywall builders, app_url here is the brand's tracking URL itself
        /// rather than a fixed path.
        /// </summary>
        public IDictionary<string, string> BuildPaywall()
        {
            return new Dictionary<string, string>()
            {
                ["page_secure"] =  "true",
                ["access_loginshown"] = "true",
                ["page_type"] = "paywall",
                ["page_title"] = "paywall",
                ["app_url"] = Brandconfig.TrackingURL
            };
        }

        public IDictionary<string, string> BuildPayWallClose()
        {
            return new Dictionary<string, string>()
            {
                ["page_secure"] =  "true",
                ["access_loginshown"] = "true",
                ["app_url"] = "paywall/close"
            };
        }

        public IDictionary<string, string> BuildContactSupport()
        {
            return new Dictionary<string, string>()
            {
                ["page_secure"] =  "false",
                ["page_type"] = "support",
                ["page_title"] = "contact&support",
                ["app_url"] = "menu/support"
            };
        }

        public IDictionary<string, string> BuildPayWallPurchaseComplete(string productId)
        {
            return new Dictionary<string, string>()
            {
                ["page_secure"] =  "true",
                ["access_loginshown"] = "true",
                ["purchase_productid"] = productId,
                ["app_url"] = "paywall/inapp/complete"
            };
        }

        /// <summary>
        /// The copy constructor runs before the initializer, so the listed keys overwrite any
        /// values with the same keys copied from the input, and the input is left unchanged.
        /// </summary>
        public IDictionary<string, string> BuildPublicationOpenEventOptimized(IDictionary<string, string> dataLayer)
        {
            return new Dictionary<string, string>(dataLayer)
            {
                ["page_secure"] = "true",
                ["publication_app"] = "desktopoptimized",
                ["event_category"] = "publication",
                ["event_action"] = "OpenPublication",
                ["page_type"] = "publication"
            };
        }

        /// <summary>
        /// Adds the delete keys to the caller's dictionary and returns the same object, not a copy.
        /// </summary>
        public IDictionary<string, string> BuildDeletePublication(IDictionary<string, string> dataLayer)
        {
            dataLayer["page_secure"] = "false";
            dataLayer["page_type"] = "deletepublication";
            dataLayer["event_category"] = "publication";
            dataLayer["event_action"] = "DeletePublication";
            return dataLayer;
        }

        public IDictionary<string, string> BuildDeletePublications()
        {
            return new Dictionary<string, string>()
            {
                ["page_secure"] =  "false",
                ["event_category"] = "publication",
                ["event_action"] = "DeleteAllPublications",
                ["page_type"] = "deletepublication"
            };
        }

        /// <summary>
        /// Same copy-then-override order as the optimized open event; only publication_app differs.
        /// </summary>
        public IDictionary<string, string> BuildPublicationOpenEventReplica(IDictionary<string, string> dataLayer)
        {
            return new Dictionary<string, string>(dataLayer)
            {
                ["page_secure"] = "true",
                ["event_category"] = "publication",
                ["event_action"] = "OpenPublication",
                ["publication_app"] = "replicaviewer",
                ["page_type"] = "publication"
            };
        }

        /// <summary>
        /// A null article id becomes an empty app_url, so the key is always present.
        /// </summary>
        public IDictionary<string, string> BuildArticleShare(string articleId)
        {
            return new Dictionary<string, string>()
            {
                ["page_type"] = "article.share.click",
                ["app_url"] = articleId ?? string.Empty,
            };
        }

        /// <summary>
        /// A null click href likewise becomes an empty app_url rather than a null value.
        /// </summary>
        public IDictionary<string, string> BuildAdClicked(string clickHref)
        {
            return new Dictionary<string, string>()
            {
                ["page_type"] = "advertorial.clicked",
                ["app_url"] = clickHref ?? string.Empty,
                ["page_secure"] = "false"
            };
        }

        public IDictionary<string, string> BuildAdSplash()
        {
            // The splash ad view reuses the brand tracking URL as its app_url;
            // SplashAdContainerController passes this layer to the view tracker.
            return new Dictionary<string, string>()
            {
                ["page_type"] = "ad",
                ["page_secure"] = "false",
                ["app_url"] = Brandconfig.TrackingURL
            };
        }

        public IDictionary<string, string> BuildHome()
        {
            return new Dictionary<string, string>()
            {
                ["page_type"] = "home",
                ["page_secure"] = "false",
            };
        }

        public IDictionary<string, string> BuildArchiveClicked()
        {
            return new Dictionary<string, string>()
            {
                ["page_type"] = "archive",
                ["event_category"] = "AppEvent",
                ["event_action"] = "OpenArchive",
                ["page_secure"] = "false",
            };
        }
    }
}
