/*
 * States of a queued download; NotStarted is the zero default.
 */
namespace OBDEZA.MobileApps.PaperApp.Download.Models
{
    public enum QueuedDownloadStatus
    {
        NotStarted,
        InProgress,
        Interrupted
    }
}
