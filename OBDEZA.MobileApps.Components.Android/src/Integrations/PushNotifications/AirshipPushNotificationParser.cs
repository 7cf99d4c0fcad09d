/*
 * Turns an Airship push's alert and extras into a PushNotification. FindDeeplink picks a link
 * string from the extras. Parse hands it to the injected IDeeplinkParser and attaches the result
 * only when that parser returns one. In every other case the notification is built from the alert
 * alone.
 */
using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
using OBDEZA.MobileApps.Components.Notifications;

namespace OBDEZA.MobileApps.Components.Android.Integrations.PushNotifications
{
    /// <summary>
    /// An Airship push: its alert text, and the deep link Airship puts in the extras (the
    /// "com.urbanairship.actions" open action, or a plain "deeplink"/"url" extra) when there is one.
    /// </summary>
    public class AirshipPushNotificationParser : IPushNotificationParser
    {
        /// <summary>
        /// The keys are tried in this order and the first non-blank value wins, so extras holding
        /// both "deeplink" and "url" give the "deeplink" value.
        /// </summary>
        private static readonly string[] DeeplinkKeys = { "^d", "deep_link_action", "deeplink", "url" };

        private readonly IDeeplinkParser _deeplinkParser;

        public AirshipPushNotificationParser(IDeeplinkParser deeplinkParser)
        {
            _deeplinkParser = deeplinkParser;
        }

        public PushNotification Parse(string message, IDictionary<string, string> extras)
        {
            var deeplinkUrl = FindDeeplink(extras);
            if (string.IsNullOrEmpty(deeplinkUrl))
                return new AirshipPushNotification(message);

            // A link string the deep link parser turns into null still yields a notification, just
            // without a link, so the alert is never dropped.
            var deeplink = _deeplinkParser.Parse(deeplinkUrl);
            return deeplink == null ? new AirshipPushNotification(message) : new AirshipPushNotification(message, deeplink);
        }

        private static string FindDeeplink(IDictionary<string, string> extras)
        {
            // Null extras mean no link rather than an exception.
            if (extras == null)
                return null;
            foreach (var key in DeeplinkKeys)
            {
                // Whitespace-only values are skipped so a later key can still supply the link, and
                // the value found is trimmed, e.g. " /a " gives "/a".
                if (extras.TryGetValue(key, out var value) && !string.IsNullOrWhiteSpace(value))
                    return value.Trim();
            }
            return null;
        }
    }
}
