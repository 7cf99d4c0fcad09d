namespace OBDEZA.MobileApps.Components.Tracking
{
    /// <summary>
    /// Measures how long the app is in the foreground, per visit.
    /// </summary>
    public interface IAttentionTimeService
    {
        void AppForegrounded();

        void AppBackgrounded();
    }
}
