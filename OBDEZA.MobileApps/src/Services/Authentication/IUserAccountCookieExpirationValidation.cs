using System.Collections.Generic;
using System.Net;

namespace OBDEZA.MobileApps.Services.Authentication
{
    public interface IUserAccountCookieExpirationValidation
    {
        /// <summary>True when no cookie is left that is still valid.</summary>
        bool IsExpired(IEnumerable<Cookie> cookies);
    }
}
