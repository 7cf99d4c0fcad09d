/*
 * Drives the running app on a device through its side menu and checks the effect in app state.
 * Each test taps a menu row, waits for the dialog or activity it opens, acts on it through
 * UiThread.Invoke, then polls with WaitFor until the change shows. Settings and handlers a test
 * changes are put back in finally blocks, so later tests in the shared device collection start
 * from the same state.
 */
using System;
using System.Collections.Generic;
using Acr.UserDialogs;
using Android.Content;
using Android.Support.V7.Preferences;
using Android.Views;
using AndroidStandIn;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Activities;
using Xunit;
using static PaperApp.Tests.Device.DeviceSession;
using DroidApp = OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App;

namespace PaperApp.Tests.Device
{
    /// <summary>The side menu's own jobs: the reading preference and contact and support.</summary>
    [Collection("AndroidDevice")]
    public class MenuTests
    {
        public MenuTests()
        {
            // Runs before every fact, because xUnit builds a new class instance for each test.
            Start();
        }

        [Fact]
        public void Reading_preference_chosen_in_the_menu_is_stored()
        {
            var setting = DroidApp.Container.Resolve<IPublicationReadSetting>();
            // The stored value is captured first so the finally block can restore it even when an
            // assertion fails.
            var before = setting.Value;
            try
            {
                OpenMain();
                Tap(Find<View>("ReadingPreferenceLayout"));
                var dialogs = (UserDialogsImplementation)UserDialogs.Instance;
                Assert.True(WaitFor(() => dialogs.Current?.Buttons.Count == 2));
                // Choosing a preference other than the current one means the later wait on
                // setting.Value can only pass if the new choice was really stored.
                var other = setting.GetReadingPreferences().Find(p => p.Preference != before);

                UiThread.Invoke(() => dialogs.Current.Answer(other.Name));

                Assert.True(WaitFor(() => setting.Value == other.Preference));
            }
            finally
            {
                setting.SetValue(before, false);
            }
        }

        [Fact]
        public void Contact_and_support_call_opens_the_dialer()
        {
            OpenMain();
            Tap(Find<View>("ContactAndSupportLayout"));
            Assert.True(WaitFor(() => ActivityManager.Top is ContactAndSupportActivity));
            var page = UiThread.Invoke(() => (PreferenceFragmentCompat)((ContactAndSupportActivity)ActivityManager.Top)
                .SupportFragmentManager.FindFragmentById(AppResources.ViewId("PreferencesWrapper_Container")));
            var handedOut = new List<Intent>();
            Action<Intent> record = i => handedOut.Add(i);
            // Every external intent the app hands out is recorded here, and the handler is removed
            // in finally so it does not outlive this test.
            ActivityManager.ExternalIntent += record;
            try
            {
                UiThread.Invoke(() => page.FindPreference("Preference_FragmentContactAndSupportPreferences_Call").PerformClick());
                // Only an intent whose data starts with "tel:" passes, so other intents handed out
                // along the way do not satisfy the check.
                Assert.True(WaitFor(() => handedOut.Exists(i => i.Data?.ToString().StartsWith("tel:") == true)));
            }
            finally
            {
                ActivityManager.ExternalIntent -= record;
            }
        }
    }
}
