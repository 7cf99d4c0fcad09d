namespace OBDEZA.MobileApps.Components.Helpers
{
    /// <summary>
    /// The platform's clipboard.
    /// </summary>
    public interface IClipboardManager
    {
        void CopyToClipboard(string text);
    }
}
