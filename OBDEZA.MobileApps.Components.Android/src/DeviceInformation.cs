/*
 * Answers device questions from the platform: screen size in pixels and density-independent units,
 * orientation, whether the device is a phone or a tablet, OS and app version, and a per-install
 * id. Screen values are read from the context's display metrics on each access, so they follow
 * rotation. The id is created on first use, stored in private preferences and then cached in
 * memory under a lock.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using OBDEZA.MobileApps.Components.Android.Utilities;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.Components.Android
{
    /// <summary>
    /// Device facts read from the platform: display metrics and orientation, the OS build, the
    /// installed package's version, and an id that is generated once and kept in the app's
    /// preferences, so it survives restarts but not a reinstall.
    /// </summary>
    public class DeviceInformation : IDeviceInformation
    {
        private const string PreferencesName = "OBDEZA.MobileApps.DeviceInformation";
        private const string UniqueDeviceIdKey = "UniqueDeviceId";
        private const int TabletSmallestWidthDp = 600;

        private readonly Context _context;
        private readonly object _idLock = new object();
        private string _uniqueDeviceId;

        public DeviceInformation() : this(Application.Context)
        {
        }

        public DeviceInformation(Context context)
        {
            _context = context;
        }

        public DevicePlatform DevicePlatform => DevicePlatform.Android;

        /// <summary>
        /// Fetched anew on every access rather than stored, so each screen value reflects the
        /// current metrics.
        /// </summary>
        private global::Android.Util.DisplayMetrics Metrics => _context.Resources.DisplayMetrics;

        public double Scale => Metrics.Density;

        public int ScreenWidthPixels => Metrics.WidthPixels;

        public int ScreenHeightPixels => Metrics.HeightPixels;

        public int ScreenWidth => DisplayUnits.ToDp(ScreenWidthPixels, Scale);

        public int ScreenHeight => DisplayUnits.ToDp(ScreenHeightPixels, Scale);

        /// <summary>
        /// Shorter side in dp, which is the same in either orientation.
        /// </summary>
        public int ScreenWidthIgnoreRotation => DisplayUnits.ToDp(Math.Min(ScreenWidthPixels, ScreenHeightPixels), Scale);

        /// <summary>
        /// Longer side, kept in pixels rather than dp.
        /// </summary>
        public int ScreenHeightPixelsIgnoreRotation => Math.Max(ScreenWidthPixels, ScreenHeightPixels);

        /// <summary>
        /// A square screen counts as portrait.
        /// </summary>
        public bool IsInLandscape => ScreenWidthPixels > ScreenHeightPixels;

        public bool IsInPortrait => !IsInLandscape;

        /// <summary>
        /// Android's own rule: a smallest width of 600dp or more is a tablet.
        /// </summary>
        public bool IsTablet => Math.Min(ScreenWidthPixels, ScreenHeightPixels) / Scale >= TabletSmallestWidthDp;

        /// <summary>
        /// This is the opposite of IsTablet. For example, a 1080-pixel shorter side at density
        /// 2.625 gives about 411dp, which is below 600, so the device is a phone; 1600 pixels at
        /// density 2 gives 800dp, so it is a tablet.
        /// </summary>
        public bool IsPhone => !IsTablet;

        public string DeviceType => Build.Manufacturer + " " + Build.Model;

        public string SystemVersion => Build.VERSION.Release;

        /// <summary>
        /// API level as a number, unlike the release string above.
        /// </summary>
        public int MainSystemVersion => (int)Build.VERSION.SdkInt;

        public string AppVersionName => PackageInfo?.VersionName ?? string.Empty;

        public string AppVersionCode => PackageInfo?.VersionCode.ToString() ?? string.Empty;

        /// <summary>
        /// Queried on every access. Any failure yields null, so both version strings fall back to
        /// empty.
        /// </summary>
        private global::Android.Content.PM.PackageInfo PackageInfo
        {
            get
            {
                try
                {
                    return _context.PackageManager.GetPackageInfo(_context.PackageName, 0);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public string UniqueDeviceId
        {
            get
            {
                lock (_idLock)
                {
                    if (_uniqueDeviceId != null)
                        return _uniqueDeviceId;

                    var preferences = _context.GetSharedPreferences(PreferencesName, FileCreationMode.Private);
                    _uniqueDeviceId = preferences.GetString(UniqueDeviceIdKey, null);
                    // A stored empty value is treated as missing and replaced.
                    if (string.IsNullOrEmpty(_uniqueDeviceId))
                    {
                        _uniqueDeviceId = Guid.NewGuid().ToString();
                        // Apply writes in the background. The value is already cached in
                        // _uniqueDeviceId, so later reads don't depend on that write.
                        preferences.Edit().PutString(UniqueDeviceIdKey, _uniqueDeviceId).Apply();
                    }

                    return _uniqueDeviceId;
                }
            }
        }
    }
}
