// Stand-in for Android's android.provider.Settings: Secure.ANDROID_ID is a random id made once and
// kept in the device's data folder.
using System;
using System.IO;
using Android.Content;
using AndroidStandIn;

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name)
            {
                if (name != AndroidId) return null;
                var path = Path.Combine(Device.Folder("system"), "android_id");
                lock (typeof(Secure))
                {
                    if (!File.Exists(path))
                        File.WriteAllText(path, Guid.NewGuid().ToString("N").Substring(0, 16));
                    return File.ReadAllText(path).Trim();
                }
            }
        }
    }
}
