namespace OBDEZA.MobileApps.Components.Tracking.SessionTracker
{
    /// <summary>
    /// Knows the current usage session; its id is added to each tracked data layer.
    /// </summary>
    public interface ISessionTracker
    {
        string SessionId { get; }
    }
}
