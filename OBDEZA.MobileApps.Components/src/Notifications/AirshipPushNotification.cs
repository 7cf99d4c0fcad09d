namespace OBDEZA.MobileApps.Components.Notifications
{
    /// <summary>
    /// Push notification delivered through Airship.
    /// </summary>
    public class AirshipPushNotification : PushNotification
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AirshipPushNotification" /> class.
        /// </summary>
        /// <param name="message">Notification message.</param>
        public AirshipPushNotification (string message) : base(message)
        {
        }
		/// <summary>
		/// Initializes a new instance of the <see cref="AirshipPushNotification" /> class.
		/// </summary>
		/// <param name="message">Notification message.</param>
		/// <param name="deeplink">Parsed deeplink.</param>
        public AirshipPushNotification(string message, DeeplinkParseResult deeplink) : base(message, deeplink)
        {
        }
        /// <summary>
        /// Gets the push notification provider.
        /// </summary>
        /// <value>The provider.</value>
        public override PushNotificationProvider Provider => PushNotificationProvider.Airship;
    }
}
