using System;
using OBDEZA.MobileApps.Utilities.Network;

namespace OBDEZA.MobileApps.Utilities.Configuration
{
    public static class AppConfigExtensions
    {
        /// <summary>
        /// The API's authorization endpoint for one edition on one date:
        /// {ApiVersionURL}/authorization?resource=content/plus/publication/{yyyyMMdd}/ochtend
        /// &amp;productCode=..&amp;editionCode=..&amp;bookCode=..
        /// The date in the resource is the edition's date, not today's as in AuthorizationRequest.
        /// </summary>
        public static string BuildAuthorizationUrl(this IAppConfig appConfig, string productCode, string editionCode, string bookCode, string publicationDate)
        {
            var resource = appConfig.AuthorizationRequest;
            var today = DateTime.Today.ToString("yyyyMMdd");
            if (!string.IsNullOrEmpty(publicationDate) && resource.Contains(today))
            {
                resource = resource.Replace(today, publicationDate);
            }

            return new QueryStringBuilder(appConfig.ApiVersionURL.TrimEnd('/') + "/authorization")
                .Append("resource", resource)
                .Append("productCode", productCode ?? string.Empty)
                .Append("editionCode", editionCode ?? string.Empty)
                .Append("bookCode", bookCode ?? string.Empty)
                .Result;
        }

        /// <summary>
        /// Turns a publication URL as the API hands it out into the URL of its REST resource: a
        /// relative path is put under ApiVersionURL, and query string, fragment and trailing
        /// slashes are dropped so that suffixes such as "/data" can be added.
        /// </summary>
        public static string BuildCleanUrl(this IAppConfig appConfig, string publicationUrl)
        {
            if (string.IsNullOrWhiteSpace(publicationUrl))
            {
                throw new ArgumentException("Publication url is empty", nameof(publicationUrl));
            }

            var url = publicationUrl.Trim();
            var cut = url.IndexOfAny(new[] { '?', '#' });
            if (cut >= 0)
            {
                url = url.Substring(0, cut);
            }

            url = url.TrimEnd('/');
            if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                url = appConfig.ApiVersionURL.TrimEnd('/') + "/" + url.TrimStart('/');
            }

            return url;
        }
    }
}
