/*
 * Auto-download policy: always, only on Wi-Fi, or never; Always is the default.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings.Enums
{
    public enum AutoDownload
    {
        Always,
        OnlyOnWifi,
        Never
    }
}
