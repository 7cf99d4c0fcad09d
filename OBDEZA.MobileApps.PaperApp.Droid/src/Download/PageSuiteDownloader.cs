using System;
using System.Collections.Generic;
using Com.Lorrevio.Readersdk.Components.Objects;
using Com.Lorrevio.Readersdk.Components.Statics;
using OBDEZA.MobileApps.PaperApp.Advertisement;
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.PaperApp.Droid.Views.Utilities;
using OBDEZA.MobileApps.PaperApp.Events;

namespace OBDEZA.MobileApps.PaperApp.Droid.Download
{
    /// <summary>
    /// Downloads a replica edition's pages with the reader SDK and passes the SDK's progress,
    /// completion and failure on as events.
    /// </summary>
    public class PageSuiteDownloader : IPageSuiteDownloader
    {
        public event EventHandler<PageSuiteDownloadProgressEvent> DownloadProgressChanged;

        public event EventHandler<PageSuiteDownloadEvent> DownloadCompleted;

        public event EventHandler<PageSuiteDownloadEvent> DownloadFailed;

        public PageSuiteDownloader(IPageSuiteConfig pageSuiteConfig)
        {
            PageSuiteManager.EnsureReaderInitialized(pageSuiteConfig);
        }

        /// <summary>
        /// The ads are not handed to the SDK: the app shows them itself from the stored
        /// publication info.
        /// </summary>
        public void DownloadPublication(string publicationKey, string replicaId, string replicaProductId, List<AdInfo> ads, bool userInitiated)
        {
            var listener = new PageSuiteDownloadListener(publicationKey, userInitiated);
            listener.DownloadProgressChanged += (sender, e) => DownloadProgressChanged?.Invoke(this, e);
            listener.DownloadCompleted += (sender, e) => DownloadCompleted?.Invoke(this, e);
            listener.DownloadFailed += (sender, e) => DownloadFailed?.Invoke(this, e);

            ReaderManager.DownloadEdition(new EditionStub(replicaId, replicaProductId), listener);
        }
    }
}
