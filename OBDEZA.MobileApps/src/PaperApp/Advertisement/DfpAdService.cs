/*
 * Downloads advertisements for a target screen in two steps. It builds a definitions-file address
 * from the configured base URL, the brand name, the target type and an optional publication code,
 * and fetches the list of definitions. It then fetches the ad for each definition whose type
 * matches and converts it into an AdInfo. Replica maps to "interstitial", Home to "splash", and
 * any other target to an empty type string. An exception is logged rather than thrown, so callers
 * always get a list, possibly empty. DfpDefinition and DfpAd are the JSON shapes read from the two
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using Newtonsoft.Json;
namespace OBDEZA.MobileApps.PaperApp.Advertisement
{
    public class DfpAdService : IAdvertisementService
    {
        private readonly IRestService<List<DfpDefinition>> _dfpDefinitionRestService;
        private readonly IRestService<DfpAd> _dfpRestService;
        private readonly IAppConfig _appConfig;
        public DfpAdService(IRestService<List<DfpDefinition>> dfpDefinitionRestService,
                            IRestService<DfpAd> dfpRestService,
                            IAppConfig appConfig)
        {
            _dfpDefinitionRestService = dfpDefinitionRestService;
            _dfpRestService = dfpRestService;
            _appConfig = appConfig;
        }

        public async Task<List<AdInfo>> GetAds(AdTargetType targetType)
        {
            // Passes an empty publication code, so GetAdUri builds the "{type}.json" form without
            // a publication suffix.
            return await GetAds(string.Empty, targetType);
        }

        public async Task<List<AdInfo>> GetAds(string publicationCode, AdTargetType targetType)
        {
            var result = new List<AdInfo>();
            // Example: base "B", brand "X", Home and code "P" give "B/X/splash_P.json".
            var fileName = GetAdUri(publicationCode,Map(targetType));
            if (string.IsNullOrEmpty(fileName))
            {
                return result;
            }
            
            try
            {
                // get dfp urls
                var definitions = await _dfpDefinitionRestService.GetWithoutRetry(fileName, false).ConfigureAwait(false);
                if (definitions == null)
                {
                    return result;
                }

                // Definitions are filtered by the same mapped string used in the file name, and
                // each matching ad is fetched in turn, awaiting one request before starting the
                // next.
                foreach (var d in definitions.Where(x=>x.Type == Map(targetType)))
                {
                    var ad = await _dfpRestService.GetWithoutRetry(d.DfpUrl,false).ConfigureAwait(false);
                    if (ad != null)// if skipped/timeouted no result
                    {
                        // parse urls
                        var adInfo = MapAdInfo(ad, targetType);
                        result.Add(adInfo);
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception in any fetch ends the loop, so later definitions are skipped while
                // ads already added are still returned below.
                Logger.Error(ex, "Error during download and process of ads.", new object[] { fileName });
            }

            return result;
        }

        /// <summary>
        /// Produces the type string used both in the definitions file name and to filter
        /// definitions by their "type" field.
        /// </summary>
        private string Map(AdTargetType targetType)
        {
            switch (targetType)
            {
                case AdTargetType.Replica:
                    return "interstitial";
                case AdTargetType.Home:
                    return "splash";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The ad's duration arrives as text in seconds and is stored in milliseconds. Missing or
        /// non-numeric text falls back to 5 seconds. For example, "10" becomes 10000 and null
        /// becomes 5000.
        /// </summary>
        private AdInfo MapAdInfo(DfpAd ad, AdTargetType targetType)
        {
            var result = new AdInfo
                         {
                             ImageUri = ad.SrcPortrait,
                             ImageUriLandscape = ad.SrcLandscape,
                             TrackerHref = ad.ImpressionUrl,
                             ClicksHref = ad.ClickUrl,
                             Page = ad.Page,
                             TargetType = targetType
                         };

            if (!int.TryParse(ad.Duration, out int result2))
            {
                result2 = 5;
            }

            result.Duration = result2 * 1000;

            return result;
        }

        /// <summary>
        /// Builds "{base}/{brand}/{type}.json", or "{base}/{brand}/{type}_{code}.json" when a
        /// publication code is given.
        /// </summary>
        private string GetAdUri(string publicationCode, string targetType)
        {
            var url = AdConfiguration.BaseUrl + "/" + _appConfig.BrandName;
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }

            if (string.IsNullOrEmpty(publicationCode))
            {
                return url + "/" + targetType + ".json";
            }

            return url + "/" + targetType + "_" + publicationCode + ".json";

        }
    }

    /// <summary>
    /// JSON body of a single ad request. Duration is kept as text and parsed in MapAdInfo.
    /// </summary>
    public class DfpAd
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("page")]
        public string Page { get; set; }
        [JsonProperty("click_url")]
        public string ClickUrl { get; set; }

        [JsonProperty("impression_url")]
        public string ImpressionUrl { get; set; }

        [JsonProperty("src_landscape")]
        public string SrcLandscape { get; set; }

        [JsonProperty("src_portrait")]
        public string SrcPortrait { get; set; }
        [JsonProperty("duration")]
        public string Duration { get; set; }
    }


    /// <summary>
    /// One entry of the definitions file. Type is compared with the mapped target string, and
    /// DfpUrl is the address fetched as a DfpAd.
    /// </summary>
    public class DfpDefinition
    {
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("DFP_URL")]
        public string DfpUrl { get; set; }
    }
}
