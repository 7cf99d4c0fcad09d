using Android.App;
using Android.Content;
using Android.Net;

namespace OBDEZA.MobileApps.Components.Android.Services
{
    /// <summary>
    /// Typed access to the platform's system services of the application context.
    /// </summary>
    public static class PlatformServices
    {
        public static ConnectivityManager ConnectivityManager =>
            (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);

        public static global::Android.Content.ClipboardManager ClipboardManager =>
            (global::Android.Content.ClipboardManager)Application.Context.GetSystemService(Context.ClipboardService);
    }
}
