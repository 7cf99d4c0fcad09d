/*
 * Pairs the start and end analytics events of each download through a correlation id.
 * TrackStartDownload creates a new GUID, sends the start event built by the data-layer factory
 * together with the auto-download setting, and then records the id under the publication URL.
 * TrackEndDownload looks that id up, sends the end event with size and page count, and forgets the
 * id. An end call with no recorded start for that URL sends nothing.
 */
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Components.Tracking.Data.Content;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Utilities.Configuration;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.PaperApp.Download
{
    public class DownloadTracker : IDownloadTracker
    {
        private readonly IAppConfig _appConfig;
        private readonly ITrackingService _trackingService;
        private readonly IPaperAppDataLayerFactory _paperAppDataLayerFactory;
        private readonly IDownloadSettings _downloadSettings;
        /// <summary>
        /// Maps publication URL to the correlation id of its pending start event; it is a plain
        /// Dictionary, with no locking.
        /// </summary>
        private readonly Dictionary<string, string> _trackingKeys = new Dictionary<string, string>();

        public DownloadTracker(IAppConfig appConfig, ITrackingService trackingService, IPaperAppDataLayerFactory paperAppDataLayerFactory, IDownloadSettings downloadSettings)
        {
            _appConfig = appConfig;
            _trackingService = trackingService;
            _paperAppDataLayerFactory = paperAppDataLayerFactory;
            _downloadSettings = downloadSettings;
        }

        public async Task TrackStartDownload(string publicationUrl, DownloadType downloadType, bool isReplica, IDictionary<string, string> dataLayer)
        {
            var correlationId = Guid.NewGuid().ToString();
            var dictionary = _paperAppDataLayerFactory.BuildStartDownloadDataLayer(dataLayer, downloadType, correlationId, isReplica, _downloadSettings.AutoDownload.ToString());
            await _trackingService.TrackEvent(dictionary);
            // Stored only after the start event is sent, so a throwing TrackEvent leaves no id and
            // the matching end event is skipped. A second start for the same URL overwrites the
            // earlier id.
            _trackingKeys[publicationUrl] = correlationId;
        }

        public async Task TrackEndDownload(string publicationUrl, long publicationSizeBytes, int totalPageNumbers, bool isReplica, IDictionary<string, string> dataLayer)
        {
            _trackingKeys.TryGetValue(publicationUrl, out var correlationId);
            if (!string.IsNullOrEmpty(correlationId))
            {
                try
                {
                    DataLayer dictionary = _paperAppDataLayerFactory.BuildEndDownloadDataLayer(dataLayer, publicationSizeBytes, totalPageNumbers, correlationId, isReplica);
                    await _trackingService.TrackEvent(dictionary);
                }
                finally
                {
                    // Removing the id in finally drops it even when building or sending the end
                    // event throws, so a repeated end call sends nothing.
                    _trackingKeys.Remove(publicationUrl);
                }
            }
        }
    }
}
