namespace OBDEZA.MobileApps.Components.Tracking.Data.User
{
    /// <summary>
    /// Keys of the user fields in a data layer.
    /// </summary>
    public static class UserDataLayerKeys
    {
        public const string DeviceId = "user_deviceid";
        public const string Realm = "user_realm";
    }
}
