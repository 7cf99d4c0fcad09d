using Android.Webkit;

namespace OBDEZA.MobileApps.PaperApp.Utils
{
    public static class WebViewExtensions
    {
        /// <summary>
        /// The settings the app's web content needs: JavaScript, DOM storage and local files (the
        /// optimized editions are stored on the device).
        /// </summary>
        public static void SetAppWebPreferences(this WebView webView)
        {
            var settings = webView.Settings;
            settings.JavaScriptEnabled = true;
            settings.DomStorageEnabled = true;
            settings.AllowFileAccess = true;
            settings.AllowFileAccessFromFileURLs = true;
            settings.AllowUniversalAccessFromFileURLs = true;
            settings.LoadWithOverviewMode = true;
            settings.UseWideViewPort = true;
        }
    }
}
