using OBDEZA.MobileApps.Services.Authentication;
using Polly.Retry;

namespace OBDEZA.MobileApps.Services.Network
{
    public interface IRetryPolicyProvider
    {
        /// <summary>Retries transient network failures of one request.</summary>
        RetryPolicy GetDefaultRetryPolicy(string requestUrl);

        /// <summary>Retries a forbidden answer after signing the existing user in again.</summary>
        RetryPolicy GetAuthenticationRetryPolicy(IAuthenticationService authenticationService, string requestUrl);
    }
}
