namespace OBDEZA.MobileApps.Services.Authentication
{
    public interface IAuthenticationJsonParser
    {
        /// <summary>Reads the identity answer; an empty or unreadable answer is "not signed in".</summary>
        AuthenticationResult ParseAuthenticationResult(string json);
    }
}
