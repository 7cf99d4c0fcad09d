using System.Collections.Generic;
using System.Net;

namespace OBDEZA.MobileApps.Services.Authentication
{
    /// <summary>
    /// The platform's cookie store (on the device the web view's cookie manager).
    /// </summary>
    public interface IAuthenticationCookieRepository
    {
        IList<Cookie> GetCookies(string domain);

        void ClearCookies(string domain);
    }
}
