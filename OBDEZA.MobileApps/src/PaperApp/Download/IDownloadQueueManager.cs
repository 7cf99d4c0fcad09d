/*
 * Manages a concurrent queue of publication downloads: StartOrEnqueue either begins a download or
 * queues it, returning a bool. Callers can also pause, dequeue or clear the queue, and check
 * whether a URL is queued or started.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System.Collections.Concurrent;
    using OBDEZA.MobileApps.Data.Repository.Entities;
    using OBDEZA.MobileApps.PaperApp.Download.Models;

    public interface IDownloadQueueManager
    {
        bool StartOrEnqueue(PublicationInfoData publicationInfoData, DownloadType downloadType, bool optimizedAvailable, bool replicaAvailable);

        void PauseDownloads();

        QueuedDownload Dequeue();

        ConcurrentQueue<QueuedDownload> Queue { get; }

        void ClearQueue();

        bool IsInQueue(string publicationUrl);

        bool IsStarted(string publicationUrl);
    }
}
