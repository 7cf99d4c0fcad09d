/*
 * Checks the main screen on the device against the server the session started. It covers the
 * splash ad with its impression count and skip button, the vitrine compared with the server's own
 * overview for the stored zip code, next-page loading in the archive, and a region change through
 * the city search. Expected values come from that same server through one shared HttpClient.
 * Impressions are read from its /_stats counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using AndroidStandIn;
using Autofac;
using Newtonsoft.Json.Linq;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Droid;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Activities;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Custom;
using Xunit;
using static PaperApp.Tests.Device.DeviceSession;
using DroidApp = OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App;

namespace PaperApp.Tests.Device
{
    /// <summary>
    /// The main screen on the device against the server stand-in: splash ad, vitrine with covers,
    /// archive paging and the region choice.
    /// </summary>
    [Collection("AndroidDevice")]
    public class MainScreenTests
    {
        private static readonly HttpClient Http = new HttpClient();

        public MainScreenTests()
        {
            Start();
        }

        [Fact]
        public void Splash_ad_shows_counts_its_impression_and_skip_opens_the_main_screen()
        {
            // With the first run over and the last ad date at its minimum, the ad counts as not
            // yet shown when the splash starts.
            DroidApp.Container.Resolve<IFirstRunSetting>().IsFirstRun = false;
            DroidApp.Container.Resolve<IAdheseSplashSettings>().LastShownAdDate = DateTime.MinValue;
            var before = Impressions();

            ActivityManager.Launch(typeof(SplashActivity), 20000);
            // The ad counts as shown once its image holds a bitmap and the skip text is visible.
            // The server's impression counter must then rise above its earlier value.
            Assert.True(WaitFor(() => ActivityManager.Top is SplashActivity
                && Find<ImageView>("Splash_AdImage").Drawable is BitmapDrawable
                && Find<TextView>("Splash_Skip").Visibility == ViewStates.Visible));
            Assert.True(WaitFor(() => Impressions() > before));

            Tap(Find<TextView>("Splash_Skip"));
            Assert.True(WaitFor(() => ActivityManager.Top is MainActivity));
        }

        [Fact]
        public void Vitrine_shows_the_regions_newest_editions_with_their_covers()
        {
            var main = OpenMain();
            var zip = DroidApp.Container.Resolve<ICitySetting>().ZipCode;
            // The request uses the app's own zip code and preview flag, with the boolean as
            // lower-case text, so the expected list matches what the app asked for.
            var preview = DroidApp.Container.Resolve<IPreviewSetting>().Enabled.ToString().ToLower();
            var overview = JObject.Parse(Get($"/api/v2/publication/{zip}?preview={preview}"));
            // Each edition becomes a key of its code, @ and its date as yyyyMMdd. Both lists are
            // sorted, so only which editions appear matters, not their order in the grid.
            var expected = overview["PublicationList"]["Publications"]
                .Select(p => (string)p["PublicationCode"] + "@" + ((DateTime)p["PublicationDate"]).ToString("yyyyMMdd"))
                .OrderBy(k => k).ToList();

            Assert.True(WaitFor(() =>
            {
                var cells = MainContent(main).OfType<PublicationGridCellView>().ToList();
                // Every cell's first image must also hold a bitmap, which means its cover has
                // loaded.
                return cells.Select(c => c.Publication.PublicationCode + "@" + c.Publication.PublicationDate.ToString("yyyyMMdd"))
                           .OrderBy(k => k).SequenceEqual(expected)
                       && cells.All(c => All(c).OfType<ImageView>().First().Drawable is BitmapDrawable);
            }), "vitrine differs from the server's overview or a cover is missing");
        }

        [Fact]
        public void Archive_scrolled_to_the_end_of_a_category_loads_its_next_page()
        {
            var main = OpenMain();
            Tap(Find<View>("Main_ArchiveTab"));
            CoverItemAdapter adapter = null;
            RecyclerView list = null;
            Assert.True(WaitFor(() =>
            {
                // Looks for the archive category titled Krant and its recycler view. The wait ends
                // once that view's adapter has publications.
                var category = MainContent(main).OfType<ArchiveCategoryView>()
                    .FirstOrDefault(c => All(c).OfType<TextView>().Any(t => t.Text == "Krant"));
                list = category == null ? null : All(category).OfType<RecyclerView>().First();
                adapter = list?.GetAdapter() as CoverItemAdapter;
                return adapter?.Publications?.Count > 0;
            }));
            var firstPage = adapter.PublicationCount;

            // Swipes as a finger would until the list asks the server for the next page.
            Assert.True(WaitFor(() => { list.Swipe(true); return adapter.PublicationCount > firstPage; }));
            var keys = adapter.Publications.Select(p => p.PublicationKey).ToList();
            Assert.Equal(keys.Count, keys.Distinct().Count());
        }

        [Fact]
        public void Choosing_a_city_shows_the_editions_of_its_region()
        {
            var city = DroidApp.Container.Resolve<ICitySetting>();
            var previous = city.ZipCode;
            try
            {
                var main = OpenMain();
                Tap(Find<View>("SwitchRegionLayout"));
                // Waits for the city list to be filled before searching.
                Assert.True(WaitFor(() => ActivityManager.Top is CitiesActivity && Find<RecyclerView>("Cities_List").GetAdapter().ItemCount > 1));

                // Searching genk must leave one city. Tapping it must store 3600 and bring back
                // the main screen showing NB_LIM editions and none of NB_ANT.
                UiThread.Invoke(() => Find<EditText>("Cities_Search").Text = "genk");
                var cities = Find<RecyclerView>("Cities_List");
                Assert.True(WaitFor(() => cities.GetAdapter().ItemCount == 1));
                Tap(UiThread.Invoke(() => cities.FindViewHolderForAdapterPosition(0).ItemView));

                Assert.Equal("3600", city.ZipCode);
                Assert.True(WaitFor(() =>
                {
                    var codes = MainContent(main).OfType<PublicationGridCellView>().Select(c => c.Publication.PublicationCode).ToList();
                    return ActivityManager.Top == main && codes.Contains("NB_LIM") && !codes.Contains("NB_ANT");
                }));
            }
            finally
            {
                // An unset region is served as the catalogue's first one (2000).
                city.ZipCode = string.IsNullOrEmpty(previous) ? "2000" : previous;
            }
        }

        private static IEnumerable<View> MainContent(MainActivity main) => All(main.FindViewById<View>(AppResources.ViewId("Main_Content")));

        /// <summary>
        /// Blocks until the server's response text arrives.
        /// </summary>
        private static string Get(string path) => Http.GetStringAsync(ServerUrl + path).GetAwaiter().GetResult();

        /// <summary>
        /// The splash impression counter for this ad's key, or 0 when the server has not counted
        /// any yet.
        /// </summary>
        private static int Impressions() => (int?)JObject.Parse(Get("/_stats"))["impression:splash-lente"] ?? 0;
    }
}
