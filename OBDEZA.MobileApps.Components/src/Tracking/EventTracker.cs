using System.Collections.Generic;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Configuration;

namespace OBDEZA.MobileApps.Components.Tracking
{
    /// <summary>
    /// The app's event tracking: data layers go through the journaling tracking service to the
    /// environment's tracker.
    /// </summary>
    public class EventTracker : IEventTracker
    {
        private readonly ITrackingService _trackingService;
        private readonly ITrackingSender _sender;

        public EventTracker(ITrackingService trackingService, IAppConfig appConfig, IHttpClientFactory httpClientFactory)
        {
            _trackingService = trackingService;
            _sender = new HttpTrackingSender(appConfig, httpClientFactory);
        }

        public async Task Track(IDictionary<string, string> dataLayer)
        {
            await _trackingService.TrackEvent(dataLayer).ConfigureAwait(false);
            await _trackingService.SendQueued(_sender).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns once the data layer is journaled; sending follows in the background, also when it
        /// is the first data layer of the process (e.g. the app is closed before anything was tracked).
        /// </summary>
        public async Task Queue(IDictionary<string, string> dataLayer)
        {
            await _trackingService.TrackEvent(dataLayer).ConfigureAwait(false);
            _trackingService.SendQueued(_sender).Forget();
        }
    }
}
