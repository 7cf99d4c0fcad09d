/*
 * Persists tracking journal entries as JSON rows so they can be sent later, grouped by journal
 * type and tracking partner. Enqueue gives the model an Id if it has none, serializes it and saves
 * it under that Id. Peek returns the oldest stored entry for a type and partner, parsed back,
 * without removing it. The caller removes it with DequeueConfirmation after handling it, so
 * repeated Peek calls return the same entry until then. The repository is created on first use
 * through Lazy.
 */
using System;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Queueing;
using OBDEZA.MobileApps.Components.Queueing.Monitoring;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Data;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Services.Parsers;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using TrackingConstants = OBDEZA.MobileApps.Components.Tracking.Constants;

namespace OBDEZA.MobileApps.PaperApp.Tracking
{
    public class JournalManagerSql : IJournalManager
    {
        private readonly IJsonParser _jsonParser;
        private readonly IConnectivity _connectivity;
        /// <summary>
        /// Wrapped in Lazy so the repository is only constructed when a journal method first
        /// touches .Value.
        /// </summary>
        private readonly Lazy<IJournalRepository> _journalRepository;

        public JournalManagerSql(
            Lazy<IJournalRepository> journalRepository,
            IJsonParser jsonParser,
            IConnectivity connectivity)
        {
            _jsonParser = jsonParser;
            _journalRepository = journalRepository;
            _connectivity = connectivity;
        }

        public async Task<TJournalModel> Peek<TJournalModel>(JournalType journalType, string trackingPartner) where TJournalModel : class, IJournalModel
        {
            // Offline callers get null just as for an empty journal, and the repository is not
            // touched, so nothing is read or removed.
            if (!_connectivity.IsConnected)
                return null;

            // The journal type is stored and queried by its enum name, matching the string written
            // in Enqueue.
            var entry = await _journalRepository.Value.GetOldestJournal(journalType.ToString(), trackingPartner).ConfigureAwait(false);

            if (entry == null)
            {
                return null;
            }

            TJournalModel val;
            try
            {
                val = _jsonParser.ParseJson<TJournalModel>(entry.Json);
            }
            catch (Exception e)
            {
                // An entry that cannot be parsed is removed so later entries for that type and
                // partner can still be sent.
                Logger.Error("JournalManagerSql.Peek.ParseJournalModel exception", new object[] { e });
                await _journalRepository.Value.RemoveJournal(entry.Id).ConfigureAwait(false);
                return null;
            }

            return val;
        }

        public async Task DequeueConfirmation(IJournalModel journalModel, string queueName = null)
        {
            // Rows are removed by Id, so a null model or an empty Id has nothing to match and is
            // ignored.
            if (journalModel == null || journalModel.Id == Guid.Empty)
            {
                return;
            }
            await _journalRepository.Value.RemoveJournal(journalModel.Id).ConfigureAwait(false);
        }

        public async Task Enqueue(IJournalModel journalModel, string trackingPartner)
        {
            if (journalModel == null)
                return;

            // The Id is set on the model before serializing, so the stored JSON and the row key
            // carry the same Id, which DequeueConfirmation later uses to remove the row.
            if (journalModel.Id == Guid.Empty)
            {
                journalModel.Id = Guid.NewGuid();
            }

            var json = _jsonParser.SerializeObject(journalModel);
            // If serialization yields only blank text, nothing is saved and no error is raised.
            if (string.IsNullOrWhiteSpace(json))
                return;

            var journal = new JournalData
            {
                Json = json,
                AddedDate = DateTime.Now,
                JournalType = journalModel.Type.ToString(),
                TrackingPartner = trackingPartner,
                Id = journalModel.Id
            };

            await _journalRepository.Value.SaveJournal(journal).ConfigureAwait(false);
        }
    }
}
