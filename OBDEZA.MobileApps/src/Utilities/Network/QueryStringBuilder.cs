using System;
using System.Text;

namespace OBDEZA.MobileApps.Utilities.Network
{
    /// <summary>
    /// Appends escaped query parameters to a URL, keeping any query and fragment it already has.
    /// </summary>
    public class QueryStringBuilder
    {
        private readonly StringBuilder _query = new StringBuilder();
        private readonly string _baseUrl;
        private readonly string _fragment;

        public QueryStringBuilder(string url)
        {
            url = url ?? string.Empty;
            var hashIndex = url.IndexOf('#');
            _fragment = hashIndex >= 0 ? url.Substring(hashIndex) : string.Empty;
            url = hashIndex >= 0 ? url.Substring(0, hashIndex) : url;

            var queryIndex = url.IndexOf('?');
            _baseUrl = queryIndex >= 0 ? url.Substring(0, queryIndex) : url;
            if (queryIndex >= 0)
            {
                _query.Append(url.Substring(queryIndex + 1));
            }
        }

        public QueryStringBuilder Append(string key, string value)
        {
            if (_query.Length > 0)
            {
                _query.Append('&');
            }

            _query.Append(Uri.EscapeDataString(key)).Append('=').Append(Uri.EscapeDataString(value ?? string.Empty));
            return this;
        }

        public string Result => _query.Length == 0 ? _baseUrl + _fragment : _baseUrl + "?" + _query + _fragment;

        public override string ToString() => Result;
    }
}
