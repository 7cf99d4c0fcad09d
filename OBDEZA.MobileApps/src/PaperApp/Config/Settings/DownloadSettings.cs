/*
 * Keeps the automatic-download mode and the download time as integers in settings storage, and
 * decides whether a download should happen from the current connection and a publication's stored
 * download status. Each setter writes first and then builds the tracking payload by reading both
 * properties back, so the payload carries the new value. Fixed option lists are built here for a
 * settings screen to choose from.
 */
using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Settings;
using OBDEZA.MobileApps.Components.Tracking;
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Config.Settings.Enums;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.PaperApp.Tracking;
using OBDEZA.MobileApps.Services.Network;

namespace OBDEZA.MobileApps.PaperApp.Config.Settings
{
    public class DownloadSettings : IDownloadSettings
    {
        private readonly ISettingsStorage _settingsStorage;
        private readonly IConnectivity _connectivity;
        private readonly IEventTracker _eventTracker;
        private readonly IPaperAppDataLayerFactory _dataLayerFactory;
        private const string _settingsKeyAutoDownload = "Paper_AutoDownloadSetting";
        private const string _settingsKeyDownloadTime = "Paper_DownloadTimeSetting";

        public DownloadSettings(ISettingsStorage settingsStorage, IConnectivity connectivity, IEventTracker eventTracker,IPaperAppDataLayerFactory dataLayerFactory)
        {
            _settingsStorage = settingsStorage;
            _connectivity = connectivity;
            _eventTracker = eventTracker;
            _dataLayerFactory = dataLayerFactory;
        }

        /// <summary>
        /// With no stored data, either available format is enough. Otherwise the result is true
        /// only if neither format is Complete and at least one is available. For example, Optimized
        /// Complete and Replica Pending with Replica available gives false, because both clauses
        /// require Optimized not to be Complete.
        /// </summary>
        public bool ShouldAutomaticallyDownload(PublicationViewModel publication, PublicationInfoData publicationData)
        {
            if (publicationData == null)
            {
                return publication.OptimizedAvailable || publication.ReplicaAvailable;
            }

            return
                (publicationData.OptimizedDownloadStatus != DownloadStatus.Complete &&
                 publication.OptimizedAvailable &&
                 publicationData.ReplicaDownloadStatus != DownloadStatus.Complete) || 
                (publicationData.ReplicaDownloadStatus != DownloadStatus.Complete
                 && publication.ReplicaAvailable
                 && publicationData.OptimizedDownloadStatus != DownloadStatus.Complete);
        }

        public AutoDownload AutoDownload
        {
            // Falls back to OnlyOnWifi when nothing is stored. The stored int is cast straight to
            // the enum, so a value outside the enum passes through unchanged.
            get => (AutoDownload)_settingsStorage.Get(_settingsKeyAutoDownload, (int)AutoDownload.OnlyOnWifi);

            set
            {
                _settingsStorage.AddOrUpdate(_settingsKeyAutoDownload, (int)value);
                // The getters run after the write, so the payload has the value just set together
                // with the current Time.
                _eventTracker.Track(_dataLayerFactory.BuildDownloadPreference(AutoDownload, Time));
            }
        }

        public DownloadTime Time
        {
            // Falls back to SevenDays when nothing is stored.
            get => (DownloadTime)_settingsStorage.Get(_settingsKeyDownloadTime, (int)DownloadTime.SevenDays);

            set
            {
                _settingsStorage.AddOrUpdate(_settingsKeyDownloadTime, (int)value);
                _eventTracker.Track(_dataLayerFactory.BuildDownloadPreference(AutoDownload, Time));
            }
        }

        public bool ShouldDownload()
        {
            // Never and any other stored value end at false. OnlyOnWifi depends on the Wi-Fi state
            // at the moment of the call.
            if (AutoDownload == AutoDownload.Always ||
                (AutoDownload == AutoDownload.OnlyOnWifi && _connectivity.WifiConnected))
            {
                return true;
            }

            return false;
        }

        public List<AutoDownloadViewModel> GetAutoDownloads()
        {
            // A new list is built on every call, in the order Always, OnlyOnWifi, Never.
            return new List<AutoDownloadViewModel>
            {
                new AutoDownloadViewModel(DisplayValues.Settings_Download_Always, AutoDownload.Always),
                new AutoDownloadViewModel(DisplayValues.Settings_Download_OnlyOnWifi, AutoDownload.OnlyOnWifi),
                new AutoDownloadViewModel(DisplayValues.Settings_Download_Never, AutoDownload.Never)
            };
        }

        public List<DownloadTimeViewModel> GetDownloadTimes()
        {
            // The numbers are fixed in the label text, and only the one-day entry uses the
            // singular word.
            return new List<DownloadTimeViewModel>
            {
                new DownloadTimeViewModel($"1 {DisplayValues.Day}", DownloadTime.OneDay),
                new DownloadTimeViewModel($"2 {DisplayValues.Days}", DownloadTime.TwoDays),
                new DownloadTimeViewModel($"7 {DisplayValues.Days}", DownloadTime.SevenDays),
                new DownloadTimeViewModel($"14 {DisplayValues.Days}", DownloadTime.FourteenDays),
                new DownloadTimeViewModel($"30 {DisplayValues.Days}", DownloadTime.ThirtyDays)
            };
        }
    }
}
