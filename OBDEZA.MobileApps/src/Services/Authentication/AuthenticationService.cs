using System;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Services.Authentication
{
    /// <summary>
    /// Sign-in from stored cookies. Without stored cookies the user is anonymous and nothing is
    /// asked; expired cookies are forgotten; otherwise the identity service confirms the account,
    /// which is then kept (or dropped when the service does not know the cookies).
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        private readonly IAuthenticationHelperStore _helperStore;
        private readonly IUserAccountCookieExpirationValidation _cookieValidation;
        private readonly Lazy<IAuthenticationClient> _authenticationClient;
        private readonly Lazy<IAccountRepository> _accountRepository;

        public AuthenticationService(IAuthenticationHelperStore helperStore, IUserAccountCookieExpirationValidation cookieValidation,
            Lazy<IAuthenticationClient> authenticationClient, Lazy<IAccountRepository> accountRepository)
        {
            _helperStore = helperStore;
            _cookieValidation = cookieValidation;
            _authenticationClient = authenticationClient;
            _accountRepository = accountRepository;
        }

        public async Task AuthenticateExistingUser()
        {
            var information = _helperStore.GetAuthenticationInformation();
            if (information == null || !information.HasCookies)
            {
                return;
            }

            if (_cookieValidation.IsExpired(information.Cookies))
            {
                Logger.Trace("Stored sign-in cookies expired");
                _helperStore.Clear();
                _accountRepository.Value.DeleteAccount();
                return;
            }

            var result = await _authenticationClient.Value.AuthenticateWithCookies(information).ConfigureAwait(false);
            if (result != null && result.Authenticated)
            {
                _accountRepository.Value.SaveAccount(result);
            }
            else
            {
                _accountRepository.Value.DeleteAccount();
            }
        }
    }
}
