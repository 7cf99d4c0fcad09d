/*
 * Looks up an article's public share URL through the injected rest service. Both public methods
 * only choose the path segment and hand off to one private lookup, which turns a blank id, a
 * failed request and an empty answer into null.
 */
using System;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Services.Sharing
{
    /// <summary>
    /// Asks the API for an article's public URL: GET {ApiVersionURL}/share/article/{id} or
    /// /share/external/{id}. A failed lookup gives null, which the caller reports as "sharing not
    /// available".
    /// </summary>
    public class SocialShareService : ISocialShareService
    {
        private readonly IRestService<SocialShareResult> _restService;
        private readonly IAppConfig _appConfig;

        public SocialShareService(IRestService<SocialShareResult> restService, IAppConfig appConfig)
        {
            _restService = restService;
            _appConfig = appConfig;
        }

        public Task<string> BuildShareUrlForDmfId(string articleId) => GetShareUrl("article", articleId);

        public Task<string> BuildShareUrlForExternalId(string externalId) => GetShareUrl("external", externalId);

        private async Task<string> GetShareUrl(string kind, string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                return null;
            }

            // The id is escaped so that spaces or slashes stay inside one path segment: id "a b"
            // gives .../share/article/a%20b. Trimming the base's trailing slash avoids a double
            // slash.
            var url = $"{_appConfig.ApiVersionURL.TrimEnd('/')}/share/{kind}/{Uri.EscapeDataString(id)}";
            try
            {
                // With false, a refused request is not retried after signing the user in again.
                var result = await _restService.Get(url, false).ConfigureAwait(false);
                return result?.Url;
            }
            catch (Exception e)
            {
                // Network and parse errors are logged with the URL and then treated like a missing
                // answer.
                Logger.Warning(e, "Share url lookup failed", url);
                return null;
            }
        }
    }
}
