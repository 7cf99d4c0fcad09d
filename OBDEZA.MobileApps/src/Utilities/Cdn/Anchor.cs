namespace OBDEZA.MobileApps.Utilities.Cdn
{
    /// <summary>
    /// Which part of the image is kept when it is cropped or padded.
    /// </summary>
    public enum Anchor
    {
        Top,
        Middle,
        Bottom
    }
}
