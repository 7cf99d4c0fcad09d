namespace OBDEZA.MobileApps.Utilities.Models
{
    /// <summary>
    /// The sign-in detail the API attaches to a content answer. The app reads none of its
    /// fields, so none are mapped.
    /// </summary>
    public class AuthenticationDetail
    {
    }
}
