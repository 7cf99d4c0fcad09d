/*
 * Supplies separate per-platform keys for iOS and Android through static properties.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    public static class InstabugConfig
    {
        public static string IosKey => "";

        public static string AndroidKey => "";
    }
}
