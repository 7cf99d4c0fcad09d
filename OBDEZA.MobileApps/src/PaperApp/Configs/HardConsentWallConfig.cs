/*
 * Consent-wall settings with the hard wall off; both button colors keep Color's default, since
 * nothing sets them.
 */
using OBDEZA.MobileApps.Components.GDPR;
using OBDEZA.MobileApps.Utilities.Models;

namespace OBDEZA.MobileApps.PaperApp.Configs
{
    public class HardConsentWallConfig : IHardConsentWallConfig
    {
        public bool HardWallEnabled { get; } = false;

        public Color AgreeButtonTextColor { get; }
        public Color AgreeButtonBackgroundColor { get; }
    }
}
