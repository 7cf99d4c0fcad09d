using Android.App;
using Android.Content;
using Plugin.CurrentActivity;

namespace OBDEZA.MobileApps.PaperApp.Droid
{
    /// <summary>
    /// Lives in the app's root namespace so that "Utils." in the app's views finds this class before
    /// the namespace OBDEZA.MobileApps.PaperApp.Utils.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Opens the url in the browser, from the current screen when there is one.
        /// </summary>
        public static void OpenWithMHBrowser(string url)
        {
            if (string.IsNullOrEmpty(url))
                return;

            Context context = CrossCurrentActivity.Current.Activity ?? Application.Context;
            context.OpenExternalBrowser(url);
        }
    }
}
