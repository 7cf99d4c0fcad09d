/*
 * Drives the app on the device to check its background work. It covers maintenance when the app
 * returns to the foreground, the tracking journal sent when the app goes to the background, a
 * download interrupted offline and finished once the network returns, and a delivered push
 * reaching the app's listener. The constructor starts the shared device session and brings the app
 * to a known state. The helpers resolve services from the app's container, read per-kind request
 * counts from the server's /_stats endpoint and poll conditions until a deadline. Tests that leave
 * the app in the background, offline or with another reading preference restore it in finally
 * blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using AndroidStandIn;
using Autofac;
using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
using OBDEZA.MobileApps.Components.Queueing;
using OBDEZA.MobileApps.Components.Queueing.Monitoring;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Components.Versioning;
using OBDEZA.MobileApps.Data.Repository;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Interfaces;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Download.Models;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Activities;
using Xunit;
using DroidApp = OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App;

namespace PaperApp.Tests.Device
{
    /// <summary>
    /// The app's background jobs on the device: maintenance on return to the foreground, tracking at
    /// app close, downloads paused offline and resumed online, pushes.
    /// </summary>
    [Collection("AndroidDevice")]
    public class BackgroundTests
    {
        /// <summary>
        /// An earlier test may have left the zip code empty, the app in the background or no
        /// activity on top. Each of these is put right here, with 2000 used when no zip code is
        /// stored.
        /// </summary>
        public BackgroundTests()
        {
            DeviceSession.Start();
            var city = DroidApp.Container.Resolve<ICitySetting>();
            if (string.IsNullOrEmpty(city.ZipCode))
                city.ZipCode = "2000";
            if (ActivityManager.InBackground)
                UiThread.Invoke(ActivityManager.Foreground);
            if (ActivityManager.Top == null)
                ActivityManager.Launch(typeof(MainActivity), 20000);
        }

        private static T Get<T>() => DroidApp.Container.Resolve<T>();

        /// <summary>
        /// Reads the server's counters as a JSON object of names to counts. It returns the count
        /// for kind, or 0 when the server has not counted that kind yet. .Result blocks until the
        /// response arrives.
        /// </summary>
        private static int ServerCount(string kind)
        {
            using (var client = new HttpClient())
            {
                var stats = JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, int>>(client.GetStringAsync(DeviceSession.ServerUrl + "/_stats").Result);
                return stats.TryGetValue(kind, out var n) ? n : 0;
            }
        }

        /// <summary>Polls off the UI thread (the condition may wait on the app's database).</summary>
        private static async Task<bool> Eventually(Func<Task<bool>> condition, int timeoutMillis = 30000)
        {
            // The condition is checked first and then every 200 ms. The method returns false only
            // when a check fails after the deadline has passed, so a condition that turns true on
            // the last poll still passes.
            for (var until = DateTime.UtcNow.AddMilliseconds(timeoutMillis); !await condition(); await Task.Delay(200))
            {
                if (DateTime.UtcNow > until)
                    return false;
            }
            return true;
        }

        private static void Network(bool on) => UiThread.Invoke(() => Android.Net.ConnectivityManager.SetNetwork(on, true));

        private static void ToBackground()
        {
            UiThread.Invoke(ActivityManager.Background);
            // The process lifecycle reports the stop 700 ms after the last activity stopped.
            System.Threading.Thread.Sleep(900);
            // Drains the UI thread's pending work so that handlers triggered by the stop have run
            // before the test goes on.
            UiThread.WaitUntilIdle(100, 2000);
        }

        [Fact]
        public void Returning_to_the_foreground_runs_the_maintenance()
        {
            var lastUpdate = Get<ILastUpdateDateSetting>();
            ToBackground();
            // The date is read only after going to the background, so a refresh started while
            // leaving does not count. Only an update made on the return to the foreground passes.
            var before = lastUpdate.LastUpdateDate;

            UiThread.Invoke(ActivityManager.Foreground);

            // The maintenance started on resume refreshes the vitrine (and archive) from the server.
            Assert.True(DeviceSession.WaitFor(() => lastUpdate.LastUpdateDate > before));
        }

        [Fact]
        public async Task Going_to_the_background_sends_the_app_close_from_the_journal()
        {
            var journal = Get<IJournalManager>();
            // The test passes once a new tracker request has arrived and the partner's tracking
            // journal has no entry left to peek at.
            var sent = ServerCount("tracker");

            ToBackground();
            try
            {
                Assert.True(await Eventually(async () => ServerCount("tracker") > sent
                    && await journal.Peek<TrackingJournalModel>(JournalType.Tracking, Constants.TrackingPartner) == null));
            }
            finally
            {
                // Returns the app to the foreground whatever the outcome, so the next test starts
                // with a visible app.
                UiThread.Invoke(ActivityManager.Foreground);
            }
        }

        [Fact]
        public async Task Offline_pauses_a_download_and_online_resumes_it_after_the_update_check()
        {
            var catalogue = global::NewsApi.Catalogue.Load(Path.Combine(AppContext.BaseDirectory, "data"), DateTime.Today);
            // Picks a free edition that has both optimized and replica forms, is recent enough to
            // be in the overview, and is served in region 2000.
            var free = catalogue.Editions.First(e => e.Free && e.Series.Optimized && e.Series.Replica && e.DaysAgo < catalogue.File.OverviewDays && e.Series.Regions.Contains("2000"));
            var url = global::NewsApi.Answers.EditionUrl(free);
            var maintenance = Get<IPublicationMaintenanceService>();
            var repository = Get<IPublicationDownloadInfoRepository>();
            var queue = Get<IDownloadQueueManager>();
            var reading = Get<IPublicationReadSetting>();
            var readingBefore = reading.Value;
            // Fills the repository with the edition's info from a fresh vitrine and archive, then
            // removes any complete optimized download so this one starts from nothing.
            await maintenance.UpdateVitrineAndArchiveCache(false);
            Assert.True(await Eventually(async () => await repository.GetPublicationInfoData(url) != null));
            if ((await repository.GetPublicationInfoData(url))?.OptimizedDownloadStatus == DownloadStatus.Complete)
                await maintenance.RemovePublication(url);
            // The reading preference decides which form is downloaded. The test waits on the
            // optimized status, and the previous value is restored in finally.
            reading.SetValue(PublicationReadValue.TabletOptimized, false);
            try
            {
                Network(false);
                // With the network off, the queued download is expected to end up Interrupted
                // rather than complete.
                await Get<IPublicationDownloader>().DownloadPublication(url, free.Series.Name, free.Date, true, true, DownloadType.FromPush);
                Assert.Equal(QueuedDownloadStatus.Interrupted, queue.Queue.Single(d => d.PublicationUrl == url).Status);

                // Clearing the last check time lets an update check run once the network returns.
                // The test needs both a new version request and the finished download, and a fresh
                // check must then report an available update.
                Get<IVersionInfoSetting>().LastCheckUtc = DateTime.MinValue;
                var checks = ServerCount("version");
                Network(true);

                Assert.True(await Eventually(async () => ServerCount("version") > checks
                    && (await repository.GetPublicationInfoData(url))?.OptimizedDownloadStatus == DownloadStatus.Complete));
                Assert.Equal(VersionUpdateType.UpdateAvailable, (await Get<IVersionInfoService>().CheckForAppUpdate()).UpdateType);
            }
            finally
            {
                Network(true);
                reading.SetValue(readingBefore, false);
            }
        }

        [Fact]
        public void Delivered_push_reaches_the_app()
        {
            // The app's listener logs each push it receives (logcat); the registered handler does nothing more.
            var original = Console.Error;
            var logcat = new StringWriter();
            var logEnabled = Android.Util.Log.Enabled;
            // The app's log lines are read from Console.Error, which is replaced by a synchronized
            // writer. The wait below locks on that writer so it reads the text consistently while
            // the app may still be writing.
            Console.SetError(TextWriter.Synchronized(logcat));
            Android.Util.Log.Enabled = true;
            try
            {
                Assert.True(AndroidStandIn.Device.DeliverPush("Uw krant van vandaag staat klaar"));
                Assert.True(DeviceSession.WaitFor(() => { lock (Console.Error) return logcat.ToString().Contains("Push received: Uw krant van vandaag staat klaar"); }));
            }
            finally
            {
                Console.SetError(original);
                // Restores the original error writer and the log switch, even when an assertion
                // has failed.
                Android.Util.Log.Enabled = logEnabled;
            }
        }
    }
}
