using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace OBDEZA.MobileApps.Services.Authentication
{
    /// <summary>
    /// A cookie counts as valid when it is not marked expired and its expiry date (if it has one;
    /// session cookies have none) lies in the future.
    /// </summary>
    public class UserAccountCookieExpirationValidation : IUserAccountCookieExpirationValidation
    {
        public bool IsExpired(IEnumerable<Cookie> cookies)
        {
            var now = DateTime.Now;
            return cookies == null || !cookies.Any(c => !c.Expired && (c.Expires == DateTime.MinValue || c.Expires > now));
        }
    }
}
