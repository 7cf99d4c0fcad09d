/*
 * Defines an SQLite row for one journal entry holding a required JSON payload with its type,
 * tracking partner and time added.
 */
using System;
using System.Diagnostics;
using SQLite;

namespace OBDEZA.MobileApps.Data.Repository.Entities
{
    [DebuggerDisplay("Id = {Id}, JournalType = {JournalType}, TrackingPartner = {TrackingPartner}, AddedDate = {AddedDate}")]
    public class JournalData
    {
        /// <summary>
        /// The Guid key has no AutoIncrement, so the caller must give each entry its own Id before
        /// inserting it.
        /// </summary>
        [PrimaryKey]
        public Guid Id { get; set; }

        public DateTime AddedDate { get; set; }

        public string JournalType { get; set; }

        public string TrackingPartner { get; set; }

        [NotNull]
        public string Json { get; set; }
    }
}
