namespace OBDEZA.MobileApps.Utilities.Configuration
{
    /// <summary>
    /// Settings of the sign-in service; placeholders in the urls (#url#, ...) are filled by the
    /// callers.
    /// </summary>
    public interface IAuthenticationConfiguration
    {
        string ClientId { get; }
        string ClientSecret { get; }
        string Realm { get; }
        string CookieDomain { get; }
        string AuthenticationRedirectUrl { get; }
        bool AuthenticationDisabled { get; }
        string GetIdentityUrl { get; }
        string AuthorizationUrl { get; }
    }
}
