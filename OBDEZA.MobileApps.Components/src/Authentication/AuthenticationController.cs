/*
 * Runs the app's sign-in flow around the stored account. It recognises the web sign-in and
 * sign-out pages by URL, builds the paywall URL, confirms cookies with the identity client, and
 * logs out. Signed-in state is only whether the account repository returns an account. Within this
 * class, AuthenticateWithCookies is the only place that saves an account and Logout the only place
 * that deletes it. The client is Lazy, so it is first created on the first cookie check, not when
 * the controller is built.
 */
using System;
using System.Collections.Specialized;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Events;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Network;
using PubSub;

namespace OBDEZA.MobileApps.Components.Authentication
{
    public class AuthenticationController : IAuthenticationController
    {
        private readonly IAccountRepository _accountRepository;
        private readonly IAuthenticationHelperStore _authenticationHelperStore;
        private readonly Lazy<IAuthenticationClient> _authenticationClient;
        private readonly IAuthenticationCookieRepository _cookieRepository;
        private readonly IAuthenticationConfiguration _authenticationConfiguration;
        private readonly IBrandConfig _brandConfig;

        public AuthenticationController(IAccountRepository accountRepository, IAuthenticationHelperStore authenticationHelperStore,
            Lazy<IAuthenticationClient> authenticationClient, IAuthenticationCookieRepository cookieRepository,
            IAuthenticationConfiguration authenticationConfiguration, IBrandConfig brandConfig)
        {
            _accountRepository = accountRepository;
            _authenticationHelperStore = authenticationHelperStore;
            _authenticationClient = authenticationClient;
            _cookieRepository = cookieRepository;
            _authenticationConfiguration = authenticationConfiguration;
            _brandConfig = brandConfig;
        }

        public bool IsAccountLoggedIn => _accountRepository.GetAccount() != null;

        /// <summary>
        /// The web sign-in ends on the API's set-cookies page (AuthenticationRedirectUrl without its
        /// query).
        /// </summary>
        public bool IsLogOnUrl(string url)
        {
            var redirect = WithoutQuery(_authenticationConfiguration.AuthenticationRedirectUrl);
            return !string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(redirect)
                && WithoutQuery(url).Equals(redirect, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A page of the cookie domain (or a sub-domain) whose path signs out.
        /// </summary>
        public bool IsLogOffUrl(string url)
        {
            // Relative or malformed URLs are never sign-out pages.
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
                return false;

            var domain = (_authenticationConfiguration.CookieDomain ?? string.Empty).TrimStart('.');
            var onDomain = domain.Length > 0
                && (uri.Host.Equals(domain, StringComparison.OrdinalIgnoreCase) || uri.Host.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase));
            var path = uri.AbsolutePath;
            // Only the path is searched, anywhere in it and ignoring case: "/account/Logout"
            // qualifies, while "logout" in the query does not.
            return onDomain
                && (path.IndexOf("logout", StringComparison.OrdinalIgnoreCase) >= 0 || path.IndexOf("logoff", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        public Task<string> BuildPaywallUrl(NameValueCollection parameters)
        {
            // Null or empty keys are skipped and null values are appended as empty strings. With
            // null parameters, the paywall URL is returned as QueryStringBuilder gives it, with
            // nothing appended.
            var builder = new QueryStringBuilder(_brandConfig.PaywallUrl);
            if (parameters != null)
            {
                foreach (string key in parameters.AllKeys)
                {
                    if (!string.IsNullOrEmpty(key))
                        builder.Append(key, parameters[key] ?? string.Empty);
                }
            }
            return Task.FromResult(builder.Result);
        }

        public async Task<bool> AuthenticateWithCookies(AuthenticationInformation authenticationInformation)
        {
            // Without cookies the identity service is not called at all.
            if (authenticationInformation == null || !authenticationInformation.HasCookies)
                return false;

            try
            {
                // Because of ConfigureAwait(false), the rest of the method, including SaveAccount,
                // may run off the calling thread.
                var result = await _authenticationClient.Value.AuthenticateWithCookies(authenticationInformation).ConfigureAwait(false);
                // A null or unauthenticated result leaves any stored account as it was.
                if (result == null || !result.Authenticated)
                    return false;

                _accountRepository.SaveAccount(result);
                return true;
            }
            catch (Exception e)
            {
                // Any failure here, including one from creating the lazy client, is logged and
                // reported as false.
                Logger.Error(e, "AuthenticationController.AuthenticateWithCookies");
                return false;
            }
        }

        public Task<UserAccount> GetUserAccount()
        {
            var account = _accountRepository.GetAccount();
            return Task.FromResult(account == null ? null : new UserAccount(account, _cookieRepository));
        }

        /// <summary>
        /// Forgets the account and its cookies, and tells the app (UserLoggedOutEventArgs).
        /// </summary>
        public void Logout()
        {
            // The id is read before the account is deleted so the event can carry it. It is null
            // when nobody was signed in, and the logout still goes on and publishes. Clearing
            // comes before publishing, so subscribers already see the signed-out state.
            var accountId = _accountRepository.GetAccount()?.AccountId;
            _authenticationHelperStore.Clear();
            _accountRepository.DeleteAccount();
            this.Publish(new UserLoggedOutEventArgs(accountId));
        }

        private static string WithoutQuery(string url)
        {
            if (string.IsNullOrEmpty(url))
                return url;
            // The URL is cut at the first '?' or '#', whichever comes first, and trailing slashes
            // are removed: "a/b/?q#f" gives "a/b".
            var end = url.IndexOfAny(new[] { '?', '#' });
            return (end >= 0 ? url.Substring(0, end) : url).TrimEnd('/');
        }
    }
}
