namespace OBDEZA.MobileApps.Components.Notifications
{
    /// <summary>
    /// A push message as it reached the app, with the deeplink it carried (if any).
    /// </summary>
    public abstract class PushNotification
    {
        protected PushNotification(string message) : this(message, null)
        {
        }

        protected PushNotification(string message, DeeplinkParseResult deeplink)
        {
            Message = message;
            Deeplink = deeplink;
        }

        public string Message { get; }

        public DeeplinkParseResult Deeplink { get; }

        public abstract PushNotificationProvider Provider { get; }
    }
}
