/*
 * Keeps in settings storage whether the user agreed on the hard consent wall, and combines that
 * with the config to decide whether the wall is shown.
 */
using OBDEZA.MobileApps.Components.Settings;

namespace OBDEZA.MobileApps.Components.GDPR
{
    public class HardConsentWallSettings : IHardConsentWallSettings
    {
        private const string AgreedKey = "GDPR_HardConsentWall_Agreed";

        private readonly ISettingsStorage _settingsStorage;
        private readonly IHardConsentWallConfig _config;

        public HardConsentWallSettings(ISettingsStorage settingsStorage, IHardConsentWallConfig config)
        {
            _settingsStorage = settingsStorage;
            _config = config;
        }

        public bool Agreed
        {
            // Defaults to false, so a fresh install has not agreed.
            get => _settingsStorage.Get(AgreedKey, false);
            set => _settingsStorage.AddOrUpdate(AgreedKey, value);
        }

        /// <summary>
        /// With the wall disabled in the config it is never shown, whatever Agreed holds.
        /// </summary>
        public bool ShouldShowWall => _config.HardWallEnabled && !Agreed;
    }
}
