/*
 * Holds a header height as a single float value.
 */
namespace OBDEZA.MobileApps.PaperApp.Layout.Settings
{
    public class HeaderSettings
    {
        public float Height { get; set; }
    }
}
