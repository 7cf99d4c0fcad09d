using System.Collections.Generic;

namespace OBDEZA.MobileApps.Components.Integrations.PushNotifications
{
    public interface IPushNotificationManager
    {
        List<NotificationSegment> NotificationSegments { get; }

        /// <summary>Sends every segment's choice (and the briefing) to the push provider as tags.</summary>
        void UpdateAllSegments(bool isFirstRun = false);

        /// <summary>Stores one segment's choice and sends the tags again.</summary>
        void UpdateSegment(NotificationSegment segment, bool value);
    }
}
