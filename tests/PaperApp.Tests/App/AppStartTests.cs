using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AndroidStandIn;
using Autofac;
using Autofac.Core;
using OBDEZA.MobileApps.PaperApp.Config.Settings;
using OBDEZA.MobileApps.PaperApp.Droid;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Activities;
using Xunit;
using DroidApp = OBDEZA.MobileApps.PaperApp.Droid.Bootstrap.App;

namespace PaperApp.Tests.App
{
    /// <summary>
    /// The app as the device starts it. One class, so its tests share the one process-wide app
    /// (container, device data folder) and never run side by side.
    /// </summary>
    [Collection("AndroidDevice")]
    public class AppStartTests
    {
        public AppStartTests()
        {
            PaperApp.Tests.Device.DeviceSession.Start();
        }

        /// <summary>
        /// The container the app builds at start (core and Android registrations) can create every
        /// service it registers: a missing dependency or a broken constructor fails here instead of
        /// on the device.
        /// </summary>
        [Fact]
        public void Container_resolves_every_registered_service()
        {
            DroidApp.Run();

            var failures = new List<string>();
            var services = DroidApp.Container.ComponentRegistry.Registrations
                .SelectMany(r => r.Services)
                .OfType<IServiceWithType>()
                .Select(s => s.ServiceType)
                .Where(t => !t.IsGenericTypeDefinition)
                .Distinct();

            foreach (var serviceType in services)
            {
                try
                {
                    Assert.NotNull(DroidApp.Container.Resolve(serviceType));
                }
                catch (Exception ex)
                {
                    failures.Add(serviceType.FullName + ": " + (ex.InnerException ?? ex).Message);
                }
            }

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        /// <summary>
        /// The launcher sends a first run to the introduction, and any later start to the main
        /// screen (after the splash ad, when one is on offer).
        /// </summary>
        [Fact]
        public void Launcher_opens_the_introduction_on_first_run_and_the_main_screen_after()
        {
            var firstRun = DroidApp.Container.Resolve<IFirstRunSetting>();

            firstRun.IsFirstRun = false;
            ActivityManager.Launch(typeof(SplashActivity), 20000);
            // The splash ad shows first, so the main screen comes later.
            Assert.True(PaperApp.Tests.Device.DeviceSession.WaitFor(() => ActivityManager.Top is MainActivity, 30000));

            firstRun.IsFirstRun = true;
            ActivityManager.Launch(typeof(SplashActivity), 20000);
            UiThread.WaitUntilIdle(300, 5000);
            Assert.IsType<FirstRunActivity>(ActivityManager.Top);
            Assert.False(firstRun.IsFirstRun);
        }
    }
}
