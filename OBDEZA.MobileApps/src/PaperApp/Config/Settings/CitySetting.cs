/*
 * Persists the user's zip code in settings storage and raises ZipCodeChanged whenever a new value
 * is stored.
 */
using OBDEZA.MobileApps.Components.Settings;
using System;

namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    public class CitySetting : ICitySetting
    {
        private const string SettingsKey = "Paper_ZipCodeSetting";
        private readonly ISettingsStorage _settingsStorage;

        public event EventHandler ZipCodeChanged;

        public CitySetting(ISettingsStorage settingsStorage)
        {
            _settingsStorage = settingsStorage;
        }

        public string ZipCode
        {
            get => _settingsStorage.Get(SettingsKey, String.Empty);
            set
            {
                // Null, empty or identical values are ignored, so this setter cannot clear the
                // stored zip code and the event fires only on a real change. The comparison is
                // ordinal and case-sensitive.
                if (!String.IsNullOrEmpty(value) && !String.Equals(value, ZipCode))
                {
                    _settingsStorage.AddOrUpdate(SettingsKey, value);
                    // The event args are passed as null.
                    ZipCodeChanged?.Invoke(this, null);
                }
            }
        }
    }
}
