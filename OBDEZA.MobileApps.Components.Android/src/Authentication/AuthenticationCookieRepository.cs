using System;
using System.Collections.Generic;
using System.Net;
using Android.Webkit;
using OBDEZA.MobileApps.Services.Authentication;

namespace OBDEZA.MobileApps.Components.Android.Authentication
{
    /// <summary>
    /// The sign-in cookies the paywall's web view received, read from and cleared in the platform's
    /// web cookie store.
    /// </summary>
    public class AuthenticationCookieRepository : IAuthenticationCookieRepository
    {
        private const string Expired = "; Expires=Thu, 01 Jan 1970 00:00:00 GMT";

        public IList<Cookie> GetCookies(string domain)
        {
            var cookies = new List<Cookie>();
            if (string.IsNullOrEmpty(domain))
                return cookies;

            var header = CookieManager.Instance.GetCookie(UrlFor(domain));
            if (string.IsNullOrEmpty(header))
                return cookies;

            foreach (var part in header.Split(';'))
            {
                var pair = part.Trim();
                var separator = pair.IndexOf('=');
                if (separator <= 0)
                    continue;
                cookies.Add(new Cookie(pair.Substring(0, separator), pair.Substring(separator + 1), "/", domain));
            }
            return cookies;
        }

        /// <summary>
        /// Every cookie of the domain is overwritten with an expired one, which removes it.
        /// </summary>
        public void ClearCookies(string domain)
        {
            if (string.IsNullOrEmpty(domain))
                return;

            var url = UrlFor(domain);
            foreach (var cookie in GetCookies(domain))
            {
                CookieManager.Instance.SetCookie(url, cookie.Name + "=" + Expired + "; Domain=" + domain + "; Path=/");
            }
            CookieManager.Instance.Flush();
        }

        private static string UrlFor(string domain) => "https://" + domain.TrimStart('.');
    }
}
