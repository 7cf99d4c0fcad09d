namespace OBDEZA.MobileApps.Services.Authentication
{
    public interface IAuthenticationHelperStore
    {
        /// <summary>The sign-in cookies stored for the brand's cookie domain.</summary>
        AuthenticationInformation GetAuthenticationInformation();

        /// <summary>Forgets the stored sign-in.</summary>
        void Clear();
    }
}
