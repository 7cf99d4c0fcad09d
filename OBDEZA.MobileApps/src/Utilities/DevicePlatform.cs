namespace OBDEZA.MobileApps.Utilities
{
    /// <summary>
    /// The platform the app runs on. The lower-cased name goes into support URLs.
    /// </summary>
    public enum DevicePlatform
    {
        Android,
        iOS
    }
}
