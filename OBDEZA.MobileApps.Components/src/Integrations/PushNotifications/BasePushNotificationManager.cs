using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Components.Settings;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.Components.Integrations.PushNotifications
{
    /// <summary>
    /// Keeps the push provider's tags in line with the user's segment choices: a segment the user
    /// receives is a tag on the device, any other segment's tag is removed. A provider either
    /// overrides UpdateAllSegments or implements ApplyTags.
    /// </summary>
    public abstract class BasePushNotificationManager : IPushNotificationManager
    {
        private const string BriefingEnabledKey = "PushNotification_BriefingEnabled";

        protected BasePushNotificationManager(IPushNotificationConfig pushNotificationConfig, IEventTracker eventTracker, ISettingsStorage settingsStorage)
        {
            PushNotificationConfig = pushNotificationConfig;
            EventTracker = eventTracker;
            SettingsStorage = settingsStorage;
        }

        protected IPushNotificationConfig PushNotificationConfig { get; }
        protected IEventTracker EventTracker { get; }
        protected ISettingsStorage SettingsStorage { get; }

        public List<NotificationSegment> NotificationSegments => PushNotificationConfig.NotificationSegments;

        public bool BriefingEnabled
        {
            get => SettingsStorage.Get(BriefingEnabledKey, true);
            set => SettingsStorage.AddOrUpdate(BriefingEnabledKey, value);
        }

        public virtual void UpdateAllSegments(bool isFirstRun = false)
        {
            var add = new List<string>();
            var remove = new List<string>();
            foreach (var segment in NotificationSegments.Where(s => !string.IsNullOrEmpty(s.PushProviderTag)))
            {
                (segment.ReceiveNotifications ? add : remove).Add(segment.PushProviderTag);
            }

            if (!string.IsNullOrEmpty(PushNotificationConfig.BriefingTag))
            {
                (BriefingEnabled ? add : remove).Add(PushNotificationConfig.BriefingTag);
            }

            ApplyTags(add, remove);
        }

        public virtual void UpdateSegment(NotificationSegment segment, bool value)
        {
            if (segment == null)
                return;

            segment.ReceiveNotifications = value;
            UpdateAllSegments();
            EventTracker?.Track(new Dictionary<string, string>
            {
                ["event_category"] = "Settings",
                ["event_action"] = "PushNotificationSegment",
                ["event_label"] = segment.PushProviderTag + ":" + (value ? "on" : "off")
            }).Forget();
        }

        /// <summary>
        /// Hands the tags to the push provider: <paramref name="add"/> are set on the device,
        /// <paramref name="remove"/> are taken off.
        /// </summary>
        protected virtual void ApplyTags(IReadOnlyList<string> add, IReadOnlyList<string> remove)
        {
        }
    }
}
