using System.Collections.Specialized;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Services.Authentication;

namespace OBDEZA.MobileApps.Components.Authentication
{
    /// <summary>
    /// Sign-in as the app's screens see it: the paywall page signs in on the web, the app then
    /// confirms the cookies it left. Without a confirmed account the user is anonymous.
    /// </summary>
    public interface IAuthenticationController
    {
        bool IsAccountLoggedIn { get; }

        /// <summary>True for the page the web sign-in ends on.</summary>
        bool IsLogOnUrl(string url);

        /// <summary>True for the web sign-out page.</summary>
        bool IsLogOffUrl(string url);

        /// <summary>The brand's paywall page with the given query parameters.</summary>
        Task<string> BuildPaywallUrl(NameValueCollection parameters);

        /// <summary>Confirms the sign-in cookies with the identity service and keeps the account.</summary>
        Task<bool> AuthenticateWithCookies(AuthenticationInformation authenticationInformation);

        /// <summary>The signed-in account, or null for an anonymous user.</summary>
        Task<UserAccount> GetUserAccount();

        void Logout();
    }
}
