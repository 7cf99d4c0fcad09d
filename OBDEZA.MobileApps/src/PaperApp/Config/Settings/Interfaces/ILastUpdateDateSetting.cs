/*
 * Stores the last update time and separate hashes for vitrine and archive data.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings.Interfaces
{
    using System;
    public interface ILastUpdateDateSetting
    {
        DateTime LastUpdateDate { get; set; }

        string LastUpdateVitrineHash { get; set; }

        string LastUpdateArchiveHash { get; set; }
    }
}
