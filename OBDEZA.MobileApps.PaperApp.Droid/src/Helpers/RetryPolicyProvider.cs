/*
 * Supplies Android's default Polly retry policy. It handles cancellation, web, Java IO,
 * no-response and protocol exceptions and retries once after three seconds.
 */
using OBDEZA.MobileApps.PaperApp.Network;
using OBDEZA.MobileApps.Services.Network;
using Polly;
using Polly.Retry;
using System;
using System.Net;
using System.Threading.Tasks;
using Java.IO;
using Java.Net;
using Org.Apache.Http;
using Exception = System.Exception;
using HttpProtocolException = Java.Net.ProtocolException;

namespace OBDEZA.MobileApps.PaperApp.Droid.Helpers
{
    public class RetryPolicyProvider : BaseRetryPolicyProvider
    {
        public RetryPolicyProvider(IHttpRequestTracker requestTracker)
            : base(requestTracker)
        {
        }

        public override RetryPolicy GetDefaultRetryPolicy(string requestUrl)
        {
            // The single three-second delay means one retry, so a failing request runs at most
            // twice. Any exception type not listed here propagates at once.
            return Policy
                 .Handle<TaskCanceledException>()
                 .Or<WebException>()
                 .Or<System.OperationCanceledException>()
                 .Or<IOException>()
                 .Or<NoHttpResponseException>()
                 .Or<HttpProtocolException>()
                 .WaitAndRetryAsync(new[]
                 {
                    TimeSpan.FromSeconds(3)
                 });
        }
    }
}
