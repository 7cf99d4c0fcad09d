/*
 * Stores a zip code and exposes ZipCodeChanged so listeners can react to changes.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    using System;

    public interface ICitySetting
    {
        string ZipCode { get; set; }

        event EventHandler ZipCodeChanged;
    }
}
