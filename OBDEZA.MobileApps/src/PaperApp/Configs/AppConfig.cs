/*
 * Supplies this brand's production settings through IAppConfig as read-only properties with no
 * stored state, each recomputed on every read. BrandName alone drives the brand flags and the URL
 * scheme, and several addresses are built from other properties, so changing BrandName or
 * Environment changes many derived values at once.
 */
using System;
using System.Collections.Generic;
using OBDEZA.MobileApps.Utilities.Configuration;
using Environment = OBDEZA.MobileApps.Utilities.Configuration.Environment;

namespace OBDEZA.MobileApps.PaperApp.Configs
{
    /// <summary>
    /// This class sets the settings for the app.
    /// </summary>
    /// <inheritdoc />
    /// <seealso cref="T:OBDEZA.MobileApps.Utilities.Configuration.IAppConfig" />
    public class AppConfig : IAppConfig
    {
        /// <summary>
        /// Fixed to Production; ApiBaseURL and DomainURL take their host prefixes from this value,
        /// so switching it changes both hosts together.
        /// </summary>
        public Environment Environment => Environment.Production;

        public bool IsDSO => BrandName == "DSO";
        public bool IsGVA => BrandName == "GVA";
        public bool IsHBVL => BrandName == "HBVL";
        public bool IsNBO => BrandName == "NBO";
        /// <summary>
        /// The flag name and the compared code differ: IsLIMNL is true for BrandName "LB", not for
        /// "LIMNL".
        /// </summary>
        public bool IsLIMNL => BrandName == "LB";
        public bool IsLD => BrandName == "LD";
        public bool IsHD => BrandName == "HD";
        public bool IsYC => BrandName == "YC";
        public bool IsGE => BrandName == "GE";
        /// <summary>
        /// With BrandName "NBO" only IsNBO is true; this flag and IsLD, IsHD, IsYC and IsGE are all
        /// false, so IsHMC, which ORs exactly these five, is false as well.
        /// </summary>
        public bool IsNHD => BrandName == "NHD";

        /// <inheritDoc />
        public bool IsHMC => IsNHD || IsLD || IsHD || IsYC || IsGE;

        /// <inheritDoc />
        public string MeteringServiceBrandName => string.Empty;

        // App meta data - Should be the same for all apps
        public string ApplicationType => "paper-app";

        // MARK: Url Scheme
        public string CustomUrlScheme => $"{BrandName.ToLower()}-paperapp://";

        //For Digital Data Analysis
        public string MhTrackerPreviewUrl => "https://preview.tracker.example/";
        public string MhTrackerProductionUrl => "https://prod.tracker.example/";

        public string MhHeartBeatTrackerPreviewUrl => "https://previewh.tracker.example/";
        public string MhHeartBeatTrackerProductionUrl => "https://prodh.tracker.example/";

        public string ElneroTrackerPreviewUrl => "https://preview-partner.tracker.example/";
        public string ElneroTrackerProductionUrl => "https://prod-partner.tracker.example/";

        public string ElneroHeartBeatTrackerPreviewUrl => "https://previewh-partner.tracker.example/";
        public string ElneroHeartBeatTrackerProductionUrl => "https://prodh-partner.tracker.example/";

        /// <summary>
        /// Rebuilt from the local DateTime.Today on every read as an eight-digit yyyyMMdd segment,
        /// so the path moves to the next day after midnight without restarting the app.
        /// </summary>
        public string AuthorizationRequest => "content/plus/publication/" + DateTime.Today.ToString("yyyyMMdd") + "/ochtend";

        public string PreviewKey => "content/plus/preview/read";

        public string ApiBaseURL => "https://" + Environment.ToUrlPrefix() + "newsapi.dailypaper.example";
        public int ApiTimeoutSeconds => 30;

        public string BrandName => "NBO";
        public string ShortBrandName => "NB";

        public string ApiVersion => "api/v2";

        public string ApiApplicationCode => "nb";

        /// <summary>
        /// Composed on each read as ApiBaseURL + "/" + "api/v2", so it follows any change to the
        /// base host or the version.
        /// </summary>
        public string ApiVersionURL => ApiBaseURL + "/" + ApiVersion;

        public string DomainURL => "http://" + Environment.ToWebUrlPrefix() + ".dailypaper.example";

        public string ArticleBaseURL => DomainURL + "/cnt";

        public string TrackingURL => "http://paperapp.dailypaper.example";

        /// <summary>
        /// A new list is created on every read, so a caller that adds to it does not change what
        /// the next reader gets.
        /// </summary>
        public List<string> SupportedWebsiteUrls => new List<string> { "dailypaper.example" };

        public string MoreInformationURL => "";
    }
}
