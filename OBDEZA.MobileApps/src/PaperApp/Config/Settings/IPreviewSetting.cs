/*
 * A single read-write flag that turns the preview feature on or off.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    public interface IPreviewSetting
    {
        bool Enabled { get; set; }
    }
}
