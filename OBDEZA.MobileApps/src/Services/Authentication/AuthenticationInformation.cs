using System.Collections.Generic;
using System.Net;

namespace OBDEZA.MobileApps.Services.Authentication
{
    /// <summary>
    /// What is known on the device about the signed-in user: the sign-in cookies of the cookie
    /// domain. No cookies means an anonymous user.
    /// </summary>
    public class AuthenticationInformation
    {
        public AuthenticationInformation(string cookieDomain, IList<Cookie> cookies)
        {
            CookieDomain = cookieDomain;
            Cookies = cookies ?? new List<Cookie>();
        }

        public string CookieDomain { get; }
        public IList<Cookie> Cookies { get; }
        public bool HasCookies => Cookies.Count > 0;
    }
}
