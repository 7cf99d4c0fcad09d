using System;

namespace OBDEZA.MobileApps.Components.Versioning
{
    public interface IVersionInfoSetting
    {
        /// <summary>When the update information was last fetched (UTC); MinValue if never.</summary>
        DateTime LastCheckUtc { get; set; }

        /// <summary>The update information last fetched, or null.</summary>
        VersionUpdateInfo LastUpdateInfo { get; set; }
    }
}
