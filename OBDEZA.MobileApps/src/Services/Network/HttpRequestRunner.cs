/*
 * Run wraps a request delegate in the optional policies, and Send turns one HTTP exchange into
 * either a successful response or an exception. Callers pass Send into the delegate they give Run,
 * so the mapped exceptions are what the retry policies see.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Utilities.Exceptions;

namespace OBDEZA.MobileApps.Services.Network
{
    /// <summary>
    /// The request rules shared by the app's HTTP services: no request without a connection, HTTP
    /// errors as the app's exceptions (404 ApiNotFound, 403 ApiForbidden, 5xx and unreachable hosts
    /// as WebException, which the default retry policy retries), and the retry policies.
    /// </summary>
    internal static class HttpRequestRunner
    {
        public static Task<T> Run<T>(IConnectivity connectivity, IRetryPolicyProvider retryPolicyProvider, IAuthenticationService authenticationService,
            string url, bool retry, bool authenticated, Func<Task<T>> request)
        {
            // Run is not async, so it throws this at the call rather than in the returned task.
            // The check is made once, not on each retry.
            if (connectivity != null && !connectivity.IsConnected)
            {
                throw new NoConnectionException("No network connection for " + url);
            }

            Func<Task<T>> attempt = request;
            // The sign-in policy wraps the request and the default policy wraps that. With both
            // on, each default retry runs the whole sign-in retry again.
            if (authenticated && retryPolicyProvider != null && authenticationService != null)
            {
                var authPolicy = retryPolicyProvider.GetAuthenticationRetryPolicy(authenticationService, url);
                attempt = () => authPolicy.ExecuteAsync(request);
            }

            if (retry && retryPolicyProvider != null)
            {
                var inner = attempt;
                return retryPolicyProvider.GetDefaultRetryPolicy(url).ExecuteAsync(inner);
            }

            return attempt();
        }

        public static async Task<HttpResponseMessage> Send(HttpClient client, HttpRequestMessage request)
        {
            HttpResponseMessage response;
            try
            {
                response = await client.SendAsync(request).ConfigureAwait(false);
            }
            catch (HttpRequestException e)
            {
                // A failure to reach the server becomes a WebException with ConnectFailure. A
                // timeout surfaces as TaskCanceledException, not HttpRequestException, and passes
                // through unchanged.
                throw new WebException("Request failed: " + request.RequestUri, e, WebExceptionStatus.ConnectFailure, null);
            }

            var url = request.RequestUri?.ToString();
            switch (response.StatusCode)
            {
                case HttpStatusCode.NotFound:
                    // Error responses are disposed before throwing because the caller never
                    // receives them.
                    response.Dispose();
                    throw new ApiNotFoundException("Not found: " + url);
                case HttpStatusCode.Forbidden:
                    response.Dispose();
                    throw new ApiForbiddenException("Forbidden: " + url);
            }

            if ((int)response.StatusCode >= 500)
            {
                var status = (int)response.StatusCode;
                response.Dispose();
                throw new WebException($"Server error {status}: {url}", WebExceptionStatus.ProtocolError);
            }

            // Remaining failures, such as 400, 401 or an unfollowed 3xx, become
            // HttpRequestException.
            if (!response.IsSuccessStatusCode)
            {
                var status = (int)response.StatusCode;
                response.Dispose();
                throw new HttpRequestException($"Request failed with {status}: {url}");
            }

            // The caller owns the successful response and must dispose it.
            return response;
        }
    }
}
