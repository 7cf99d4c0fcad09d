/*
 * DownloadPublication returns void, so progress, completion and failure arrive only through the
 * three events. Callers must subscribe before starting a download to receive them.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System;
    using System.Collections.Generic;
    using OBDEZA.MobileApps.PaperApp.Advertisement;
    using OBDEZA.MobileApps.PaperApp.Events;

    public interface IPageSuiteDownloader
    {
        event EventHandler<PageSuiteDownloadProgressEvent> DownloadProgressChanged;

        event EventHandler<PageSuiteDownloadEvent> DownloadCompleted;
        
        event EventHandler<PageSuiteDownloadEvent> DownloadFailed;

        void DownloadPublication(string publicationKey, string replicaId, string replicaProductId, List<AdInfo> ads, bool userInitiated);
    }
}
