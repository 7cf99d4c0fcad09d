/*
 * Drives edition handling on the device through the covers on the main screen. It taps a paid
 * cover, downloads yesterday's free edition in optimized or replica form and inspects the reader
 * that opens, and removes downloads from a cover and from the settings screen. Helpers find the
 * region's cells newest first and reset an edition so nothing of it is stored. They also switch
 * the reading preference for a single tap, answer dialogs, and reach the web view's bridge,
 * scripts and links through non-public properties. View access runs through UiThread.Invoke, and
 * waits pump the UI thread through WaitFor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Acr.UserDialogs;
using Android.Support.V4.View;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidStandIn;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Droid;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Activities;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Custom;
using OBDEZA.MobileApps.PaperApp.Events;
using PubSub;
using Xunit;
using static PaperApp.Tests.Device.DeviceSession;
using DroidApp = OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App;

namespace PaperApp.Tests.Device
{
    /// <summary>
    /// Editions on the device: a tap on a vitrine cover checks the right to read, shows the paywall
    /// or downloads (optimized or replica, by the reading preference) and opens the matching reader;
    /// the offline marker and the settings' disk-space view remove downloads.
    /// </summary>
    [Collection("AndroidDevice")]
    public class EditionTests
    {
        public EditionTests()
        {
            Start();
        }

        private static T Get<T>() => DroidApp.Container.Resolve<T>();

        [Fact]
        public void Paid_edition_opens_the_paywall()
        {
            // Only yesterday's regional edition is free: today's is refused.
            Tap(Cover(OpenMain(), 0));
            Assert.True(WaitFor(() => ActivityManager.Top is PaywallActivity));
        }

        [Fact]
        public void Free_edition_downloads_optimized_with_progress_and_opens_the_reader()
        {
            var main = OpenMain();
            // Fresh removes any earlier download of yesterday's edition, so the progress events
            // start from nothing.
            var cell = Fresh(main);
            var cover = All(cell).OfType<ProgressBar>().First();
            var progress = new List<int>();
            // Each progress event for this edition records the cover bar's value, read on the UI
            // thread, or -1 while the bar is hidden. The list is locked because the handler and
            // the test touch it from different threads.
            this.Subscribe<PublicationDownloadProgressEvent>(e =>
            {
                if (e.PublicationKey == cell.Publication.PublicationKey)
                    lock (progress) progress.Add(UiThread.Invoke(() => cover.Visibility == ViewStates.Visible ? cover.Progress : -1));
            });
            try
            {
                WithReading(PublicationReadValue.Optimized, () => Tap(cell));
                Assert.True(WaitFor(() => ActivityManager.Top is ReaderActivity reader && Sections(reader).Count > 0));
            }
            finally
            {
                // Unsubscribing in finally keeps downloads in later tests from adding to this
                // list.
                this.Unsubscribe<PublicationDownloadProgressEvent>();
            }
            lock (progress)
            {
                // The cover's bar climbs while the pages arrive and is gone once the edition is in.
                var shown = progress.TakeWhile(p => p >= 0).ToList();
                // Everything before the first -1 must rise without falling and must include a
                // value strictly between 0 and 100, and the last entry must be -1. For example,
                // 0,12,48,100,-1 passes, while 0,100,-1 fails because no value lies in between.
                // The whole list is the failure message.
                Assert.True(shown.Any(p => p > 0 && p < 100) && shown.SequenceEqual(shown.OrderBy(p => p)), string.Join(",", progress));
                Assert.Equal(-1, progress.Last());
            }
            // The section names are the column header's text views in order.
            Assert.Equal(new[] { "Voorpagina", "Regio", "Binnenland", "Buitenland", "Sport", "Cultuur" }, Sections((ReaderActivity)ActivityManager.Top));

            // The web reader asks for its pages through the bridge; a section tapped in the
            // header goes to the page; an internal correction link composes a mail.
            var web = Find<WebView>("Reader_WebView");
            // Calls the bridge methods as the page's script would. The argument "2" must then
            // yield a pageContentLoaded script whose JSON ExternalId starts with NB_, alongside a
            // publicationOverviewReady script.
            Js(web, "documentLoaded");
            Js(web, "loadPageContentNative", "2");
            Assert.True(WaitFor(() => Scripts(web).Any(s => s.Contains("pageContentLoaded({\"ExternalId\":\"NB_"))));
            Assert.Contains(Scripts(web), s => s.StartsWith("javascript:publicationOverviewReady("));
            // Tapping the Sport header text must make the app run sectionChanged for Sport in the
            // web view.
            Tap(All(Find<ColumnHeaderView>("Reader_ColumnHeader")).OfType<TextView>().First(t => t.Text == "Sport"));
            Assert.True(WaitFor(() => Scripts(web).Contains("javascript:sectionChanged(\"Sport\")")));

            var sent = new List<Android.Content.Intent>();
            Action<Android.Content.Intent> record = i => { lock (sent) sent.Add(i); };
            // Intents the app starts outside itself are recorded, so a mail composer can be
            // detected by its send actions.
            ActivityManager.ExternalIntent += record;
            try
            {
                var correction = UiThread.Invoke(() => Seen<IReadOnlyList<string>>(web, "Links").First(l => l.StartsWith("paper://correct")));
                Assert.True(UiThread.Invoke(() => web.Tap()), "the reader ignores touches");
                UiThread.Invoke(() => web.Navigate(correction));
                Assert.True(WaitFor(() => { lock (sent) return sent.Any(i => i.Action == Android.Content.Intent.ActionSendto || i.Action == Android.Content.Intent.ActionSend); }));
                // The web view must still be on index.html, which shows the app handled the link
                // itself instead of loading it.
                Assert.EndsWith("index.html", web.Url);
            }
            finally
            {
                // The handler is removed in finally, so intents from later tests are not recorded.
                ActivityManager.ExternalIntent -= record;
            }
        }

        [Fact]
        public void Replica_download_opens_the_replica_reader_with_its_pages()
        {
            var cell = Fresh(OpenMain());
            WithReading(PublicationReadValue.Replica, () => Tap(cell));
            // Waits for the replica reader with more than one page in its pager. It then checks
            // that the container holds the reader library's container fragment.
            Assert.True(WaitFor(() => ActivityManager.Top is ReplicaReaderActivity && ReaderPager()?.Adapter?.Count > 1));
            var reader = (ReplicaReaderActivity)ActivityManager.Top;
            Assert.IsType<Com.Lorrevio.Readersdk.Fragments.Fragment_ReaderContainer>(
                UiThread.Invoke(() => reader.SupportFragmentManager.FindFragmentById(AppResources.ViewId("ReplicaReader_Container"))));

            // The SDK's reader shows the stored pages and reports the page it moves to.
            var pager = ReaderPager();
            // The page label starts at 1 of the page count. After one swipe it must read 2 of the
            // count, and some image in the pager must hold a bitmap.
            Assert.EndsWith("1 / " + pager.Adapter.Count, Find<TextView>("ReplicaReader_PageNumber").Text);
            UiThread.Invoke(() => pager.Swipe(true));
            Assert.True(WaitFor(() => Find<TextView>("ReplicaReader_PageNumber").Text.EndsWith("2 / " + pager.Adapter.Count)));
            Assert.True(UiThread.Invoke(() => All(pager).OfType<ImageView>().Any(i => i.Drawable is Android.Graphics.Drawables.BitmapDrawable)));
        }

        [Fact]
        public void Removing_one_edition_then_all_deletes_their_files()
        {
            var main = OpenMain();
            var cell = Fresh(main);
            // First downloads yesterday's edition in optimized form, so there are files to remove.
            WithReading(PublicationReadValue.Optimized, () => Tap(cell));
            Assert.True(WaitFor(() => ActivityManager.Top is ReaderActivity));
            // Reopening the main screen replaces the earlier cells, so the cover is fetched again.
            main = OpenMain();
            cell = Cover(main, 1);
            var folder = Get<IFolderManager>().GetPublicationFolderPath(cell.Publication.PublicationKey);
            Assert.True(Directory.EnumerateFiles(folder).Any());

            // The offline marker asks before it removes the edition.
            Tap(All(cell).OfType<TextView>().First(t => t.Text == "Offline"));
            // The folder must end up gone or empty, and the cover's label must turn back to
            // Download.
            Answer("Ja");
            Assert.True(WaitFor(() => !Directory.Exists(folder) || !Directory.EnumerateFiles(folder).Any()));
            Assert.True(WaitFor(() => All(Cover(main, 1)).OfType<TextView>().Any(t => t.Text == "Download")));

            // Delete all, from the settings' disk-space view.
            WithReading(PublicationReadValue.Replica, () => Tap(Cover(main, 1)));
            Assert.True(WaitFor(() => ActivityManager.Top is ReplicaReaderActivity));
            var sdk = Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, "readersdk");
            Assert.NotEmpty(Directory.EnumerateFiles(sdk, "*", SearchOption.AllDirectories));
            // Closing every screen before launching settings leaves the settings activity on top,
            // where Find looks.
            ActivityManager.FinishAll();
            ActivityManager.Launch(typeof(SettingsActivity), 20000);
            Assert.True(WaitFor(() => Find<TextView>("tv_appsize_delete_all")?.Visibility == ViewStates.Visible));
            Tap(Find<TextView>("tv_appsize_delete_all"));
            Answer("Ja");
            // After delete-all, no file may remain anywhere under readersdk, and the publications
            // size must read 0 B.
            Assert.True(WaitFor(() => !Directory.EnumerateFiles(sdk, "*", SearchOption.AllDirectories).Any()));
            Assert.True(WaitFor(() => Find<TextView>("tv_appsize_publications").Text.EndsWith(" 0 B")));
        }

        /// <summary>
        /// Returns null until a ViewPager is present inside the replica container.
        /// </summary>
        private static ViewPager ReaderPager() =>
            UiThread.Invoke(() => All(Find<View>("ReplicaReader_Container")).OfType<ViewPager>().FirstOrDefault());

        /// <summary>
        /// Waits for more than one regional cell, because the tests ask Cover for index 1.
        /// </summary>
        private static MainActivity OpenMain()
        {
            var main = DeviceSession.OpenMain();
            Assert.True(WaitFor(() => Cells(main).Count > 1));
            return main;
        }

        /// <summary>The region's daily covers, newest first: 1 is yesterday's (free) edition.</summary>
        private static PublicationGridCellView Cover(MainActivity main, int index) =>
            UiThread.Invoke(() => Cells(main).OrderByDescending(c => c.Publication.PublicationDate).ToList()[index]);

        /// <summary>
        /// Keeps only cells with the codes NB_ANT or NB_LIM, so other cells in the main content do
        /// not shift Cover's indices.
        /// </summary>
        private static List<PublicationGridCellView> Cells(MainActivity main) =>
            All(main.FindViewById<View>(AppResources.ViewId("Main_Content"))).OfType<PublicationGridCellView>()
                .Where(c => c.Publication?.PublicationCode == "NB_ANT" || c.Publication?.PublicationCode == "NB_LIM").ToList();

        /// <summary>Yesterday's edition with nothing of it on the device.</summary>
        private static PublicationGridCellView Fresh(MainActivity main)
        {
            // Removes the edition by its key and waits until the cover no longer reports it as
            // downloaded. The cell is fetched again, so the caller gets it as it is after the
            // removal.
            var cell = Cover(main, 1);
            Get<IPublicationMaintenanceService>().RemovePublication(cell.Publication.PublicationKey).Wait();
            Assert.True(WaitFor(() => !Cover(main, 1).Publication.IsDownloaded));
            return Cover(main, 1);
        }

        /// <summary>
        /// Applies the preference only while the action runs. After the tap it waits for either
        /// reader to open, ignoring the result, then restores the old value in finally.
        /// </summary>
        private static void WithReading(PublicationReadValue value, Action action)
        {
            var setting = Get<IPublicationReadSetting>();
            var before = setting.Value;
            setting.SetValue(value, false);
            try
            {
                action();
                WaitFor(() => ActivityManager.Top is ReaderActivity || ActivityManager.Top is ReplicaReaderActivity);
            }
            finally
            {
                setting.SetValue(before, false);
            }
        }

        private static List<string> Sections(ReaderActivity reader) => UiThread.Invoke(() =>
            All(reader.FindViewById<View>(AppResources.ViewId("ll_columnheader_content"))).OfType<TextView>().Select(t => t.Text).ToList());

        private static void Js(WebView web, string method, params string[] args)
        {
            // The bridge is the object registered as App among the web view's JavaScript
            // interfaces. The method is found by name through reflection and called with each
            // argument as a Java string, after which the UI thread is drained.
            var bridge = UiThread.Invoke(() => Seen<IReadOnlyDictionary<string, Java.Lang.Object>>(web, "JavascriptInterfaces")["App"]);
            var m = bridge.GetType().GetMethod(method);
            m.Invoke(bridge, args.Select(a => (object)new Java.Lang.String(a)).ToArray());
            UiThread.WaitUntilIdle(200, 5000);
        }

        /// <summary>What the device shows of a web view (its links, scripts and interfaces).</summary>
        private static T Seen<T>(WebView web, string name) =>
            (T)typeof(WebView).GetProperty(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(web);

        /// <summary>
        /// Copies the script list on the UI thread, so the caller can search it while the app keeps
        /// adding scripts.
        /// </summary>
        private static List<string> Scripts(WebView web) => UiThread.Invoke(() => Seen<IReadOnlyList<string>>(web, "Scripts").ToList());

        private static void Answer(string button)
        {
            // Casts the dialogs instance to its implementation to reach Current, the dialog being
            // shown. It waits for that dialog, then presses the button with the given label.
            var dialogs = (UserDialogsImplementation)UserDialogs.Instance;
            Assert.True(WaitFor(() => dialogs.Current != null));
            UiThread.Invoke(() => dialogs.Current.Answer(button));
            UiThread.WaitUntilIdle(200, 5000);
        }
    }
}
