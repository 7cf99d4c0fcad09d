namespace OBDEZA.MobileApps.Components.Versioning
{
    public enum VersionUpdateType
    {
        /// <summary>The app is up to date.</summary>
        None,

        /// <summary>A newer version exists; this one keeps working.</summary>
        UpdateAvailable,

        /// <summary>This version is too old: it may no longer download editions.</summary>
        DownloadingNotAllowed
    }
}
