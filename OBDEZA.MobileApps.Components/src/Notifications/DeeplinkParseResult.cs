using System.Collections.Generic;

namespace OBDEZA.MobileApps.Components.Notifications
{
    /// <summary>
    /// A deeplink taken apart: "nbo-paperapp://publication/open?key=abc" gives the host
    /// "publication", the path "open" and the parameter key=abc.
    /// </summary>
    public class DeeplinkParseResult
    {
        public DeeplinkParseResult(string url, string host, string path, IDictionary<string, string> parameters)
        {
            Url = url;
            Host = host;
            Path = path;
            Parameters = parameters ?? new Dictionary<string, string>();
        }

        public string Url { get; }
        public string Host { get; }
        public string Path { get; }
        public IDictionary<string, string> Parameters { get; }
    }
}
