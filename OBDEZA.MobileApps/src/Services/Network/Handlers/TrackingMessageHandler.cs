/*
 * Times each request around the inner handler and reports method, URL, status and elapsed time to
 * the tracker. The report is sent from a finally block, so failed requests are reported too.
 */
using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Services.Network.Handlers
{
    /// <summary>
    /// Passes each request on to the inner handler and reports it, with its status and duration,
    /// to the request tracker.
    /// </summary>
    public class TrackingMessageHandler : DelegatingHandler
    {
        private readonly IHttpRequestTracker _tracker;

        public TrackingMessageHandler(HttpMessageHandler innerHandler, IHttpRequestTracker tracker)
            : base(innerHandler)
        {
            _tracker = tracker;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var watch = Stopwatch.StartNew();
            // This stays null when the inner handler throws or is cancelled, and the tracker
            // receives it as no status code.
            int? status = null;
            try
            {
                var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                status = (int)response.StatusCode;
                return response;
            }
            finally
            {
                // A null tracker disables reporting instead of failing.
                _tracker?.TrackRequest(request.Method.Method, request.RequestUri?.ToString(), status, watch.Elapsed);
            }
        }
    }
}
