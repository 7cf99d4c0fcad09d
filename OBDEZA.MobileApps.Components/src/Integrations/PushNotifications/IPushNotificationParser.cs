using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Notifications;

namespace OBDEZA.MobileApps.Components.Integrations.PushNotifications
{
    public interface IPushNotificationParser
    {
        /// <summary>
        /// The provider's message and extras as a push notification, or null when it carries nothing.
        /// </summary>
        PushNotification Parse(string message, IDictionary<string, string> extras);
    }
}
