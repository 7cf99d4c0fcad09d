using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Services.Authentication
{
    public interface IAuthenticationService
    {
        /// <summary>
        /// Signs the user stored on the device in again (e.g. after the API refused a request). An
        /// anonymous user is left as is.
        /// </summary>
        Task AuthenticateExistingUser();
    }
}
