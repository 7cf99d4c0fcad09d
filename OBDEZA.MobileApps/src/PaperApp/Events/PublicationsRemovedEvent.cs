/*
 * Event arguments with no data; the event type alone signals that publications were removed.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public class PublicationsRemovedEvent : EventArgs
    {
        public PublicationsRemovedEvent()
        {
        }
    }
}
