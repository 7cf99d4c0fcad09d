using System.Collections.Generic;

namespace OBDEZA.MobileApps.Components.Integrations.PushNotifications
{
    public interface IPushNotificationConfig
    {
        List<NotificationSegment> NotificationSegments { get; }

        /// <summary>The tag of the daily briefing, or null/empty when the brand has none.</summary>
        string BriefingTag { get; }
    }
}
