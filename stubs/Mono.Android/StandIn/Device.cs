// Stand-in for the Android device's settings and system services: the data folder (PAPERAPP_DATA),
// the display (PAPERAPP_DISPLAY, default a 1080x1920 phone at density 3), what the user sees besides
// the view tree (toasts, intents handed to other apps, notifications) and the hooks the device uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace AndroidStandIn
{
    public static class Device
    {
        private static string _dataFolder;

        /// <summary>The app's private data folder (/data/data/&lt;package&gt; on a phone).</summary>
        public static string DataFolder
        {
            get
            {
                if (_dataFolder == null)
                {
                    var configured = System.Environment.GetEnvironmentVariable("PAPERAPP_DATA");
                    var folder = string.IsNullOrWhiteSpace(configured)
                        ? Path.Combine(Path.GetTempPath(), "paperapp-device")
                        : configured;
                    Directory.CreateDirectory(folder);
                    _dataFolder = Path.GetFullPath(folder);
                }
                return _dataFolder;
            }
            set { _dataFolder = value; }
        }

        public static string Folder(params string[] parts)
        {
            var all = new string[parts.Length + 1];
            all[0] = DataFolder;
            Array.Copy(parts, 0, all, 1, parts.Length);
            var path = Path.Combine(all);
            Directory.CreateDirectory(path);
            return path;
        }

        public static string PackageName { get; set; } = "obdeza.mobileapps.paperapp.droid";
        public static string VersionName { get; set; } = "1.0";
        public static int VersionCode { get; set; } = 1;
        public static string ApplicationLabel { get; set; } = "PaperApp";
        public static string Model { get; set; } = "StandIn Phone";
        public static string Manufacturer { get; set; } = "StandIn";
        public static int SdkInt { get; set; } = 28;
        public static string Release { get; set; } = "9";

        public static int WidthPixels { get; set; } = 1080;
        public static int HeightPixels { get; set; } = 1920;
        public static float Density { get; set; } = 3f;

        static Device()
        {
            // PAPERAPP_DISPLAY="WIDTHxHEIGHT@DENSITY", e.g. 1536x2048@2 for a tablet.
            var display = System.Environment.GetEnvironmentVariable("PAPERAPP_DISPLAY");
            if (!string.IsNullOrWhiteSpace(display))
            {
                try
                {
                    var at = display.Split('@');
                    var wh = at[0].Split('x', 'X');
                    WidthPixels = int.Parse(wh[0], CultureInfo.InvariantCulture);
                    HeightPixels = int.Parse(wh[1], CultureInfo.InvariantCulture);
                    if (at.Length > 1)
                        Density = float.Parse(at[1], CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    Console.Error.WriteLine("PAPERAPP_DISPLAY not understood: " + display);
                }
            }
        }

        public static bool Landscape { get; set; }

        public static int ScreenWidth => Landscape ? Math.Max(WidthPixels, HeightPixels) : Math.Min(WidthPixels, HeightPixels);
        public static int ScreenHeight => Landscape ? Math.Min(WidthPixels, HeightPixels) : Math.Max(WidthPixels, HeightPixels);

        /// <summary>Height the system bars take (status bar 24dp, navigation bar 48dp).</summary>
        public static int StatusBarHeight => (int)(24 * Density);
        public static int NavigationBarHeight => (int)(48 * Density);

        public static bool Connected { get; set; } = true;
        public static bool Wifi { get; set; } = true;

        private static readonly List<string> _events = new List<string>();

        /// <summary>Toasts, intents handed to other apps, notifications: printed once by the device.</summary>
        public static void Report(string line)
        {
            lock (_events) _events.Add(line);
        }

        public static List<string> TakeReports()
        {
            lock (_events)
            {
                var copy = new List<string>(_events);
                _events.Clear();
                return copy;
            }
        }

        /// <summary>
        /// Push hook: a push-notification stand-in registers here (PushReceived += ...); the device's
        /// "push MESSAGE" command calls DeliverPush, which runs every handler on the main thread.
        /// </summary>
        public static event Action<string> PushReceived;

        public static bool DeliverPush(string message)
        {
            var handler = PushReceived;
            if (handler == null)
                return false;
            UiThread.Post(() => handler(message));
            return true;
        }

        /// <summary>Clipboard of the device.</summary>
        public static string Clipboard { get; set; }
    }
}
