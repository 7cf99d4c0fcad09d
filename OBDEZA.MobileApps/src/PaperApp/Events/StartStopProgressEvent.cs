/*
 * Event arguments pairing a publication key with a StartStop flag. Both values can still be set
 * after construction.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public class StartStopProgressEvent : EventArgs
    {
        public StartStopProgressEvent(string publicationKey, bool startStop)
        {
            PublicationKey = publicationKey;
            StartStop = startStop;
        }
        public string PublicationKey { get; set; }
        public bool StartStop { get; set; }
    }
}
