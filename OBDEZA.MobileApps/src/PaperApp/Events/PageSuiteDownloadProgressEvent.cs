/*
 * Page-suite download event that also carries an integer progress value. It always passes an empty
 * error string to the base.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public class PageSuiteDownloadProgressEvent : PageSuiteDownloadEvent
    {
        public int Progress { get; private set; }

        public PageSuiteDownloadProgressEvent(string publicationKey, bool userInitiated, int progress)
            : base(publicationKey, userInitiated, string.Empty)
        {
            Progress = progress;
        }
    }
}
