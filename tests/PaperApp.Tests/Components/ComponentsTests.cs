/*
 * Checks the maker's components against the one CoreContainer that xUnit shares across the "core"
 * collection, so settings files, the journal and the Api delegate carry over from test to test. A
 * restart is imitated by building a new XamarinSettingsStorage over the same IFileSystem and
 * reading back what the first storage wrote. Tests that script the listener through _core.Api keep
 * the earlier delegate and put it back in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Authentication;
using OBDEZA.MobileApps.Components.GDPR;
using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
using OBDEZA.MobileApps.Components.Queueing;
using OBDEZA.MobileApps.Components.Queueing.Monitoring;
using OBDEZA.MobileApps.Components.Settings;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Components.Versioning;
using OBDEZA.MobileApps.PaperApp.Authorization;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Interfaces;
using PaperApp.Tests.Core;
using Plugin.InAppBilling.Abstractions;
using Xunit;

namespace PaperApp.Tests.Components
{
    /// <summary>
    /// The maker's components as the core container joins them: settings, GDPR consents, the
    /// tracking journal, billing, push segments, sign-out and the app-update check.
    /// </summary>
    [Collection("core")]
    public class ComponentsTests
    {
        /// <summary>
        /// Filled by xUnit with the collection's single fixture; no test here builds its own
        /// container.
        /// </summary>
        private readonly CoreContainer _core;

        public ComponentsTests(CoreContainer core)
        {
            _core = core;
        }

        [Fact]
        public void SettingsAndConsentsSurviveARestart()
        {
            // A fixed UTC instant: DateTime equality compares ticks only, so a read that shifted
            // it to local time would fail the Equal below.
            var when = new DateTime(2024, 3, 5, 6, 30, 0, DateTimeKind.Utc);
            _core.Resolve<ISettingsStorage>().AddOrUpdate("Components_Test_Date", when);
            var consents = _core.Resolve<IGDPRConsentsSettings>();
            // Only purpose "7" is granted; "8" is never set, so reading it checks that an unknown
            // purpose reads as not consented.
            consents.SetUserConsentForPurpose("7", true);
            consents.DidStoreGdprConsentsOnFirstRun = true;

            // A new storage over the same folder is the app after a restart.
            var restarted = new XamarinSettingsStorage(_core.Resolve<IFileSystem>());
            // Built by hand over the new storage, so its answers can only come from what the first
            // storage wrote to the folder.
            var restartedConsents = new GDPRConsentsSettings(restarted);

            Assert.Equal(when, restarted.Get("Components_Test_Date", DateTime.MinValue));
            // A key never written gives back the default passed in, here "none".
            Assert.Equal("none", restarted.Get("Components_Test_Missing", "none"));
            Assert.True(restartedConsents.DidStoreGdprConsentsOnFirstRun);
            Assert.True(restartedConsents.GetUserConsentForPurpose("7"));
            Assert.False(restartedConsents.GetUserConsentForPurpose("8"));
        }

        [Fact]
        public async Task DataLayersWaitInTheJournalUntilTheTrackerTakesThem()
        {
            var tracker = _core.Resolve<IEventTracker>();
            var journal = _core.Resolve<IJournalManager>();
            // The fixture's delegate, kept so finally can restore it for the tests that follow.
            var api = _core.Api;
            try
            {
                // The tracker's requests arrive at path "/", the path CountTrackerRequests counts;
                // a 503 makes that send fail, and the Peek below expects the event waiting in the
                // Tracking journal for the tracking partner.
                _core.Api = path => path == "/" ? (503, "") : api(path);
                await tracker.Track(new Dictionary<string, string> { ["event_action"] = "journal-test" });
                Assert.NotNull(await journal.Peek<TrackingJournalModel>(JournalType.Tracking, Constants.TrackingPartner));

                _core.Api = path => path == "/" ? (200, "") : api(path);
                var sentBefore = CountTrackerRequests();
                await tracker.Track(new Dictionary<string, string> { ["event_action"] = "journal-test-2" });

                Assert.Null(await journal.Peek<TrackingJournalModel>(JournalType.Tracking, Constants.TrackingPartner));
                // At least two: the entry that waited in the journal and the new event; the
                // journal must be empty afterwards.
                Assert.True(CountTrackerRequests() - sentBefore >= 2);
            }
            finally
            {
                _core.Api = api;
            }
        }

        [Fact]
        public async Task BuyingFailsWithoutAStore()
        {
            var purchaseManager = _core.Resolve<IPurchaseManager>();

            // No store exists on a test machine, so the purchase comes back unsuccessful with
            // ServiceUnavailable instead of throwing.
            var result = await purchaseManager.Buy("nb_edition", DateTime.Today);

            Assert.False(result.Success);
            Assert.Equal(PurchaseError.ServiceUnavailable, result.ErrorStatus);
            Assert.False(await purchaseManager.HasSubscription());
        }

        [Fact]
        public void PushSegmentsBecomeTagsAndTheChoiceIsKept()
        {
            var storage = _core.Resolve<ISettingsStorage>();
            // A fresh config and recorder over the shared storage, so the tags handed to the push
            // provider land in Added and Removed.
            var manager = new TagRecorder(new PushNotificationConfig(storage), _core.Resolve<IEventTracker>(), storage);
            var morning = manager.NotificationSegments.Find(s => s.PushProviderTag == "nb_paper_ochtend");
            try
            {
                // Switching the morning segment off: the asserts expect the tag of the segment
                // still on as added and the morning tag as removed.
                manager.UpdateSegment(morning, false);

                Assert.Equal(new[] { "nb_paper_bijlagen" }, manager.Added);
                Assert.Equal(new[] { "nb_paper_ochtend" }, manager.Removed);
                // A config over a new storage reads the switched-off choice back from the files.
                var restarted = new PushNotificationConfig(new XamarinSettingsStorage(_core.Resolve<IFileSystem>()));
                Assert.False(restarted.NotificationSegments.Find(s => s.PushProviderTag == "nb_paper_ochtend").ReceiveNotifications);
            }
            finally
            {
                // Turns the segment back on whether or not the asserts passed.
                morning.ReceiveNotifications = true;
            }
        }

        [Fact]
        public async Task LogoutForgetsTheAccountAndSwitchesPreviewOff()
        {
            var storage = _core.Resolve<ISettingsStorage>();
            var accounts = new AccountRepository(storage);
            // A signed-in account with preview right, written to the shared settings storage.
            accounts.SaveAccount(new AuthenticationResult { Authenticated = true, AccountId = "a1", ZipCode = "1000", HasPreviewRight = true });
            // The Lazy client throws if it is ever created, so the test fails should
            // GetUserAccount or Logout reach for a sign-in.
            var controller = new AuthenticationController(accounts, _core.Resolve<IAuthenticationHelperStore>(),
                new Lazy<IAuthenticationClient>(() => throw new InvalidOperationException("no sign-in in this test")),
                _core.Resolve<IAuthenticationCookieRepository>(), _core.Resolve<IAuthenticationConfiguration>(), _core.Resolve<IBrandConfig>());
            var preview = _core.Resolve<IPreviewSetting>();
            preview.Enabled = true;

            Assert.True((await controller.GetUserAccount()).HasPreviewRight);
            controller.Logout();

            // After Logout no account is signed in or returned, and the preview setting is off.
            Assert.False(controller.IsAccountLoggedIn);
            Assert.Null(await controller.GetUserAccount());
            Assert.False(preview.Enabled);
        }

        [Fact]
        public async Task AnOutdatedAppMayNotDownload()
        {
            var api = _core.Api;
            try
            {
                // Minimum 2.0 against the "1.0" that PhoneDevice gives as AppVersionName: the app
                // is below the minimum, so the check answers DownloadingNotAllowed.
                _core.Api = path => path == "/api/v2/version/android"
                    ? (200, "{\"MinimumVersion\":\"2.0\",\"LatestVersion\":\"2.1\"}")
                    : api(path);

                var info = await _core.Resolve<IVersionInfoService>().CheckForAppUpdate();

                Assert.Equal(VersionUpdateType.DownloadingNotAllowed, info.UpdateType);
            }
            finally
            {
                _core.Api = api;
            }
        }

        private int CountTrackerRequests()
        {
            // Serve appends to Requests from the listener's task under a lock on the list, so
            // reading it takes the same lock.
            lock (_core.Requests)
                return _core.Requests.Count(r => r == "/");
        }

        /// <summary>The push provider's side: records the tags it is handed.</summary>
        private sealed class TagRecorder : BasePushNotificationManager
        {
            public TagRecorder(IPushNotificationConfig config, IEventTracker eventTracker, ISettingsStorage storage)
                : base(config, eventTracker, storage)
            {
            }

            /// <summary>
            /// Each ApplyTags call appends, so after one UpdateSegment the lists hold exactly what
            /// that call handed over.
            /// </summary>
            public List<string> Added { get; } = new List<string>();
            public List<string> Removed { get; } = new List<string>();

            /// <summary>
            /// Overrides the step that would reach the provider; the base class decides which tags
            /// go in add and which in remove.
            /// </summary>
            protected override void ApplyTags(IReadOnlyList<string> add, IReadOnlyList<string> remove)
            {
                Added.AddRange(add);
                Removed.AddRange(remove);
            }
        }
    }
}
