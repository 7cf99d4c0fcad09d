/*
 * Fixed colors for IVersionUpdateConfiguration, each built with the four-argument Color
 * constructor that adds a name.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    using OBDEZA.MobileApps.PaperApp.Config;
    using OBDEZA.MobileApps.Utilities.Models;
    
    public class VersionUpdateConfiguration : IVersionUpdateConfiguration
    {
        /// <summary>
        /// Colors are created once here and kept in get-only properties, unlike MenuConfiguration's
        /// per-read construction.
        /// </summary>
        public VersionUpdateConfiguration()
        {
            this.ButtonStylingColor = new Color(242, 242, 242, "Concrete");
            this.GeneralTextColor = new Color(51, 51, 51, "MineShaft");
        }

        public Color ButtonStylingColor { get; }

        public Color GeneralTextColor { get; }
    }
}
