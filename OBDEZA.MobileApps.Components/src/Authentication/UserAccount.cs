using System;
using System.Linq;
using System.Net;
using OBDEZA.MobileApps.Services.Authentication;

namespace OBDEZA.MobileApps.Components.Authentication
{
    /// <summary>
    /// The signed-in user as the app sees it, with access to the sign-in cookies of the web domains.
    /// </summary>
    public class UserAccount
    {
        private readonly IAuthenticationCookieRepository _cookieRepository;

        public UserAccount(AuthenticationResult account, IAuthenticationCookieRepository cookieRepository)
        {
            _cookieRepository = cookieRepository;
            AccountId = account.AccountId;
            ZipCode = account.ZipCode;
            HasPreviewRight = account.HasPreviewRight;
        }

        public string AccountId { get; }

        public string ZipCode { get; }

        public bool HasPreviewRight { get; }

        /// <summary>
        /// The account and the names and expiry of the cookies the domain has (never their values),
        /// for the log.
        /// </summary>
        public string DebugInformation(string domainUrl)
        {
            var host = HostOf(domainUrl);
            var cookies = _cookieRepository?.GetCookies(host);
            var described = cookies == null || cookies.Count == 0
                ? "none"
                : string.Join(", ", cookies.Select(c => c.Name + "(" + (IsPersistent(c) ? c.Expires.ToString("u") : "session") + ")"));
            return "account " + AccountId + "; cookies for " + host + ": " + described;
        }

        /// <summary>
        /// Drops the domain's session cookies so the next request asks for fresh ones. The cookie
        /// store clears per domain, so all of the domain's cookies go when it holds a session cookie.
        /// </summary>
        public void ClearNonPersistentCookies(string domainUrl)
        {
            if (_cookieRepository == null)
                return;

            var host = HostOf(domainUrl);
            var cookies = _cookieRepository.GetCookies(host);
            if (cookies != null && cookies.Any(c => !IsPersistent(c)))
            {
                _cookieRepository.ClearCookies(host);
            }
        }

        private static bool IsPersistent(Cookie cookie) => cookie.Expires != DateTime.MinValue;

        private static string HostOf(string domainUrl)
        {
            return Uri.TryCreate(domainUrl, UriKind.Absolute, out var uri) ? uri.Host : domainUrl;
        }
    }
}
