/*
 * Fetches the latest and minimum app versions for this platform from the API and keeps the answer
 * and its fetch time in the version settings. It then grades the installed version against that
 * answer. A fetch that throws or returns null leaves both stored values untouched, so the next
 * call tries again. The grade is worked out again on every call from the installed version.
 */
using System;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Components.Versioning
{
    /// <summary>
    /// Asks the API which versions are current ({ApiVersionURL}/version/{platform}) at most once an
    /// hour, and compares them with the installed version. When the API cannot be reached, the
    /// answer last fetched is used.
    /// </summary>
    public class VersionInfoService : IVersionInfoService
    {
        /// <summary>
        /// The shortest time between API calls while a stored answer exists.
        /// </summary>
        public static readonly TimeSpan CheckInterval = TimeSpan.FromHours(1);

        private readonly IRestService<VersionUpdateInfo> _restService;
        private readonly IVersionInfoSetting _versionInfoSetting;
        private readonly IDeviceInformation _deviceInformation;
        private readonly IAppConfig _appConfig;

        public VersionInfoService(IRestService<VersionUpdateInfo> restService, IVersionInfoSetting versionInfoSetting,
            IDeviceInformation deviceInformation, IAppConfig appConfig)
        {
            _restService = restService;
            _versionInfoSetting = versionInfoSetting;
            _deviceInformation = deviceInformation;
            _appConfig = appConfig;
        }

        public async Task<VersionUpdateInfo> CheckForAppUpdate()
        {
            var info = _versionInfoSetting.LastUpdateInfo;

            // Example: a last check 59 minutes ago uses the stored answer. At 60 minutes the
            // difference equals CheckInterval and the API is asked again. With nothing stored, the
            // API is asked whatever the time.
            if (info == null || DateTime.UtcNow - _versionInfoSetting.LastCheckUtc >= CheckInterval)
            {
                try
                {
                    // The platform enum's name, lower-cased, ends the path.
                    var url = _appConfig.ApiVersionURL + "/version/" + _deviceInformation.DevicePlatform.ToString().ToLowerInvariant();
                    var fetched = await _restService.Get(url, false).ConfigureAwait(false);
                    if (fetched != null)
                    {
                        info = fetched;
                        _versionInfoSetting.LastUpdateInfo = fetched;
                        _versionInfoSetting.LastCheckUtc = DateTime.UtcNow;
                    }
                }
                catch (Exception e)
                {
                    // A failed request is only logged; the stored answer, which may be null, is
                    // used instead.
                    Logger.Warning(e, "VersionInfoService.CheckForAppUpdate");
                }
            }

            if (info != null)
            {
                info.UpdateType = GetUpdateType(_deviceInformation.AppVersionName, info);
            }

            return info;
        }

        /// <summary>
        /// An installed version below the minimum may not download; below the latest an update is
        /// offered. A version that cannot be read is never blocked.
        /// </summary>
        public static VersionUpdateType GetUpdateType(string installedVersion, VersionUpdateInfo info)
        {
            if (!TryParse(installedVersion, out var installed))
                return VersionUpdateType.None;

            if (TryParse(info.MinimumVersion, out var minimum) && installed < minimum)
                return VersionUpdateType.DownloadingNotAllowed;

            if (TryParse(info.LatestVersion, out var latest) && installed < latest)
                return VersionUpdateType.UpdateAvailable;

            return VersionUpdateType.None;
        }

        private static bool TryParse(string value, out Version version)
        {
            version = null;
            if (string.IsNullOrWhiteSpace(value))
                return false;

            // "2.4" and "2.4.0" are the same version.
            var parts = value.Trim().Split('.');
            // A single number such as "3" becomes "3.0", because Version.TryParse needs at least a
            // major and a minor part.
            var normalized = parts.Length == 1 ? parts[0] + ".0" : value.Trim();
            if (!Version.TryParse(normalized, out var parsed))
                return false;

            // Missing build and revision parse as -1. Raising them to 0 makes "2.4" compare equal
            // to "2.4.0".
            version = new Version(parsed.Major, parsed.Minor, Math.Max(parsed.Build, 0), Math.Max(parsed.Revision, 0));
            return true;
        }
    }
}
