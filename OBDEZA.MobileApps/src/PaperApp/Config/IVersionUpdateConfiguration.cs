/*
 * Supplies the general text color and the button styling color for version updates.
 */
namespace OBDEZA.MobileApps.PaperApp.Config
{
    using OBDEZA.MobileApps.Utilities.Models;
    
    public interface IVersionUpdateConfiguration
    {
        Color GeneralTextColor { get; }

        Color ButtonStylingColor { get; }
    }
}
