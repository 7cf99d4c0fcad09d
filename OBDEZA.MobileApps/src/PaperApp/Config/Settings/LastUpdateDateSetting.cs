/*
 * Persists the last update date and two hash strings in settings storage. When nothing has been
 * stored, each getter returns a fixed default: DateTime.MinValue for the date and "0" for both
 * hashes.
 */
using System;
using OBDEZA.MobileApps.Components.Settings;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Interfaces;

namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    public class LastUpdateDateSetting : ILastUpdateDateSetting
    {
        private const string SettingsKey = "Last_update_date_key";
        private const string LastUpdateVitrineHashKey = "last_update_vitrine_hash";
        private const string LastUpdateArchiveHashKey = "last_update_archive_hash";
        private readonly ISettingsStorage _settingsStorage;

        public DateTime LastUpdateDate
        {
            // DateTime.MinValue is returned when no date is stored, so any real date compares as
            // later than it.
            get => _settingsStorage.Get(SettingsKey, DateTime.MinValue);
            set => _settingsStorage.AddOrUpdate(SettingsKey, value);
        }

        public string LastUpdateVitrineHash
        {
            // Returns "0" until a hash has been stored. The archive hash below uses the same
            // default.
            get => _settingsStorage.Get(LastUpdateVitrineHashKey, "0");
            set => _settingsStorage.AddOrUpdate(LastUpdateVitrineHashKey, value);
        }

        public string LastUpdateArchiveHash
        {
            get => _settingsStorage.Get(LastUpdateArchiveHashKey, "0");
            set => _settingsStorage.AddOrUpdate(LastUpdateArchiveHashKey, value);
        }

        public LastUpdateDateSetting(ISettingsStorage settingsStorage)
        {
            _settingsStorage = settingsStorage;
        }
    }
}
