/*
 * Supplies Polly async retry policies for HTTP calls. The default policy covers timeouts,
 * cancellations and web errors. The other policy re-authenticates the existing user after a
 * forbidden response and then retries. Subclasses can override either policy.
 */
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Exceptions;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Polly;
using Polly.Retry;

namespace OBDEZA.MobileApps.PaperApp.Network {
    public abstract class BaseRetryPolicyProvider : IRetryPolicyProvider {
        /// <summary>
        /// Exposed to subclasses and callers; the policies built here don't use it.
        /// </summary>
        public IHttpRequestTracker RequestTracker { get; }

        protected BaseRetryPolicyProvider(IHttpRequestTracker requestTracker) {
            RequestTracker = requestTracker;
        }

        public virtual RetryPolicy GetDefaultRetryPolicy(string requestUrl) {
            // Two delays mean at most three attempts: the first retry waits 2 seconds and the
            // second waits 3. After that, the last exception propagates.
            return Polly.Policy.Handle<TaskCanceledException>().Or<WebException>().Or<OperationCanceledException>().WaitAndRetryAsync(
                new[]
                {
                    TimeSpan.FromSeconds(2),
                    TimeSpan.FromSeconds(3)
                }, (exception, attempt, timespan) =>
                {
                    // This logs on each retry, not on the final failure, with the URL and
                    // exception type as properties.
                    Logger.Error(exception, "Exception occured, but we will retry.", new Dictionary<string, object>()
                    {
                        { "requestUrl", requestUrl},
                        { "exceptionType", exception.GetType().ToString() },
                    });
                });
        }

        public virtual RetryPolicy GetAuthenticationRetryPolicy(IAuthenticationService authenticationService, string requestUrl) {
            return Polly.Policy.Handle<ApiForbiddenException>().WaitAndRetryAsync(new[]
            {
                TimeSpan.FromSeconds(2),
                TimeSpan.FromSeconds(3)
            }, async (exception, timespan) =>
            {
                Logger.Error(exception, "Authenticated call failed, retry after refreshing user information.", new object[] { exception, requestUrl });
                await authenticationService.AuthenticateExistingUser().ConfigureAwait(false);
            });
        }
    }
}
