/*
 * Sends the app's text requests through one lazily created HttpClient, routing every call through
 * HttpRequestRunner for the connectivity check, policies and status mapping. GETs may retry, and
 * those marked authenticated also get the sign-in retry with the lazily resolved authentication
 * service. SendAsync serializes its body with IJsonParser and sends it once, without either
 * policy.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Services.Parsers;

namespace OBDEZA.MobileApps.Services.Network
{
    public class RestService : IRest
    {
        private readonly IConnectivity _connectivity;
        private readonly IRetryPolicyProvider _retryPolicyProvider;
        private readonly IJsonParser _jsonParser;
        /// <summary>
        /// The authentication service is resolved only when an authenticated GET is made, not at
        /// construction.
        /// </summary>
        private readonly Lazy<IAuthenticationService> _authenticationService;
        /// <summary>
        /// One client serves all calls of this instance and is created on first use.
        /// </summary>
        private readonly Lazy<HttpClient> _client;

        public RestService(IHttpClientFactory httpClientFactory, IConnectivity connectivity, IRetryPolicyProvider retryPolicyProvider,
            IJsonParser jsonParser, Lazy<IAuthenticationService> authenticationService)
        {
            _connectivity = connectivity;
            _retryPolicyProvider = retryPolicyProvider;
            _jsonParser = jsonParser;
            _authenticationService = authenticationService;
            _client = new Lazy<HttpClient>(httpClientFactory.CreateClient);
        }

        public Task<string> GetWithRetry(string url, bool authenticated, string applicationType = "application/json")
        {
            return Get(url, true, authenticated, applicationType);
        }

        public Task<string> GetWithoutRetry(string url, bool authenticated, string applicationType = "application/json")
        {
            return Get(url, false, authenticated, applicationType);
        }

        public Task<string> SendAsync(string url, HttpMethod method, object body)
        {
            // Retry and authenticated are both false here, so a failed send surfaces at once
            // without a retry or a new sign-in.
            return HttpRequestRunner.Run(_connectivity, _retryPolicyProvider, null, url, false, false, async () =>
            {
                using (var request = new HttpRequestMessage(method, url))
                {
                    // A null body sends no content at all, not the JSON null.
                    if (body != null)
                    {
                        request.Content = new StringContent(_jsonParser.SerializeObject(body), Encoding.UTF8, "application/json");
                    }
                    using (var response = await HttpRequestRunner.Send(_client.Value, request).ConfigureAwait(false))
                    {
                        return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    }
                }
            });
        }

        private Task<string> Get(string url, bool retry, bool authenticated, string applicationType)
        {
            // Anonymous GETs pass no authentication service, so Run adds no sign-in policy for
            // them.
            return HttpRequestRunner.Run(_connectivity, _retryPolicyProvider, authenticated ? _authenticationService?.Value : null, url, retry, authenticated, async () =>
            {
                // The request is built inside the lambda so each retry attempt sends a fresh
                // message.
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    // A null or empty applicationType sends no Accept header.
                    if (!string.IsNullOrEmpty(applicationType))
                    {
                        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(applicationType));
                    }
                    using (var response = await HttpRequestRunner.Send(_client.Value, request).ConfigureAwait(false))
                    {
                        return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    }
                }
            });
        }
    }
}
