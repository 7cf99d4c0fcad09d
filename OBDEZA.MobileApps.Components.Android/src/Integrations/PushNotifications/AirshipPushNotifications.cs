using System;
using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Components.Android.Integrations.PushNotifications
{
    /// <summary>
    /// Where Airship's pushes enter the app: each is parsed and handed to the push handler. The
    /// SDK's listener reaches the registered instance through Current, set when it is created.
    /// </summary>
    public class AirshipPushNotifications : IPushNotifications
    {
        private readonly IPushNotificationParser _parser;
        private readonly IPushNotificationHandler _handler;

        public AirshipPushNotifications(IPushNotificationParser parser, IPushNotificationHandler handler)
        {
            _parser = parser;
            _handler = handler;
            Current = this;
        }

        public static IPushNotifications Current { get; private set; }

        public async void NotificationReceived(string message, IDictionary<string, string> extras, bool opened)
        {
            try
            {
                var notification = _parser.Parse(message, extras);
                Logger.Trace((opened ? "Push opened: " : "Push received: ") + message);
                if (opened)
                    await _handler.HandleNotification(notification);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Push notification not handled");
            }
        }
    }
}
