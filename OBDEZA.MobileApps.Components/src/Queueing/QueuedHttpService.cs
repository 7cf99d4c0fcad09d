using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Components.Queueing
{
    /// <summary>
    /// Requests are kept in memory in the order queued and sent one by one while connected. A
    /// request that fails for lack of network stays first in line until the connection returns; a
    /// request the server answers (with any status) is done.
    /// </summary>
    public class QueuedHttpService : IQueuedHttpService
    {
        private readonly ConcurrentQueue<string> _queue = new ConcurrentQueue<string>();
        private readonly SemaphoreSlim _sending = new SemaphoreSlim(1, 1);
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IConnectivity _connectivity;
        private HttpClient _client;

        public QueuedHttpService(IHttpClientFactory httpClientFactory, IConnectivity connectivity)
        {
            _httpClientFactory = httpClientFactory;
            _connectivity = connectivity;
            _connectivity.ReachabilityChanged += (sender, args) =>
            {
                if (args.RemoteIsReachable)
                    SendQueued().Forget();
            };
        }

        public void QueueRequest(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return;

            _queue.Enqueue(url);
            SendQueued().Forget();
        }

        /// <summary>
        /// Sends what is queued; returns when the queue is empty or the network is gone.
        /// </summary>
        public async Task SendQueued()
        {
            if (!await _sending.WaitAsync(0).ConfigureAwait(false))
                return;

            var stopped = false;
            try
            {
                while (_connectivity.IsConnected && _queue.TryPeek(out var url))
                {
                    try
                    {
                        _client = _client ?? _httpClientFactory.CreateClient();
                        using (var response = await _client.GetAsync(url).ConfigureAwait(false))
                        {
                            Logger.Trace("QueuedHttpService sent " + url + ": " + (int)response.StatusCode);
                        }
                    }
                    catch (HttpRequestException e)
                    {
                        Logger.Warning(e, "QueuedHttpService.SendQueued " + url);
                        stopped = true;
                        return;
                    }
                    catch (TaskCanceledException e)
                    {
                        Logger.Warning(e, "QueuedHttpService.SendQueued timeout " + url);
                        stopped = true;
                        return;
                    }
                    catch (Exception e)
                    {
                        // A malformed URL can never be sent: it is dropped.
                        Logger.Error(e, "QueuedHttpService.SendQueued", new object[] { url });
                    }

                    _queue.TryDequeue(out _);
                }
            }
            finally
            {
                _sending.Release();
                // A request queued just as the loop ended would otherwise wait for the next one.
                if (!stopped && !_queue.IsEmpty && _connectivity.IsConnected)
                    SendQueued().Forget();
            }
        }
    }
}
