/*
 * Holds the auto-download policy and the retention time. Decides whether downloads should happen,
 * and whether a given publication should download automatically. Lists the available choices as
 * view models.
 */
namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    using System.Collections.Generic;
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;
    using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

    public interface IDownloadSettings
    {
        AutoDownload AutoDownload { get; set; }

        DownloadTime Time { get; set; }

        bool ShouldDownload();

        bool ShouldAutomaticallyDownload(PublicationViewModel publication, PublicationInfoData publicationData);
        
        List<DownloadTimeViewModel> GetDownloadTimes();

        List<AutoDownloadViewModel> GetAutoDownloads();
    }
}
