using System.Collections.Generic;
using UrbanAirship.Push;

namespace OBDEZA.MobileApps.Components.Android.Integrations.PushNotifications
{
    /// <summary>
    /// Airship's notification listener: posted, opened and dismissed notifications are passed to the
    /// app's push notifications.
    /// </summary>
    public class AirshipListener : Java.Lang.Object, INotificationListener
    {
        public void OnNotificationPosted(NotificationInfo notificationInfo)
        {
            Forward(notificationInfo, false);
        }

        public bool OnNotificationOpened(NotificationInfo notificationInfo)
        {
            Forward(notificationInfo, true);
            // False lets Airship launch the app as it does by default.
            return false;
        }

        public void OnNotificationDismissed(NotificationInfo notificationInfo)
        {
        }

        private static void Forward(NotificationInfo notificationInfo, bool opened)
        {
            var message = notificationInfo?.Message;
            if (message == null)
                return;
            AirshipPushNotifications.Current?.NotificationReceived(message.Alert, new Dictionary<string, string>(message.Extras), opened);
        }
    }
}
