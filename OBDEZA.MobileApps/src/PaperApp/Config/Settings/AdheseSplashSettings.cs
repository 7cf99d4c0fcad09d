/*
 * Persists the identifier and time of the last shown splash ad in settings storage, under two
 * fixed keys.
 */
using System;
using OBDEZA.MobileApps.Components.Settings;

namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    public class AdheseSplashSettings : IAdheseSplashSettings
    {
        private const string DateSettingsKey = "Paper_SplashAdDateTime";
        private const string IdSettingsKey = "Paper_SplashAdId";

        private readonly ISettingsStorage _settingsStorage;

        public AdheseSplashSettings(ISettingsStorage settingsStorage)
        {
            _settingsStorage = settingsStorage;
        }

        /// <summary>
        /// Reads back an empty string when nothing has been stored yet.
        /// </summary>
        public string LastShownAdId
        {
            set => _settingsStorage.AddOrUpdate(IdSettingsKey, value);
            get => _settingsStorage.Get(IdSettingsKey, String.Empty);
        }

        /// <summary>
        /// Reads back DateTime.MinValue until a time is stored, which is earlier than any real
        /// date.
        /// </summary>
        public DateTime LastShownAdDate
        {
            set => _settingsStorage.AddOrUpdate(DateSettingsKey, value);
            get => _settingsStorage.Get(DateSettingsKey, DateTime.MinValue);
        }
    }
}
