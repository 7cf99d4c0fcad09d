/*
 * Menu styling values: four colors plus the ratio used for section width, all read-only.
 */
namespace OBDEZA.MobileApps.PaperApp.Config
{
    using OBDEZA.MobileApps.Utilities.Models;

    public interface IMenuConfiguration
    {
        Color AccentColor { get; }

        Color BackgroundColor { get; }

        Color SecondaryBackgroundColor { get; }

        Color TextColor { get; }

        float SectionWidthRatio { get; }
    }
}
