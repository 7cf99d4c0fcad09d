using System;

namespace OBDEZA.MobileApps.Services.Network
{
    /// <summary>
    /// Request tracking switched off: requests are not recorded.
    /// </summary>
    public class NullHttpRequestTracker : IHttpRequestTracker
    {
        public void TrackRequest(string method, string url, int? statusCode, TimeSpan duration)
        {
        }
    }
}
