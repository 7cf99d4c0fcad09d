namespace OBDEZA.MobileApps.Components.Tracking.Data.App
{
    /// <summary>
    /// Keys of the app and device fields in a data layer.
    /// </summary>
    public static class AppDataLayerKeys
    {
        public const string Platform = "app_platform";
        public const string Version = "app_version";
        public const string Build = "app_build";
        public const string OsVersion = "app_osversion";
        public const string DeviceType = "app_devicetype";
        public const string Brand = "app_brand";
    }
}
