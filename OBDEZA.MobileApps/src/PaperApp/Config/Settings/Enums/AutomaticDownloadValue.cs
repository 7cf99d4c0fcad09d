/*
 * Mirrors AutoDownload's three choices in the same order, so their numeric values match.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings.Enums
{
    public enum AutomaticDownloadValue
    {
        Always,
        OnlyWifi,
        Never 
    }
}
