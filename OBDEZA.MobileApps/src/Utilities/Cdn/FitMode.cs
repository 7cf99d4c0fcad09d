namespace OBDEZA.MobileApps.Utilities.Cdn
{
    /// <summary>
    /// How the image resizer fits an image into the requested box.
    /// </summary>
    public enum FitMode
    {
        Max,
        Pad,
        Crop,
        Stretch
    }
}
