using Android.App;
using Autofac;
using OBDEZA.MobileApps.Components.Android.Connectivity;
using OBDEZA.MobileApps.Components.Integrations.PushNotifications;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using UrbanAirship;

namespace OBDEZA.MobileApps.PaperApp.Droid.Bootstrap
{
    /// <summary>
    /// The app's start: builds the container from the core and Android registrations, then lets
    /// the core set itself up. The application class calls Run and then Initialize once per process.
    /// </summary>
    public static class App
    {
        private static readonly object Gate = new object();

        public static IContainer Container { get; private set; }

        /// <summary>
        /// Set when the UI was hidden; the next activity that comes to the foreground takes it back.
        /// </summary>
        public static bool AppWentToBackground { get; set; }

        public static void Run()
        {
            lock (Gate)
            {
                if (Container != null)
                    return;

                var builder = new ContainerBuilder();
                // The Android module comes second, so its registrations win where both register a
                // service (IPaperAppConfiguration).
                builder.RegisterModule(new OBDEZA.MobileApps.PaperApp.RegistrationModule());
                builder.RegisterModule(new RegistrationModule());
                // Reachability comes from the device's own network state rather than the host
                // process's, so offline pauses follow the device.
                builder.RegisterType<DroidConnectivity>().As<IConnectivity>().SingleInstance();
                Container = builder.Build();
            }
        }

        public static void Initialize()
        {
            CoreApp.Initialize(Container);
            Logger.SetLogger(Container.Resolve<ILogger>());

            // Created now so the push SDK's listener has somewhere to deliver pushes.
            Container.Resolve<IPushNotifications>();

            // The push SDK takes off with the app; its autopilot sets the listener and channels.
            Autopilot.AutomaticTakeOff(Application.Context);
        }
    }
}
