/*
 * Event arguments that carry no data; the event type alone is the signal.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp.Events
{
    public class FetchNewDataEvent : EventArgs
    {
        public FetchNewDataEvent()
        {
        }
    }
}
