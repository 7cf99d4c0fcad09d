using OBDEZA.MobileApps.Utilities.Configuration;

namespace OBDEZA.MobileApps.Services.Authentication
{
    public class AuthenticationHelperStore : IAuthenticationHelperStore
    {
        private readonly IAuthenticationCookieRepository _cookieRepository;
        private readonly IAuthenticationConfiguration _authenticationConfiguration;

        public AuthenticationHelperStore(IAuthenticationCookieRepository cookieRepository, IAuthenticationConfiguration authenticationConfiguration)
        {
            _cookieRepository = cookieRepository;
            _authenticationConfiguration = authenticationConfiguration;
        }

        public AuthenticationInformation GetAuthenticationInformation()
        {
            var domain = _authenticationConfiguration.CookieDomain;
            return new AuthenticationInformation(domain, _cookieRepository.GetCookies(domain));
        }

        public void Clear()
        {
            _cookieRepository.ClearCookies(_authenticationConfiguration.CookieDomain);
        }
    }
}
