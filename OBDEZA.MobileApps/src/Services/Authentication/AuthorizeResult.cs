namespace OBDEZA.MobileApps.Services.Authentication
{
    /// <summary>The identity service's answer whether the user may open a resource.</summary>
    public class AuthorizeResult
    {
        public bool Authorized { get; set; }
        public string RedirectUrl { get; set; }
    }
}
