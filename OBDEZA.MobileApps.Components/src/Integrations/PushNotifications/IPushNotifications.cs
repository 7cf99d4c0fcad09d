using System.Collections.Generic;

namespace OBDEZA.MobileApps.Components.Integrations.PushNotifications
{
    /// <summary>
    /// The push provider's entry point for messages reaching the device.
    /// </summary>
    public interface IPushNotifications
    {
        /// <summary>A push arrived (opened is true when the user tapped it).</summary>
        void NotificationReceived(string message, IDictionary<string, string> extras, bool opened);
    }
}
