namespace OBDEZA.MobileApps.Utilities
{
    /// <summary>
    /// Screen, OS and app facts supplied by the platform layer. Sizes named *Pixels are physical
    /// pixels; the others are density-independent units.
    /// </summary>
    public interface IDeviceInformation
    {
        DevicePlatform DevicePlatform { get; }
        string DeviceType { get; }

        bool IsPhone { get; }
        bool IsTablet { get; }
        bool IsInPortrait { get; }
        bool IsInLandscape { get; }

        double Scale { get; }
        int ScreenWidth { get; }
        int ScreenHeight { get; }
        int ScreenWidthIgnoreRotation { get; }
        int ScreenWidthPixels { get; }
        int ScreenHeightPixels { get; }
        int ScreenHeightPixelsIgnoreRotation { get; }

        int MainSystemVersion { get; }
        string SystemVersion { get; }
        string AppVersionName { get; }
        string AppVersionCode { get; }
        string UniqueDeviceId { get; }
    }
}
