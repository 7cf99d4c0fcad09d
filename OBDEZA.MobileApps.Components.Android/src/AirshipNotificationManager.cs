/*
 * Mirrors notification preferences onto Airship device tags: each configured segment's tag is
 * added when it receives notifications and removed otherwise, the optional briefing tag follows
 * BriefingEnabled, and a registration update is then requested. Changing one segment stores the
 * new flag and then resyncs every tag.
 */
using Android.Content;
using Android.OS;
using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
using OBDEZA.MobileApps.Components.Settings;
using OBDEZA.MobileApps.Components.Tracking;
using UrbanAirship;

namespace OBDEZA.MobileApps.Components.Android.Integrations.PushNotifications
{
    public class AirshipNotificationManager : BasePushNotificationManager
    {
        public AirshipNotificationManager(IPushNotificationConfig pushNotificationConfig, IEventTracker eventTracker, ISettingsStorage settingsStorage) : base(pushNotificationConfig, eventTracker, settingsStorage)
        {
        }

        /// <summary>
        /// isFirstRun is not read here; every call rewrites all segment tags and the briefing tag.
        /// </summary>
        public override void UpdateAllSegments(bool isFirstRun = false)
        {
            foreach (var notificationSegment in PushNotificationConfig.NotificationSegments)
            {
                if (notificationSegment.ReceiveNotifications)
                {
                    UAirship.Shared().PushManager.EditTags().AddTag(notificationSegment.PushProviderTag).Apply();
                }
                else
                {
                    UAirship.Shared().PushManager.EditTags().RemoveTag( notificationSegment.PushProviderTag).Apply();
                }
            }

            UpdateBriefingTag();
            // Requested once, after every tag edit has been applied.
            UAirship.Shared().PushManager.UpdateRegistration();
        }
        public override void UpdateSegment(NotificationSegment segment, bool value)
        {
            // Set before the resync, which reads ReceiveNotifications only from the config's
            // segments, so a segment outside that list changes only locally.
            segment.ReceiveNotifications = value;
            UpdateAllSegments();
        }

        private void UpdateBriefingTag()
        {
            // With no briefing tag configured, the briefing preference is not reflected in Airship
            // tags at all.
            if (string.IsNullOrEmpty(PushNotificationConfig.BriefingTag))
                return;

            if (BriefingEnabled)
            {
                UAirship.Shared().PushManager.EditTags().AddTag(PushNotificationConfig.BriefingTag).Apply();
            }
            else
            {
                UAirship.Shared().PushManager.EditTags().RemoveTag(PushNotificationConfig.BriefingTag).Apply();
            }
        }
    }
}
