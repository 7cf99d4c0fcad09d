/*
 * Stores, finds and deletes JournalData rows through the shared IDatabase. Saving and removing
 * each run a lookup by Id and the write inside one transaction, while the oldest-entry query goes
 * through the Task-returning Execute overload. Every method catches and logs exceptions, so
 * callers see no errors, and a failed lookup returns null.
 */
using System;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Data;
using OBDEZA.MobileApps.Data.Repository.Entities;
using SQLite;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Data
{
    public class JournalRepository : IJournalRepository
    {
        private readonly IDatabase _database;

        public JournalRepository(IDatabase database)
        {
            _database = database;
        }

        public async Task SaveJournal(JournalData journal)
        {
            try
            {
                await _database.RunInTransaction(trans =>
                {
                    // The lookup runs in the same transaction as the insert. A journal whose Id
                    // already exists is left as stored and not updated, so saving the same journal
                    // twice inserts one row.
                    var existingJournal = trans.Table<JournalData>().FirstOrDefault(j => j.Id == journal.Id);

                    if (journal != null && existingJournal == null)
                        trans.Insert(journal);
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public async Task<JournalData> GetOldestJournal(string journalType,string trackingPartner)
        {
            try
            {
                // Resolves to the Execute overload taking a Task-returning delegate, whose faults
                // are not caught there, so the catch below handles them. Sorting by AddedDate
                // ascending and taking the first row yields the oldest match, or null when none
                // match.
                return await _database.Execute(async connection =>
                  await connection.Table<JournalData>().Where(x => x.JournalType == journalType && x.TrackingPartner == trackingPartner)
                        .OrderBy(x => x.AddedDate)
                        .FirstOrDefaultAsync());
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }

        public async Task RemoveJournal(Guid id)
        {
            try
            {
                await _database.RunInTransaction(trans =>
                {
                    var existingJournal = trans.Table<JournalData>().FirstOrDefault(j => j.Id == id);

                    // Removing an Id that has no row does nothing.
                    if (existingJournal != null)
                        trans.Delete(existingJournal);
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }
    }
}
