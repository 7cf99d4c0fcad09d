using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Services.Authentication
{
    public interface IAuthenticationClient
    {
        /// <summary>Asks the identity service who the cookies belong to.</summary>
        Task<AuthenticationResult> AuthenticateWithCookies(AuthenticationInformation information);
    }
}
