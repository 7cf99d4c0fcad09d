/*
 * Persists two boolean flags in settings storage. IsFirstRun reads true until something stores
 * false, and AccountMigrationToSettingsFinished reads false until something stores true, so a
 * fresh install sees first run with no migration done.
 */
using OBDEZA.MobileApps.Components.Settings;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Interfaces;

namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    public class FirstRunSetting : IFirstRunSetting
    {
        private const string SettingKey = "PaperApp_FirstRun";
        private const string AccountMigrationToSettingsFinishedKey = "PaperApp_AccountMigrationToSettingsFinished";
        private readonly ISettingsStorage _settingsStorage;

        public FirstRunSetting(ISettingsStorage settingsStorage)
        {
            _settingsStorage = settingsStorage;
        }

        public bool IsFirstRun
        {
            // Defaults to true, so the first-run path is taken until a caller sets the flag to
            // false.
            get => _settingsStorage.Get(SettingKey, true);
            set => _settingsStorage.AddOrUpdate(SettingKey, value);
        }

        public bool AccountMigrationToSettingsFinished 
        {
            get => _settingsStorage.Get(AccountMigrationToSettingsFinishedKey, false);
            set => _settingsStorage.AddOrUpdate(AccountMigrationToSettingsFinishedKey, value);
        }
    }
}
