namespace OBDEZA.MobileApps.Components.Notifications
{
    public interface IDeeplinkParser
    {
        /// <summary>
        /// The link taken apart, or null when it is not one of the app's own links.
        /// </summary>
        DeeplinkParseResult Parse(string url);
    }
}
