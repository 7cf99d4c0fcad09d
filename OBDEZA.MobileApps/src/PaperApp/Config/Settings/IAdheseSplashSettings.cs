/*
 * Remembers which splash ad was last shown and when it was shown.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    using System;

    public interface IAdheseSplashSettings
    {
        string LastShownAdId { get; set; }

        DateTime LastShownAdDate { get; set; }
    }
}
