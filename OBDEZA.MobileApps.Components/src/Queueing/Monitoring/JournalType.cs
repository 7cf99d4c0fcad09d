namespace OBDEZA.MobileApps.Components.Queueing.Monitoring
{
    /// <summary>
    /// What a journal entry holds; each type is its own queue.
    /// </summary>
    public enum JournalType
    {
        Tracking
    }
}
