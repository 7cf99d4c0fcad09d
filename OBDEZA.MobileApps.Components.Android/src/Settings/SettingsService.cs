using System;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Services;
using OBDEZA.MobileApps.Services.Configuration;
using OBDEZA.MobileApps.Services.Configuration.Storage;
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities.Configuration;
using OBDEZA.MobileApps.Utilities.Diagnostics;

namespace OBDEZA.MobileApps.Components.Android.Settings
{
    /// <summary>
    /// The app's remote settings for Android. A copy younger than a day is used as it is; an older
    /// one is refreshed from the API when online and stored again. Offline, or when the API fails,
    /// the stored copy (or empty settings) is returned.
    /// </summary>
    public class SettingsService : ISettingsService
    {
        private static readonly TimeSpan MaxAge = TimeSpan.FromDays(1);

        private readonly ISettingsServiceStorageProvider _storageProvider;
        private readonly IRestService<SettingsModel> _restService;
        private readonly IAppConfig _appConfig;
        private readonly IConnectivity _connectivity;

        public SettingsService(ISettingsServiceStorageProvider storageProvider, IRestService<SettingsModel> restService, IAppConfig appConfig, IConnectivity connectivity)
        {
            _storageProvider = storageProvider;
            _restService = restService;
            _appConfig = appConfig;
            _connectivity = connectivity;
        }

        public async Task<SettingsModel> GetSettings()
        {
            var stored = await _storageProvider.Load();
            if (stored != null && DateTime.UtcNow - stored.FetchedUtc < MaxAge)
                return stored;

            if (!_connectivity.IsConnected)
                return stored ?? new SettingsModel();

            try
            {
                var fetched = await _restService.Get($"{_appConfig.ApiVersionURL.TrimEnd('/')}/settings/android", false);
                if (fetched != null)
                {
                    fetched.FetchedUtc = DateTime.UtcNow;
                    await _storageProvider.Save(fetched);
                    return fetched;
                }
            }
            catch (Exception ex)
            {
                Logger.Warning(ex, "Settings could not be refreshed");
            }

            return stored ?? new SettingsModel();
        }
    }
}
