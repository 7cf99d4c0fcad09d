using System;

namespace OBDEZA.MobileApps.PaperApp.Background.HttpClient
{
    /// <summary>
    /// How long a transfer outside a screen may take before it counts as failed (the
    /// RegistrationModule imports this namespace).
    /// </summary>
    public static class DownloadTimeouts
    {
        public static readonly TimeSpan Request = TimeSpan.FromSeconds(100);
    }
}
