/*
 * Saves journal entries, fetches the oldest one for a journal type and tracking partner, then
 * removes it by id.
 */
namespace OBDEZA.MobileApps.Data
{
    using System;
    using System.Threading.Tasks;
    using OBDEZA.MobileApps.Data.Repository.Entities;

    public interface IJournalRepository
    {
        Task SaveJournal(JournalData journal);

        Task<JournalData> GetOldestJournal(string journalType, string trackingPartner);

        Task RemoveJournal(Guid id);
    }
}
