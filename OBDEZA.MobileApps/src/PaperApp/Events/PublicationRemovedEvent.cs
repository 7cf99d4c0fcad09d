/*
 * Event arguments naming, by key, a single publication that was removed.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public class PublicationRemovedEvent : EventArgs
    {
        public PublicationRemovedEvent(string publicationKey)
        {
            PublicationKey = publicationKey;
        }

        public string PublicationKey { get; set; }
    }
}
