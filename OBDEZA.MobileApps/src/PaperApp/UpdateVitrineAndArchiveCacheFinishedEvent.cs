/*
 * Defines an empty EventArgs subclass; the event's type alone carries its meaning.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp
{
    public class UpdateVitrineAndArchiveCacheFinishedEvent : EventArgs
    {
    }
}
