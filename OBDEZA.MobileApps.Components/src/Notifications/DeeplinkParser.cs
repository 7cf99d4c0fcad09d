/*
 * Removes the app's scheme, then the fragment and the query, and splits the rest at its first
 * slash into host and path; the query becomes a parameter dictionary whose keys ignore case.
 */
using System;
using System.Collections.Generic;
using OBDEZA.MobileApps.Utilities.Configuration;

namespace OBDEZA.MobileApps.Components.Notifications
{
    /// <summary>
    /// Reads links in the app's own URL scheme (IAppConfig.CustomUrlScheme, e.g. "nbo-paperapp://").
    /// </summary>
    public class DeeplinkParser : IDeeplinkParser
    {
        private readonly IAppConfig _appConfig;

        public DeeplinkParser(IAppConfig appConfig)
        {
            _appConfig = appConfig;
        }

        public DeeplinkParseResult Parse(string url)
        {
            var scheme = _appConfig.CustomUrlScheme;
            // The scheme is matched without regard to case, and an empty scheme makes every link
            // return null.
            if (string.IsNullOrWhiteSpace(url) || string.IsNullOrEmpty(scheme)
                || !url.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            var rest = url.Substring(scheme.Length);
            // The fragment is cut first, so a '?' after '#' is never read as a query.
            var fragment = rest.IndexOf('#');
            if (fragment >= 0)
                rest = rest.Substring(0, fragment);

            var query = string.Empty;
            var queryStart = rest.IndexOf('?');
            if (queryStart >= 0)
            {
                query = rest.Substring(queryStart + 1);
                rest = rest.Substring(0, queryStart);
            }

            // Only the end slashes are trimmed, so "a/b/c/" gives host "a" and path "b/c".
            rest = rest.Trim('/');
            var slash = rest.IndexOf('/');
            var host = slash >= 0 ? rest.Substring(0, slash) : rest;
            var path = slash >= 0 ? rest.Substring(slash + 1) : string.Empty;

            var parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var equals = pair.IndexOf('=');
                var key = Uri.UnescapeDataString(equals >= 0 ? pair.Substring(0, equals) : pair);
                // A key without '=' gets an empty value, '+' turns into a space only in values,
                // and a repeated key keeps its last value.
                var value = equals >= 0 ? Uri.UnescapeDataString(pair.Substring(equals + 1).Replace('+', ' ')) : string.Empty;
                parameters[key] = value;
            }

            return new DeeplinkParseResult(url, host, path, parameters);
        }
    }
}
