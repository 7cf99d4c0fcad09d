namespace OBDEZA.MobileApps.Components.Versioning
{
    /// <summary>
    /// The update information the API gives for a platform. UpdateType is worked out on the device
    /// from the installed version.
    /// </summary>
    public class VersionUpdateInfo
    {
        /// <summary>The newest version in the store, e.g. "2.4.0".</summary>
        public string LatestVersion { get; set; }

        /// <summary>The oldest version that may still download editions.</summary>
        public string MinimumVersion { get; set; }

        /// <summary>The text to show the user about the update.</summary>
        public string Message { get; set; }

        public string StoreUrl { get; set; }

        public VersionUpdateType UpdateType { get; set; }
    }
}
