/*
 * Configures the Airship push SDK once it is ready: on the first recorded run it turns user
 * notifications on, and on every start it installs the notification listener and registers the
 * automatic-download notification channel.
 */
using Android.Content;
using OBDEZA.MobileApps.Components.Android.Integrations.PushNotifications;
using UrbanAirship;
using UrbanAirship.Push.Notifications;

namespace OBDEZA.MobileApps.PaperApp.Droid.Helpers
{
    [global::Android.Runtime.Register("OBDEZA.AirshipAutoPilot")]
    public class AirshipAutoPilot : Autopilot
    {
        private const string NoBackupPreferences = "com.urbanairship.sample.no_backup";
        private const string KeyFirstRun = "first_run";
        private const string AutoDownloadChannelId = "autoDownload";
        private const string AutoDownloadChannelName = "Automatic downloads";
        private const int ImportanceDefault = 1;

        public override void OnAirshipReady(UAirship airship)
        {
            ISharedPreferences preferences = UAirship.ApplicationContext.GetSharedPreferences(NoBackupPreferences, FileCreationMode.Private);
            // The flag defaults to true when it is absent, so only the first launch after install,
            // or after the app data is cleared, enables notifications; later launches leave that
            // setting untouched.
            if (preferences.GetBoolean(KeyFirstRun, true))
            {
                // The first-run flag is cleared before notifications are enabled.
                preferences.Edit().PutBoolean(KeyFirstRun, false).Apply();
                airship.PushManager.UserNotificationsEnabled = true;
            }

            AirshipListener channelListener = new AirshipListener();
            airship.PushManager.SetNotificationListener(channelListener);

            // The channel is registered on every ready callback under the autoDownload id, with
            // importance 1.
            NotificationChannelCompat channel = new NotificationChannelCompat(AutoDownloadChannelId, AutoDownloadChannelName, 1);
            airship.PushManager.NotificationChannelRegistry.CreateNotificationChannel(channel);
        }
    }
}
