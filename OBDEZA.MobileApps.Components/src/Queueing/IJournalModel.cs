using System;
using OBDEZA.MobileApps.Components.Queueing.Monitoring;

namespace OBDEZA.MobileApps.Components.Queueing
{
    /// <summary>
    /// An entry of a persistent journal (queue). The journal gives it an Id when it is enqueued.
    /// </summary>
    public interface IJournalModel
    {
        Guid Id { get; set; }

        JournalType Type { get; }
    }
}
