/*
 * Stores the last version check's time and answer under two fixed keys of the settings storage.
 * Every read and write goes straight to the storage; nothing is cached here.
 */
using System;
using OBDEZA.MobileApps.Components.Settings;

namespace OBDEZA.MobileApps.Components.Versioning
{
    public class VersionInfoSetting : IVersionInfoSetting
    {
        private const string LastCheckKey = "VersionInfo_LastCheckUtc";
        private const string LastUpdateInfoKey = "VersionInfo_LastUpdateInfo";

        private readonly ISettingsStorage _settingsStorage;

        public VersionInfoSetting(ISettingsStorage settingsStorage)
        {
            _settingsStorage = settingsStorage;
        }

        public DateTime LastCheckUtc
        {
            // A time that was never set reads as DateTime.MinValue, so its age is far beyond any
            // check interval.
            get => _settingsStorage.Get(LastCheckKey, DateTime.MinValue);
            set => _settingsStorage.AddOrUpdate(LastCheckKey, value);
        }

        public VersionUpdateInfo LastUpdateInfo
        {
            get => _settingsStorage.Get<VersionUpdateInfo>(LastUpdateInfoKey, null);
            set => _settingsStorage.AddOrUpdate(LastUpdateInfoKey, value);
        }
    }
}
