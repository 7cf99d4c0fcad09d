/*
 * Gives each brand's config one ordered segment list. Subclasses supply the segments through
 * BuildNotificationSegments and may override BriefingTag.
 */
using System.Collections.Generic;
using System.Linq;
using OBDEZA.MobileApps.Components.Settings;

namespace OBDEZA.MobileApps.Components.Integrations.PushNotifications
{
    /// <summary>
    /// A brand's push segments. The segments are built once, in their settings order.
    /// </summary>
    public abstract class BasePushNotificationConfig : IPushNotificationConfig
    {
        private List<NotificationSegment> _notificationSegments;

        protected BasePushNotificationConfig(ISettingsStorage settingsStorage)
        {
            SettingsStorage = settingsStorage;
        }

        protected ISettingsStorage SettingsStorage { get; }

        /// <summary>
        /// Built on first read and cached, so BuildNotificationSegments runs once; a null from it
        /// becomes an empty list. OrderBy is stable, so segments with equal Order keep their build
        /// order.
        /// </summary>
        public List<NotificationSegment> NotificationSegments =>
            _notificationSegments ?? (_notificationSegments = (BuildNotificationSegments() ?? new List<NotificationSegment>()).OrderBy(s => s.Order).ToList());

        /// <summary>
        /// The null default means the brand has no briefing, and the push manager then adds or
        /// removes no briefing tag.
        /// </summary>
        public virtual string BriefingTag => null;

        protected abstract List<NotificationSegment> BuildNotificationSegments();
    }
}
