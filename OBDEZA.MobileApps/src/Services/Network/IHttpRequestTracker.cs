using System;

namespace OBDEZA.MobileApps.Services.Network
{
    /// <summary>
    /// Receives every HTTP request the app's clients make, for performance monitoring.
    /// </summary>
    public interface IHttpRequestTracker
    {
        void TrackRequest(string method, string url, int? statusCode, TimeSpan duration);
    }
}
