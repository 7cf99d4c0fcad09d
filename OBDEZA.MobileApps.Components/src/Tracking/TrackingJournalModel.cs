/*
 * Holds one data layer as a tracking journal entry; the journal assigns its Id when it is
 * enqueued.
 */
using System;
using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Queueing;
using OBDEZA.MobileApps.Components.Queueing.Monitoring;

namespace OBDEZA.MobileApps.Components.Tracking
{
    /// <summary>
    /// A data layer waiting in the journal.
    /// </summary>
    public class TrackingJournalModel : IJournalModel
    {
        public Guid Id { get; set; }

        public JournalType Type => JournalType.Tracking;

        /// <summary>
        /// A null layer is not sent, but its entry is still dequeued.
        /// </summary>
        public Dictionary<string, string> DataLayer { get; set; }
    }
}
