/*
 * Defines the push notification segments on top of BasePushNotificationConfig, which receives the
 * settings storage through the constructor.
 */
namespace OBDEZA.MobileApps.PaperApp.Configs
{
    using System.Collections.Generic;
    using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
    using OBDEZA.MobileApps.Components.Settings;

    public class PushNotificationConfig : BasePushNotificationConfig
    {
        /// <summary>
        /// Only forwards the storage to the base class; nothing else is initialised here.
        /// </summary>
        public PushNotificationConfig(ISettingsStorage settingsStorage) : base(settingsStorage)
        {
        }

        /// <summary>
        /// Builds a new list with two segments on each call. Both share SettingsStorage and the
        /// same trailing arguments (0, null, null, true), and differ only in their three string
        /// arguments.
        /// </summary>
        protected override List<NotificationSegment> BuildNotificationSegments()
        {
            return new List<NotificationSegment>
            {
                new NotificationSegment(
                    SettingsStorage,
                    "Paper_ReceiveNotificationOchtendSetting",
                    "nb_paper_ochtend",
                    "Melding nieuwe krant",
                    0,
                    null,
                    null,
                    true),

                new NotificationSegment(
                    SettingsStorage,
                    "Paper_ReceiveNotificationBijlageSetting",
                    "nb_paper_bijlagen",
                    "Melding extra bijlagen",
                    0,
                    null,
                    null,
                    true)
         };
        }
    }
}
