/*
 * Event arguments carrying the key of a publication to take out of the user interface.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public class RemovePublicationFromUiEvent : EventArgs
    {
        public RemovePublicationFromUiEvent(string publicationKey)
        {
            PublicationKey = publicationKey;
        }

        public string PublicationKey { get; set; }
    }
}
