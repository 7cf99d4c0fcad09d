using Xamarin.Android.Net;

namespace OBDEZA.MobileApps.PaperApp.Droid.Background.HttpClient
{
    /// <summary>
    /// One HTTP client over the platform's network stack for transfers the app makes outside a
    /// screen (the RegistrationModule imports this namespace).
    /// </summary>
    public static class BackgroundHttpClient
    {
        private static System.Net.Http.HttpClient _client;

        public static System.Net.Http.HttpClient Shared => _client ?? (_client = new System.Net.Http.HttpClient(new AndroidClientHandler()));
    }
}
