using OBDEZA.MobileApps.Components.Settings;

namespace OBDEZA.MobileApps.Components.Integrations.PushNotifications
{
    /// <summary>
    /// One kind of push message the user can opt in or out of. The choice is stored under the
    /// segment's settings key; the push provider knows the segment by its tag.
    /// </summary>
    public class NotificationSegment
    {
        private readonly ISettingsStorage _settingsStorage;
        private readonly string _settingsKey;
        private readonly bool _defaultValue;

        /// <param name="settingsStorage">Where the choice is stored.</param>
        /// <param name="settingsKey">The key of the stored choice.</param>
        /// <param name="pushProviderTag">The tag the device carries while opted in.</param>
        /// <param name="displayName">The name shown in the settings.</param>
        /// <param name="order">The position in the settings list.</param>
        /// <param name="description">An optional explanation shown under the name.</param>
        /// <param name="iconName">An optional icon.</param>
        /// <param name="defaultValue">The choice before the user made one.</param>
        public NotificationSegment(ISettingsStorage settingsStorage, string settingsKey, string pushProviderTag, string displayName,
            int order, string description, string iconName, bool defaultValue)
        {
            _settingsStorage = settingsStorage;
            _settingsKey = settingsKey;
            PushProviderTag = pushProviderTag;
            DisplayName = displayName;
            Order = order;
            Description = description;
            IconName = iconName;
            _defaultValue = defaultValue;
        }

        public string PushProviderTag { get; }
        public string DisplayName { get; }
        public int Order { get; }
        public string Description { get; }
        public string IconName { get; }

        public bool ReceiveNotifications
        {
            get => _settingsStorage.Get(_settingsKey, _defaultValue);
            set => _settingsStorage.AddOrUpdate(_settingsKey, value);
        }
    }
}
