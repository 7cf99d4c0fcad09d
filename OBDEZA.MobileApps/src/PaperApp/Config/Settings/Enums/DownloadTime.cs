/*
 * Retention periods whose numeric values equal their day counts: 1, 2, 7, 14 and 30.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings.Enums
{
    public enum DownloadTime
    {
        OneDay = 1,
        TwoDays = 2,
        SevenDays = 7,
        FourteenDays = 14,
        ThirtyDays = 30
    }
}
