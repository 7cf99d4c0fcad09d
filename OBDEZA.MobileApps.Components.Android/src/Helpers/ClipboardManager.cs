/*
 * Places text on the system clipboard as a plain-text clip labelled with the app's package name.
 */
using Android.App;
using Android.Content;
using OBDEZA.MobileApps.Components.Android.Services;
using OBDEZA.MobileApps.Components.Helpers;

namespace OBDEZA.MobileApps.Components.Android.Helpers
{
    /// <summary>
    /// Puts plain text on the system clipboard.
    /// </summary>
    public class ClipboardManager : IClipboardManager
    {
        public void CopyToClipboard(string text)
        {
            var clipboard = PlatformServices.ClipboardManager;
            // Null text is stored as an empty clip rather than passed on.
            clipboard.PrimaryClip = ClipData.NewPlainText(Application.Context.PackageName, text ?? string.Empty);
        }
    }
}
