/*
 * Names the push service a notification came through.
 */
namespace OBDEZA.MobileApps.Components.Notifications
{
    public enum PushNotificationProvider
    {
        Airship
    }
}
