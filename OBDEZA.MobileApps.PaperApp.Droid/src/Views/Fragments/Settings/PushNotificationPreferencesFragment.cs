/*
 * Lists one checkbox for each push notification segment that IPushNotificationManager exposes, so
 * the user can turn each segment on or off. Each checkbox is keyed by the segment's
 * PushProviderTag. The click handler uses that key to find the segment again, copies the checkbox
 * state into it and asks the manager to update all segments. The manager, not Android's shared
 * preferences, holds the state.
 */
using Android.OS;
using Android.Support.V7.Preferences;
using Autofac;
using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Resources;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Fragments.Settings
{
    public class PushNotificationPreferencesFragment : PreferenceFragmentCompat
    {
        private readonly IPushNotificationManager _pushNotificationManager;

        public PushNotificationPreferencesFragment()
        {
            _pushNotificationManager = App.Container.Resolve<IPushNotificationManager>();
        }

        public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
        {
            AddPreferencesFromResource(Resource.Xml.push_notification_preferences);
            var category = (PreferenceCategory)FindPreference("PreferenceCategory_FragmentPushNotificationPreferences");
            var notificationPreference = FindPreference("Preference_FragmentPushNotificationPreferences");
            notificationPreference.Summary = DisplayValues.Settings_PushMessages_Text;
            // The checkboxes are built in code at runtime, one per segment, after the static XML
            // layout has been loaded.
            foreach (var notification in _pushNotificationManager.NotificationSegments)
            {
                // Persistent = false stops Android from storing the value in shared preferences,
                // so Checked always starts from the segment's ReceiveNotifications.
                var checkBox = new CheckBoxPreference(Activity)
                {
                    Persistent = false,
                    Key = notification.PushProviderTag,
                    Title = notification.DisplayName,
                    Checked = notification.ReceiveNotifications,
                };
                checkBox.PreferenceClick += Check_PreferenceClick;
                // Boxes go into the push category when the layout has one, or straight onto the
                // screen otherwise. The category title is only set when at least one segment
                // exists.
                if (category != null)
                {
                    category.Title = DisplayValues.Settings_PushMessages;
                    category.AddPreference(checkBox);
                    continue;
                }
                PreferenceScreen.AddPreference(checkBox);
            }
        }

        /// <summary>
        /// The sender is the clicked checkbox, and its Key is the segment's PushProviderTag.
        /// </summary>
        private void Check_PreferenceClick(object sender, Preference.PreferenceClickEventArgs e)
        {
            var checkBox = (CheckBoxPreference)sender;
            // Find returns the first segment with that tag; when none matches, the click changes
            // nothing.
            var notification = _pushNotificationManager.NotificationSegments.Find(x => x.PushProviderTag == checkBox.Key);
            if (notification != null)
            {
                notification.ReceiveNotifications = checkBox.Checked;
                // After one segment changes, the manager is asked to update all segments.
                _pushNotificationManager.UpdateAllSegments(false);
            }
        }
    }
}
