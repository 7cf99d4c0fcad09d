using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Notifications;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Components.Integrations.PushNotifications
{
    /// <summary>
    /// Opens nothing: a tapped push only starts the app.
    /// </summary>
    public class NullPushNotificationHandler : IPushNotificationHandler
    {
        public Task HandleNotification(PushNotification notification)
        {
            Logger.Trace("Push notification not handled: " + notification?.Message);
            return Task.CompletedTask;
        }
    }
}
