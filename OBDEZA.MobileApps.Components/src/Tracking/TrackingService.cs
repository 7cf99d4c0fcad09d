using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Queueing;
using OBDEZA.MobileApps.Components.Queueing.Monitoring;
using OBDEZA.MobileApps.Components.Tracking.SessionTracker;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Components.Tracking
{
    /// <summary>
    /// Tracking that survives being offline and app restarts: every data layer goes into the
    /// persistent journal first and leaves it only after the tracker took it. The journal gives
    /// nothing while offline, so nothing is sent then.
    /// </summary>
    public class TrackingService : ITrackingService
    {
        /// <summary>At most this many entries per send run, so one run never goes on for long.</summary>
        private const int MaxEntriesPerRun = 50;

        private readonly Lazy<IJournalManager> _journalManager;
        private readonly IJsonParser _jsonParser;
        private readonly ISessionTracker _sessionTracker;
        private readonly SemaphoreSlim _sending = new SemaphoreSlim(1, 1);
        private ITrackingSender _sender;

        public TrackingService(Lazy<IJournalManager> journalManager, IJsonParser jsonParser, ISessionTracker sessionTracker)
        {
            _journalManager = journalManager;
            _jsonParser = jsonParser;
            _sessionTracker = sessionTracker;
        }

        public async Task TrackEvent(IDictionary<string, string> dataLayer)
        {
            if (dataLayer == null || dataLayer.Count == 0)
                return;

            var values = new Dictionary<string, string>(dataLayer);
            if (!values.ContainsKey("event_timestamp"))
                values["event_timestamp"] = DateTime.UtcNow.ToString("o");
            if (_sessionTracker?.SessionId != null)
                values["session_id"] = _sessionTracker.SessionId;

            try
            {
                await _journalManager.Value.Enqueue(new TrackingJournalModel { DataLayer = values }, Constants.TrackingPartner).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger.Error(e, "TrackingService.TrackEvent");
                return;
            }

            // Sending runs on in the background; the caller only waits for the journal.
            var sender = _sender;
            if (sender != null)
                SendQueued(sender).Forget();
        }

        public async Task SendQueued(ITrackingSender sender)
        {
            if (sender == null)
                return;

            _sender = sender;
            // One run at a time, so an entry is never sent twice at once.
            await _sending.WaitAsync().ConfigureAwait(false);

            try
            {
                for (var i = 0; i < MaxEntriesPerRun; i++)
                {
                    var entry = await _journalManager.Value.Peek<TrackingJournalModel>(JournalType.Tracking, Constants.TrackingPartner).ConfigureAwait(false);
                    if (entry == null)
                        return;

                    if (entry.DataLayer != null)
                    {
                        bool sent;
                        try
                        {
                            sent = await sender.Send(_jsonParser.SerializeObject(entry.DataLayer)).ConfigureAwait(false);
                        }
                        catch (Exception e)
                        {
                            Logger.Warning(e, "TrackingService.SendQueued");
                            sent = false;
                        }

                        if (!sent)
                            return;
                    }

                    await _journalManager.Value.DequeueConfirmation(entry, Constants.TrackingPartner).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "TrackingService.SendQueued");
            }
            finally
            {
                _sending.Release();
            }
        }
    }
}
