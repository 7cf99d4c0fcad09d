/*
 * Downloads bytes under the shared request rules: the connectivity check, the default retry policy
 * and the status mapping of HttpRequestRunner.Send. No sign-in retry is applied.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Services.Network
{
    public class HttpClientService : IHttpClientService
    {
        private readonly IConnectivity _connectivity;
        private readonly IRetryPolicyProvider _retryPolicyProvider;
        private readonly Lazy<HttpClient> _client;

        public HttpClientService(IHttpClientFactory httpClientFactory, IConnectivity connectivity, IRetryPolicyProvider retryPolicyProvider)
        {
            _connectivity = connectivity;
            _retryPolicyProvider = retryPolicyProvider;
            // The client is created on the first download and then shared by all downloads of this
            // instance.
            _client = new Lazy<HttpClient>(httpClientFactory.CreateClient);
        }

        public Task<byte[]> GetBytesAndRetry(string url)
        {
            return HttpRequestRunner.Run(_connectivity, _retryPolicyProvider, null, url, true, false, async () =>
            {
                // The request is built inside the lambda so each retry sends a new message,
                // because an HttpRequestMessage cannot be sent twice.
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                using (var response = await HttpRequestRunner.Send(_client.Value, request).ConfigureAwait(false))
                {
                    return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                }
            });
        }
    }
}
