using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Services.Authentication
{
    /// <summary>
    /// Links a sign-in done in a web page (which leaves cookies) to the app's account: after the
    /// page signed in, the stored cookies are confirmed with the identity service.
    /// </summary>
    public class SignInWithCookiesBridge
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IAccountRepository _accountRepository;

        public SignInWithCookiesBridge(IAuthenticationService authenticationService, IAccountRepository accountRepository)
        {
            _authenticationService = authenticationService;
            _accountRepository = accountRepository;
        }

        public async Task<bool> SignInWithStoredCookies()
        {
            await _authenticationService.AuthenticateExistingUser().ConfigureAwait(false);
            return _accountRepository.GetAccount() != null;
        }
    }
}
