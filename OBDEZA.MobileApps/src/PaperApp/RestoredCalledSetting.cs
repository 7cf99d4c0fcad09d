/*
 * Persists one boolean flag in settings storage under a fixed key, reading false when nothing has
 * been stored yet.
 */
using OBDEZA.MobileApps.Components.Settings;

namespace OBDEZA.MobileApps.PaperApp
{
    public class RestoredCalledSetting : IRestoredCalledSetting
    {
        private const string SettingsKey = "Is_restored_key";
        private readonly ISettingsStorage _settingsStorage;

        public bool IsRestoredCalled
        {
            get => _settingsStorage.Get(SettingsKey, false);
            // No local copy is kept, so each get reads from storage again.
            set => _settingsStorage.AddOrUpdate(SettingsKey, value);
        }

        public RestoredCalledSetting(ISettingsStorage settingsStorage)
        {
            _settingsStorage = settingsStorage;
        }
    }
}
