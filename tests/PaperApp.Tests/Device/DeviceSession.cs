using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Views;
using AndroidStandIn;
using Microsoft.AspNetCore.Builder;
using OBDEZA.MobileApps.PaperApp.Droid;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Activities;
using Xunit;

namespace PaperApp.Tests.Device
{
    /// <summary>
    /// One device per test process, as the app has one process: the publisher's servers on a loopback
    /// port, the device's host map pointing the app's host names at them, a fresh data folder, and the
    /// app's [Application] started as the device starts it. Tests that drive the device share the
    /// collection below, so they never run side by side.
    /// </summary>
    public static class DeviceSession
    {
        private static readonly object Gate = new object();
        private static WebApplication _server;

        public static readonly string[] Hosts =
        {
            "newsapi.dailypaper.example", "shared.publisher.example", "replica.dailypaper.example", "cdn.dailypaper.example",
            "www.dailypaper.example", "interactive.dailypaper.example", "publisher.example",
            "prod.tracker.example", "prodh.tracker.example", "prod-partner.tracker.example", "prodh-partner.tracker.example",
            "preview.tracker.example", "previewh.tracker.example", "preview-partner.tracker.example", "previewh-partner.tracker.example",
        };

        /// <summary>The server's base address (http://127.0.0.1:port).</summary>
        public static string ServerUrl { get; private set; }

        public static void Start()
        {
            lock (Gate)
            {
                if (_server != null) return;
                _server = global::NewsApi.NewsApiServer.Start("http://127.0.0.1:0", null);
                ServerUrl = _server.Urls.First();
                var port = new Uri(ServerUrl).Port;
                // A host another test already pointed at its own server keeps that mapping.
                var set = Environment.GetEnvironmentVariable("PAPERAPP_HOSTS") ?? "";
                var added = Hosts.Where(h => !set.Contains(h + "=")).Select(h => h + "=127.0.0.1:" + port);
                Environment.SetEnvironmentVariable("PAPERAPP_HOSTS", string.Join(",", new[] { set }.Concat(added).Where(e => e.Length > 0)));
                AndroidStandIn.Device.DataFolder = Path.Combine(Path.GetTempPath(), "paperapp-device-" + Guid.NewGuid().ToString("N"));
                AppResources.AppAssembly = typeof(PaperAppApplication).Assembly;
                if (ActivityManager.Application == null)
                    ActivityManager.StartApplication(typeof(PaperAppApplication));
            }
        }

        /// <summary>Pumps the UI thread until the condition holds (or the time is up) and returns it.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMillis = 20000)
        {
            var until = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            while (true)
            {
                UiThread.WaitUntilIdle(100, 2000);
                if (UiThread.Invoke(condition)) return true;
                if (DateTime.UtcNow > until) return false;
                Thread.Sleep(100);
            }
        }

        /// <summary>The view of the top activity with this Resource.Id name.</summary>
        public static T Find<T>(string idName) where T : View =>
            UiThread.Invoke(() => ActivityManager.Top?.FindViewById<T>(AppResources.ViewId(idName)));

        /// <summary>Closes every screen and opens the main screen afresh.</summary>
        public static MainActivity OpenMain()
        {
            ActivityManager.FinishAll();
            UiThread.WaitUntilIdle(200, 5000);
            ActivityManager.Launch(typeof(MainActivity), 20000);
            Assert.True(WaitFor(() => ActivityManager.Top is MainActivity));
            return (MainActivity)ActivityManager.Top;
        }

        /// <summary>The view and all views below it.</summary>
        public static IEnumerable<View> All(View view)
        {
            yield return view;
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    foreach (var child in All(group.GetChildAt(i)))
                        yield return child;
        }

        /// <summary>Taps a view on the UI thread, as a finger would.</summary>
        public static void Tap(View view)
        {
            UiThread.Invoke(() => view.PerformClick());
            UiThread.WaitUntilIdle(200, 5000);
        }
    }

    [CollectionDefinition("AndroidDevice")]
    public class AndroidDeviceCollection
    {
    }
}
