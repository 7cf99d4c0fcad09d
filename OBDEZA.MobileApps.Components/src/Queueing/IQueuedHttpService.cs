namespace OBDEZA.MobileApps.Components.Queueing
{
    /// <summary>
    /// Fire-and-forget GET requests (e.g. impression pixels) that wait while the device is offline.
    /// </summary>
    public interface IQueuedHttpService
    {
        void QueueRequest(string url);
    }
}
