using OBDEZA.MobileApps.Utilities.Models;

namespace OBDEZA.MobileApps.Components.GDPR
{
    /// <summary>
    /// The hard consent wall: a screen the user cannot pass without agreeing.
    /// </summary>
    public interface IHardConsentWallConfig
    {
        bool HardWallEnabled { get; }
        Color AgreeButtonTextColor { get; }
        Color AgreeButtonBackgroundColor { get; }
    }
}
