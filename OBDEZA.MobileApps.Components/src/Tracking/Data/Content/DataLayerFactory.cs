/*
 * Adds device, app, brand and realm fields to a copy of the caller's values, so each tracked data
 * layer carries the same context. The caller's own values are kept over these fields. A missing
 * source or a null value adds nothing.
 */
using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Tracking.Data.App;
using OBDEZA.MobileApps.Components.Tracking.Data.User;
using OBDEZA.MobileApps.Services.Authentication;
using OBDEZA.MobileApps.Utilities;
using OBDEZA.MobileApps.Utilities.Configuration;

namespace OBDEZA.MobileApps.Components.Tracking.Data.Content
{
    /// <summary>
    /// Builds data layers carrying the app's common fields: platform, app version, OS version,
    /// device type and id, brand and sign-in realm. Values already present are kept.
    /// </summary>
    public class DataLayerFactory : IDataLayerFactory
    {
        public DataLayerFactory(IDeviceInformation deviceInformation, IAuthenticationService authenticationService, IBrandConfig brandConfig, IAuthenticationConfiguration authenticationConfiguration)
        {
            DeviceInformation = deviceInformation;
            AuthenticationService = authenticationService;
            Brandconfig = brandConfig;
            AuthenticationConfiguration = authenticationConfiguration;
        }

        protected IDeviceInformation DeviceInformation { get; }
        protected IAuthenticationService AuthenticationService { get; }
        protected IBrandConfig Brandconfig { get; }
        protected IAuthenticationConfiguration AuthenticationConfiguration { get; }

        /// <summary>
        /// This public method hands off to the protected builder, which subclasses can also call.
        /// </summary>
        public DataLayer BuildDataLayer(IDictionary<string, string> values)
        {
            return CreateDataLayer(values);
        }

        protected DataLayer CreateDataLayer(IDictionary<string, string> values)
        {
            // The DataLayer constructor copies the values, so the caller's dictionary is left
            // unchanged, and a null dictionary gives an empty layer.
            var dataLayer = new DataLayer(values);

            if (DeviceInformation != null)
            {
                // The platform is lowercased with the invariant culture, so the value does not
                // depend on the device's language settings.
                AddIfMissing(dataLayer, AppDataLayerKeys.Platform, DeviceInformation.DevicePlatform.ToString().ToLowerInvariant());
                AddIfMissing(dataLayer, AppDataLayerKeys.Version, DeviceInformation.AppVersionName);
                AddIfMissing(dataLayer, AppDataLayerKeys.Build, DeviceInformation.AppVersionCode);
                AddIfMissing(dataLayer, AppDataLayerKeys.OsVersion, DeviceInformation.SystemVersion);
                AddIfMissing(dataLayer, AppDataLayerKeys.DeviceType, DeviceInformation.IsTablet ? "tablet" : "phone");
                AddIfMissing(dataLayer, UserDataLayerKeys.DeviceId, DeviceInformation.UniqueDeviceId);
            }

            // The brand field holds the brand's tracking URL.
            AddIfMissing(dataLayer, AppDataLayerKeys.Brand, Brandconfig?.TrackingURL);
            AddIfMissing(dataLayer, UserDataLayerKeys.Realm, AuthenticationConfiguration?.Realm);

            return dataLayer;
        }

        private static void AddIfMissing(DataLayer dataLayer, string key, string value)
        {
            // A key the caller already set is never overwritten. For example, values with
            // app_platform "web" keep "web" whatever the device reports.
            if (value != null && !dataLayer.ContainsKey(key))
            {
                dataLayer[key] = value;
            }
        }
    }
}
