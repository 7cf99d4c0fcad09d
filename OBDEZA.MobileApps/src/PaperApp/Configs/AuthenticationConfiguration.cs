using OBDEZA.MobileApps.Utilities.Configuration;

namespace OBDEZA.MobileApps.PaperApp.Configs
{
  /// <summary>
  /// This class contains all the information for the Authentication.
  /// Update the values of the Properties to make it work for your Title.
  /// </summary>
  public class AuthenticationConfiguration : IAuthenticationConfiguration
  {
    /// <summary>
    /// These placeholders must be replaced with the title's own credentials.
    /// </summary>
    public string ClientId => "YOUR_CLIENT_ID";

    public string ClientSecret => "YOUR_CLIENT_SECRET";

    public string Realm => "dailypaper";

    public string CookieDomain => "dailypaper.example";

    /// <summary>
    /// "#encryptedquerystring#" and "#initvector#" are tokens to be substituted before the URL is
    /// used.
    /// </summary>
    public string AuthenticationRedirectUrl => "https://newsapi.dailypaper.example/api/v2/authentication/setcookies?cookies=#encryptedquerystring#&iv=#initvector#";

    public bool AuthenticationDisabled => false;

    public string GetIdentityUrl => "https://www.dailypaper.example/account/getappidentity";

    /// <summary>
    /// "#url#" is a token replaced with the target address.
    /// </summary>
    public string AuthorizationUrl => "https://www.dailypaper.example/account/authorize?url=#url#";
  }
}
