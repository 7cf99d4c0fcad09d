/*
 * Fixed IMenuConfiguration values: four menu colors and a section width ratio of 1.0.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    using OBDEZA.MobileApps.PaperApp.Config;
    using OBDEZA.MobileApps.Utilities.Models;

    public class MenuConfiguration : IMenuConfiguration
    {
        /// <summary>
        /// Each color getter constructs a new Color on every read.
        /// </summary>
        public Color AccentColor => new Color(69, 119, 173);
        public Color BackgroundColor => new Color(9, 70, 124);
        public Color SecondaryBackgroundColor => new Color(5, 42, 75);
        public Color TextColor => new Color(125, 195, 251);

        public float SectionWidthRatio => 1.0f;
    }
}
