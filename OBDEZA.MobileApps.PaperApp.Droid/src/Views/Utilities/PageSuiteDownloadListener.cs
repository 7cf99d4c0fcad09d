/*
 * Receives the callbacks of one edition download and re-raises them as .NET events tagged with the
 * publication key and with whether the user started the download. Completion and failure exclude
 * each other: whichever arrives first is reported, and later ones are ignored. Progress updates
 * are forwarded every time, even after completion.
 */
using System;
using OBDEZA.MobileApps.PaperApp.Events;
using Com.Lorrevio.Httputils;
using static Com.Lorrevio.Readersdk.Components.Listeners;
using Java.Lang;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Utilities
{
    public class PageSuiteDownloadListener : Java.Lang.Object, IEditionDownloadListener
    {
        /// <summary>
        /// Set by the first reported finish or failure. It never resets, so each listener reports
        /// one outcome.
        /// </summary>
        private bool _completeOrError;

        public string PublicationKey { get; private set; }

        public bool UserInitiated { get; private set; }

        public event EventHandler<PageSuiteDownloadEvent> DownloadCompleted;

        public event EventHandler<PageSuiteDownloadEvent> DownloadFailed;

        public event EventHandler<PageSuiteDownloadProgressEvent> DownloadProgressChanged;

        public PageSuiteDownloadListener(string publicationKey, bool userInitiated)
        {
            PublicationKey = publicationKey;
            UserInitiated = userInitiated;
        }

        public void EditionDownloadFailed(DownloaderException downloaderException)
        {
            // A null exception is ignored and does not end the download, so a later finish can
            // still be reported.
            if (!_completeOrError && downloaderException != null)
            {
                _completeOrError = true;
                DownloadFailed?.Invoke(this, new PageSuiteDownloadEvent(PublicationKey, UserInitiated, downloaderException.ToString()));
            }
        }

        public void EditionDownloadFinished()
        {
            if (!_completeOrError)
            {
                _completeOrError = true;
                DownloadCompleted?.Invoke(this, new PageSuiteDownloadEvent(PublicationKey, UserInitiated, string.Empty));
            }
        }

        public void UpdateEditionProgress(Integer p0)
        {
            DownloadProgressChanged?.Invoke(this, new PageSuiteDownloadProgressEvent(PublicationKey, UserInitiated, (int) p0));
        }
    }
}
