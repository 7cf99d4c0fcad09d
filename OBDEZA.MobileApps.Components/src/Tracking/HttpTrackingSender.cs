using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using Environment = OBDEZA.MobileApps.Utilities.Configuration.Environment;

namespace OBDEZA.MobileApps.Components.Tracking
{
    /// <summary>
    /// Posts a data layer as JSON to the tracker of the app's environment (IAppConfig's production
    /// or preview tracker URL).
    /// </summary>
    public class HttpTrackingSender : ITrackingSender
    {
        private readonly IAppConfig _appConfig;
        private readonly Lazy<HttpClient> _client;

        public HttpTrackingSender(IAppConfig appConfig, IHttpClientFactory httpClientFactory)
        {
            _appConfig = appConfig;
            _client = new Lazy<HttpClient>(httpClientFactory.CreateClient);
        }

        public string TrackerUrl => _appConfig.Environment == Environment.Production ? _appConfig.MhTrackerProductionUrl : _appConfig.MhTrackerPreviewUrl;

        public async Task<bool> Send(string dataLayerJson)
        {
            var url = TrackerUrl;
            if (string.IsNullOrEmpty(url))
            {
                // Without a tracker there is nowhere to send to; the entry is done with.
                return true;
            }

            using (var content = new StringContent(dataLayerJson ?? "{}", Encoding.UTF8, "application/json"))
            using (var response = await _client.Value.PostAsync(url, content).ConfigureAwait(false))
            {
                var status = (int)response.StatusCode;
                if (status >= 400 && status < 500)
                {
                    // Refused for good: sending it again would be refused again.
                    Logger.Warning("Tracker refused a data layer: " + status);
                }
                return status < 500;
            }
        }
    }
}
