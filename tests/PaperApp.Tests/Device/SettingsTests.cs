/*
 * Exercises the settings area on a device. Most tests go from the main screen to the settings list
 * and then to one preference page, change one value on the UI thread, and compare the app's stored
 * setting or side effect: push tags, clipboard, settings file or billing request. The helpers
 * OpenSettings, TapMenuItem and OpenPage chain in that order, and each waits for its screen before
 * the next tap. Values a test changes are restored afterwards. The paywall test swaps the global
 * billing object for a recording wrapper and puts the previous one back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.Support.V7.Preferences;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidStandIn;
using Autofac;
using OBDEZA.MobileApps.Components.GDPR;
using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Activities;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Utilities;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using Xunit;
using static PaperApp.Tests.Device.DeviceSession;
using DroidApp = OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App;

namespace PaperApp.Tests.Device
{
    /// <summary>Settings, consents and the paywall page, reached from the main screen's menu.</summary>
    [Collection("AndroidDevice")]
    public class SettingsTests
    {
        public SettingsTests()
        {
            Start();
        }

        [Fact]
        public void Auto_download_chosen_in_the_download_page_is_stored()
        {
            var settings = DroidApp.Container.Resolve<IDownloadSettings>();
            var before = settings.AutoDownload;
            var list = (ListPreference)OpenPage(DisplayValues.Settings_Download).FindPreference("ExtendedListPreference_DownloadPreferencesFragment_AutoDownload");
            // Picks whichever of the first two entries is not current: current index 0 gives 1,
            // and any other index, including -1 for no match, gives 0, so the choice differs from
            // what is selected.
            var other = UiThread.Invoke(() => list.FindIndexOfValue(list.Value) == 0 ? 1 : 0);
            try
            {
                Assert.True(UiThread.Invoke(() => list.Choose(other)));
                // Compared as text because a ListPreference's entry values are strings.
                Assert.Equal(list.GetEntryValues()[other], settings.AutoDownload.ToString());
            }
            finally
            {
                settings.AutoDownload = before;
            }
        }

        [Fact]
        public void Toggling_a_push_segment_changes_the_airship_tags()
        {
            var page = OpenPage(DisplayValues.Settings_PushMessages);
            // The first segment's provider tag is also the preference key, so one string both
            // finds the checkbox and is looked up in the push manager's tags.
            var tag = DroidApp.Container.Resolve<IPushNotificationManager>().NotificationSegments[0].PushProviderTag;
            var segment = (CheckBoxPreference)page.FindPreference(tag);
            var tags = UrbanAirship.UAirship.Shared().PushManager;
            var wasOn = segment.Checked;

            // Two clicks check both directions. After the first click the tag's presence must be
            // the opposite of the starting state, and after the second it must match it again,
            // which also leaves the segment as it was.
            UiThread.Invoke(() => segment.PerformClick());
            Assert.Equal(!wasOn, tags.Tags.Contains(tag));
            UiThread.Invoke(() => segment.PerformClick());
            Assert.Equal(wasOn, tags.Tags.Contains(tag));
        }

        [Fact]
        public void Show_all_in_the_preview_page_is_stored()
        {
            // Sign-in is not rebuilt: the account with the preview right is stored as the identity service would.
            var accounts = DroidApp.Container.Resolve<IAccountRepository>();
            // The account with the preview right is saved before the page is opened, so the page
            // is reached with that right in place; finally deletes it again.
            accounts.SaveAccount(new AuthenticationResult { Authenticated = true, AccountId = "preview", HasPreviewRight = true });
            var setting = DroidApp.Container.Resolve<IPreviewSetting>();
            try
            {
                var showAll = (CheckBoxPreference)OpenPage(DisplayValues.Settings_Preview).FindPreference("CheckBoxPreference_FragmentPreviewPreference");
                // Expects the box off at the start, which depends on the finally block below
                // resetting Enabled to false after every run.
                Assert.False(showAll.Checked);
                UiThread.Invoke(() => showAll.PerformClick());
                Assert.True(setting.Enabled);
            }
            finally
            {
                setting.Enabled = false;
                accounts.DeleteAccount();
            }
        }

        [Fact]
        public void Gdpr_consent_saved_is_stored_and_shown_again()
        {
            OpenSettings();
            TapMenuItem(DisplayValues.Settings_PrivacyAndConditions);
            Assert.True(WaitFor(() => ActivityManager.Top is GdprConsentsActivity));
            // The first child of the purposes list is paired with PurposeIds[0] throughout this
            // test.
            var box = UiThread.Invoke(() => (CheckBox)Find<LinearLayout>("Gdpr_Purposes").GetChildAt(0));
            var consents = DroidApp.Container.Resolve<IGDPRConsentsSettings>();
            var purpose = DroidApp.Container.Resolve<IGDPRService>().PurposeIds[0];
            // The opposite of the current consent is the state that tapping the first checkbox
            // must produce.
            var wanted = !consents.GetUserConsentForPurpose(purpose);

            Tap(box);
            Tap(Find<Button>("Gdpr_Save"));

            Assert.True(WaitFor(() => ActivityManager.Top is SettingsActivity));
            Assert.Equal(wanted, consents.GetUserConsentForPurpose(purpose));
            var stored = File.ReadAllText(Path.Combine(AndroidStandIn.Device.DataFolder, "files", "settings.json"));
            // The settings file is read directly to show the consent was persisted, expecting a
            // JSON entry such as "GDPR_Consent_<id>": true, with a lower-case boolean.
            Assert.Contains($"\"GDPR_Consent_{purpose}\": {wanted.ToString().ToLower()}", stored);
            TapMenuItem(DisplayValues.Settings_PrivacyAndConditions);
            // Reopening the page and waiting for the checkbox state shows the stored consent is
            // read back into the UI.
            Assert.True(WaitFor(() => ActivityManager.Top is GdprConsentsActivity
                && ((CheckBox)Find<LinearLayout>("Gdpr_Purposes").GetChildAt(0)).Checked == wanted));
            consents.SetUserConsentForPurpose(purpose, !wanted);
        }

        [Fact]
        public void Technical_info_copies_the_device_id_to_the_clipboard()
        {
            var page = OpenPage(DisplayValues.Settings_TechnicalInfo);
            var id = page.FindPreference("Preference_FragmentTechnicalInfo_Uuid");

            UiThread.Invoke(() => id.PerformClick());

            Assert.Equal(DroidApp.Container.Resolve<IDeviceInformation>().UniqueDeviceId, AndroidStandIn.Device.Clipboard);
            var dialogs = (UserDialogsImplementation)UserDialogs.Instance;
            // The confirmation dialog is answered so that it does not stay open over later tests.
            Assert.True(WaitFor(() => dialogs.Current?.Message == DisplayValues.Settings_TechnicalInfo_UuidCopied));
            UiThread.Invoke(() => dialogs.Current.Answer("Ok"));
        }

        [Fact]
        public void Paywall_buy_link_ends_unpaid()
        {
            // The wrapper forwards every billing call to the current implementation and records
            // the requested product ids; assigning it to CrossInAppBilling.Current makes the app's
            // purchase go through it.
            var billing = new RecordingBilling(CrossInAppBilling.Current);
            CrossInAppBilling.Current = billing;
            try
            {
                OpenMain();
                Tap(Find<View>("AccountLayout"));
                // Waits until the paywall's web view exposes links, since the buy link is picked
                // from them.
                Assert.True(WaitFor(() => ActivityManager.Top is PaywallActivity && Links(Find<WebView>("Paywall_WebView")).Count > 0));
                var web = Find<WebView>("Paywall_WebView");
                var buy = Links(web).First(l => l.Contains("/abocode/"));

                UiThread.Invoke(() => web.Navigate(buy));

                Assert.True(WaitFor(() => billing.Asked.Count == 1));
                // The expected product id is the text after "mobileapp=" in the link, which is 10
                // characters long; for example, a link ending "?mobileapp=abc" gives "abc".
                Assert.Equal(buy.Substring(buy.IndexOf("mobileapp=", StringComparison.Ordinal) + 10), billing.Asked[0]);
                Assert.True(WaitFor(() => ActivityManager.Top is PaywallActivity));
                Assert.Empty(DroidApp.Container.Resolve<IPurchaseRepository>().GetAllPurchasedProducts().Result);
            }
            finally
            {
                // Restores the previous billing object so later tests do not see the recording
                // wrapper.
                CrossInAppBilling.Current = billing.Inner;
            }
        }

        private static void OpenSettings()
        {
            OpenMain();
            Tap(Find<View>("SettingsLayout"));
            // Also waits for the menu adapter to have items, since TapMenuItem finds entries by
            // adapter position.
            Assert.True(WaitFor(() => ActivityManager.Top is SettingsActivity && Find<RecyclerView>("Settings_MenuList").GetAdapter().ItemCount > 0));
        }

        private static void TapMenuItem(string name)
        {
            var list = Find<RecyclerView>("Settings_MenuList");
            // Finds the entry by display name in the adapter's items; its position then selects
            // the view holder whose item view is tapped, and -1 fails the assertion below with the
            // name.
            var index = UiThread.Invoke(() => ((SettingsMenuItemAdapter)list.GetAdapter()).MenuItems.FindIndex(m => m.Name == name));
            Assert.True(index >= 0, name + " is not a settings entry");
            Tap(UiThread.Invoke(() => list.FindViewHolderForAdapterPosition(index).ItemView));
        }

        private static PreferenceFragmentCompat OpenPage(string name)
        {
            OpenSettings();
            TapMenuItem(name);
            PreferenceFragmentCompat page = null;
            // Polls until the settings container holds a resumed preference fragment; the
            // assignment inside the lambda keeps the last fragment seen so it can be returned.
            Assert.True(WaitFor(() => (page = ((SettingsActivity)ActivityManager.Top).SupportFragmentManager
                .FindFragmentById(AppResources.ViewId("Settings_Container")) as PreferenceFragmentCompat)?.IsResumed == true));
            return page;
        }

        /// <summary>
        /// Links is a non-public instance property of WebView, read by reflection on the UI thread.
        /// </summary>
        private static IReadOnlyList<string> Links(WebView web) => UiThread.Invoke(() => (IReadOnlyList<string>)typeof(WebView)
            .GetProperty("Links", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(web));

        /// <summary>The device's billing, noting which products the app asked to buy.</summary>
        private sealed class RecordingBilling : IInAppBilling
        {
            public RecordingBilling(IInAppBilling inner) => Inner = inner;
            public IInAppBilling Inner { get; }
            public List<string> Asked { get; } = new List<string>();
            public Task<bool> ConnectAsync() => Inner.ConnectAsync();
            public Task DisconnectAsync() => Inner.DisconnectAsync();
            public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType t, IInAppBillingVerifyPurchase v = null) => Inner.GetPurchasesAsync(t, v);
            public Task<InAppBillingPurchase> ConsumePurchaseAsync(string p, string token) => Inner.ConsumePurchaseAsync(p, token);

            public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType t, string payload, IInAppBillingVerifyPurchase v = null)
            {
                // Locked because a purchase may be requested on another thread while the test
                // polls Asked.Count.
                lock (Asked) Asked.Add(productId);
                return Inner.PurchaseAsync(productId, t, payload, v);
            }
        }
    }
}
