/*
 * Keeps a disk-usage summary up to date for the screen. PubSub events for removed publications and
 * for completed downloads, or a direct call to UpdateDiskSpaceInformation, rebuild a
 * DiskSpaceViewModel from the file system and the page-suite manager. The view model is then
 * passed to DiskSpaceUpdated subscribers. ShouldHideDeleteButton is refreshed in the same pass, so
 * it is already set when those handlers run.
 */
using System;
using System.IO;
using OBDEZA.MobileApps.PaperApp.Events;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Interfaces;
using PubSub;

namespace OBDEZA.MobileApps.PaperApp.Screens.Controllers
{
    public class DiskSpaceContainerController
    {
        public event EventHandler<DiskSpaceViewModel> DiskSpaceUpdated;
        public bool ShouldHideDeleteButton { get; private set; }

        private readonly IFileSystem _fileSystem;
        private readonly IPageSuiteManager _pageSuiteManager;

        public DiskSpaceContainerController(IFileSystem fileSystem, IPageSuiteManager pageSuiteManager)
        {
            _fileSystem = fileSystem;
            _pageSuiteManager = pageSuiteManager;
            // Both removal events trigger a recompute unconditionally, while progress events are
            // filtered first in DownloadProgressChanged.
            this.Subscribe<PublicationRemovedEvent>(PublicationRemovedEvent);
            this.Subscribe<PublicationsRemovedEvent>(PublicationsRemovedEvent);
            this.Subscribe<PublicationDownloadProgressEvent>(DownloadProgressChanged);
        }

        private void DownloadProgressChanged(PublicationDownloadProgressEvent e)
        {
            // Intermediate progress reports are ignored, and only a completed download triggers a
            // recompute.
            if (e.IsComplete)
            {
                UpdateDiskSpaceInformation();
            }
        }

        void PublicationRemovedEvent(PublicationRemovedEvent e)
        {
            UpdateDiskSpaceInformation();
        }

        private void PublicationsRemovedEvent(PublicationsRemovedEvent e)
        {
            UpdateDiskSpaceInformation();
        }

        /// <summary>
        /// A missing Assets folder adds nothing, so with neither folder present the result is just
        /// the manager's total.
        /// </summary>
        private long GetSizeOfPublications()
        {
            var result = _pageSuiteManager.GetTotalLocalSize();

            var assetsFolder = Path.Combine(_fileSystem.DocumentsDirectory, "Assets");

            if (_fileSystem.DirectoryExists(assetsFolder))
            {
                result += _fileSystem.GetFolderLength(assetsFolder);
            }

            var tempAssetsFolder = Path.Combine(_fileSystem.TempDirectory, "Assets");

            if (_fileSystem.DirectoryExists(tempAssetsFolder))
            {
                result += _fileSystem.GetFolderLength(tempAssetsFolder);
            }
            
            return result;
        }

        public void UpdateDiskSpaceInformation()
        {
            var diskSpaceViewModel = new DiskSpaceViewModel();
            try
            {
                diskSpaceViewModel.SizeAvailable = _fileSystem.GetAvailableDiskSpace();
                diskSpaceViewModel.SizeTotalDiskSpace = _fileSystem.GetTotalDiskSpace();
                // This is total minus available, which is all used space on the device. For
                // example, 64 GB total with 10 GB free gives 54 GB.
                diskSpaceViewModel.SizeOfOtherApps = _fileSystem.GetTotalDiskSpace() - diskSpaceViewModel.SizeAvailable;
                diskSpaceViewModel.SizeOfPublications = GetSizeOfPublications();
                // The delete button is hidden when publications take zero bytes or less.
                ShouldHideDeleteButton = diskSpaceViewModel.SizeOfPublications <= 0;
            }
            catch (Exception e)
            {
                // The error is logged and the event still fires with whatever fields were set
                // before the throw. ShouldHideDeleteButton then keeps its previous value.
                Logger.Trace("G02", e);
            }
            DiskSpaceUpdated?.Invoke(this, diskSpaceViewModel);
        }
    }
}
