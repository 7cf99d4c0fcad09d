/*
 * Holds one compile-time API key constant consumed outside this class.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    public static class AppCenterConfig
    {
        public const string ApiKey = "YOUR_APPCENTER_APP_SECRET";
    }
}
