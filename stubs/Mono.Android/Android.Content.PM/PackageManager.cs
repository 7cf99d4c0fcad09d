// Stand-in for Android's Android.Content.PM API: the package manager of the device (this app's own
// package info; intents for the browser, mail, dialer and chooser resolve to the system's apps) and
// the manifest enums the activity attributes use.
using System;
using Android.Content;
using AndroidStandIn;

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Mcc = 1,
        Mnc = 2,
        Locale = 4,
        Touchscreen = 8,
        Keyboard = 16,
        KeyboardHidden = 32,
        Navigation = 64,
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
        Density = 4096,
        LayoutDirection = 8192,
        FontScale = 1073741824,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        User = 2,
        Behind = 3,
        Sensor = 4,
        Nosensor = 5,
        SensorLandscape = 6,
        SensorPortrait = 7,
        ReverseLandscape = 8,
        ReversePortrait = 9,
        FullSensor = 10,
        Locked = 14,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        MetaData = 128,
        Signatures = 64,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string DataDir { get; set; }
        public string Name { get; set; }
        public int TargetSdkVersion { get; set; } = 28;
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
        public long LongVersionCode => VersionCode;
        public long FirstInstallTime { get; set; }
        public long LastUpdateTime { get; set; }
    }

    public abstract class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new DevicePackageManager();

        public class NameNotFoundException : Android.Util.AndroidException
        {
            public NameNotFoundException() { }
            public NameNotFoundException(string name) : base(name) { }
        }

        /// <summary>
        /// Flags are ignored, and only this app's own package is known; on Android the flags choose
        /// what extra data is filled in, and any installed package can be looked up.
        /// </summary>
        public virtual ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Device.PackageName)
                throw new NameNotFoundException(packageName);
            return new ApplicationInfo { PackageName = packageName, DataDir = Device.DataFolder, Name = Device.ApplicationLabel };
        }

        public virtual string GetApplicationLabel(ApplicationInfo info) => info?.PackageName == Device.PackageName ? Device.ApplicationLabel : info?.PackageName;

        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Device.PackageName)
                throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = Device.VersionName, VersionCode = Device.VersionCode };
        }

        /// <summary>
        /// Always false in this stub, whatever the name; Android answers true for each feature the
        /// device declares.
        /// </summary>
        public virtual bool HasSystemFeature(string name) => false;

        /// <summary>
        /// Which app would take an intent: an explicit component of this app, or the system's browser,
        /// mail app, dialer or chooser for the common implicit actions; anything else has no handler.
        /// </summary>
        internal ComponentName ResolveComponent(Intent intent)
        {
            if (intent.Component != null)
                return intent.Component;
            switch (intent.Action)
            {
                case Intent.ActionView:
                    var scheme = intent.Data?.Scheme;
                    if (scheme == "http" || scheme == "https") return new ComponentName("android.browser", "Browser");
                    if (scheme == "mailto") return new ComponentName("android.mail", "Mail");
                    if (scheme == "tel") return new ComponentName("android.dialer", "Dialer");
                    return null;
                case Intent.ActionSend:
                case Intent.ActionSendto:
                    return new ComponentName("android.mail", "Mail");
                case Intent.ActionDial:
                    return new ComponentName("android.dialer", "Dialer");
                case Intent.ActionChooser:
                    return new ComponentName("android", "Chooser");
                default:
                    return null;
            }
        }

        private sealed class DevicePackageManager : PackageManager { }
    }
}

namespace Android.Util
{
    public class AndroidException : Java.Lang.Exception
    {
        public AndroidException() { }
        public AndroidException(string message) : base(message) { }
    }
}
