// Stand-in for Xamarin.Android.Net.AndroidClientHandler, the platform HTTP handler. It is a plain
// HttpClientHandler that honours the device's host map: PAPERAPP_HOSTS="name=127.0.0.1:port,..."
// sends requests for a mapped host name (http or https) to plain http on that loopback port, with
// the original Host header kept; other hosts go out unchanged.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Android.Net
{
    public class AndroidClientHandler : HttpClientHandler
    {
        private static Dictionary<string, string> _hosts;
        private static string _hostsSetting;

        public AndroidClientHandler() { }

        /// <summary>How long to wait for the connection (Xamarin's property).</summary>
        public TimeSpan ConnectTimeout { get; set; } = TimeSpan.FromSeconds(120);

        public TimeSpan ReadTimeout { get; set; } = TimeSpan.FromSeconds(24 * 60 * 60);

        /// <summary>The parsed PAPERAPP_HOSTS map: host name → "127.0.0.1:port".</summary>
        public static IReadOnlyDictionary<string, string> HostMap
        {
            get
            {
                var setting = Environment.GetEnvironmentVariable("PAPERAPP_HOSTS");
                if (_hosts != null && setting == _hostsSetting) return _hosts;
                var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                if (!string.IsNullOrWhiteSpace(setting))
                {
                    foreach (var entry in setting.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        var eq = entry.IndexOf('=');
                        if (eq <= 0) continue;
                        map[entry.Substring(0, eq).Trim()] = entry.Substring(eq + 1).Trim();
                    }
                }
                _hosts = map;
                _hostsSetting = setting;
                return map;
            }
        }

        /// <summary>The URI a request for this URI is really sent to (itself when the host is not mapped).</summary>
        public static Uri Redirect(Uri uri)
        {
            if (uri == null || !uri.IsAbsoluteUri || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                return uri;
            if (!HostMap.TryGetValue(uri.Host, out var target))
                return uri;
            var builder = new UriBuilder(uri) { Scheme = Uri.UriSchemeHttp };
            var colon = target.LastIndexOf(':');
            builder.Host = colon > 0 ? target.Substring(0, colon) : target;
            builder.Port = colon > 0 && int.TryParse(target.Substring(colon + 1), out var port) ? port : 80;
            return builder.Uri;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var original = request.RequestUri;
            var target = Redirect(original);
            if (!ReferenceEquals(target, original) && target != original)
            {
                request.Headers.Host = original.IsDefaultPort ? original.Host : original.Host + ":" + original.Port;
                request.RequestUri = target;
                return SendMapped(request, original, cancellationToken);
            }
            return base.SendAsync(request, cancellationToken);
        }

        /// <summary>The response reports the URI the app asked for, so redirects and cookies look as on the phone.</summary>
        private async Task<HttpResponseMessage> SendMapped(HttpRequestMessage request, Uri original, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            request.RequestUri = original;
            return response;
        }
    }
}
