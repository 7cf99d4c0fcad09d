/*
 * Joins the configured versioned API base with a path and adds the query pairs through
 * QueryStringBuilder.
 */
using System.Collections.Generic;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Network;

namespace OBDEZA.MobileApps.Services.Network
{
    public class RequestUrlBuilder : IRequestUrlBuilder
    {
        private readonly IAppConfig _appConfig;

        public RequestUrlBuilder(IAppConfig appConfig)
        {
            _appConfig = appConfig;
        }

        public string BuildApiUrl(string path, IDictionary<string, string> query = null)
        {
            // Exactly one slash joins them: base "x/" and path "/y" give "x/y". A null path yields
            // the base plus a trailing slash.
            var builder = new QueryStringBuilder(_appConfig.ApiVersionURL.TrimEnd('/') + "/" + (path ?? string.Empty).TrimStart('/'));
            if (query != null)
            {
                foreach (var pair in query)
                {
                    builder.Append(pair.Key, pair.Value);
                }
            }
            return builder.Result;
        }
    }
}
