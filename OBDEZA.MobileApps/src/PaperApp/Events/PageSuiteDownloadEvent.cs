/*
 * Carries a publication key, a flag for whether the user started the download, and an error text
 * for a page-suite download. All three are fixed in the constructor.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public class PageSuiteDownloadEvent : EventArgs
    {
        public string PublicationKey { get; private set; }
        public bool UserInitiated { get; private set; }
        public string Error { get; private set; }

        public PageSuiteDownloadEvent(string publicationKey, bool userInitiated, string error)
        {
            PublicationKey = publicationKey;
            UserInitiated = userInitiated;
            Error = error;
        }
    }
}
