using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Notifications;

namespace OBDEZA.MobileApps.Components.Integrations.PushNotifications
{
    public interface IPushNotificationHandler
    {
        /// <summary>Acts on a push the user opened.</summary>
        Task HandleNotification(PushNotification notification);
    }
}
