/*
 * Tracks publication downloads in a rank-ordered queue and decides, under one lock, whether a
 * caller may start a given publication now. StartOrEnqueue refuses a publication that is already
 * running. It resumes one that sits among the first waiting or interrupted entries within the
 * concurrency limit. Otherwise it adds the publication and starts the lowest-ranked waiting entry
 * when there is room. PauseDownloads turns running entries into interrupted ones that
 * StartOrEnqueue can resume later, and Dequeue drops the head and hands back the next entry.
 * Entries are keyed by the publication key, stored as PublicationUrl.
 */
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Download.Models;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace OBDEZA.MobileApps.PaperApp.Download
{
    public class DownloadQueueManager : IDownloadQueueManager
    {
        /// <summary>
        /// Upper bound used both for how many entries may be InProgress at once and for how many
        /// waiting entries are eligible to resume; the parameterless constructor sets it to 1.
        /// </summary>
        private readonly int _maxDownloadSimultaneously;
        private readonly ConcurrentQueue<QueuedDownload> _queuedDownloads = new ConcurrentQueue<QueuedDownload>();
        /// <summary>
        /// Guards each read-then-change of the queue; the concurrent queue on its own does not make
        /// the status checks and updates in StartOrEnqueue atomic.
        /// </summary>
        private readonly object _locker = new object();

        public DownloadQueueManager()
            : this(1) { }

        public DownloadQueueManager(int maxDownloadSimultaneously)
        {
            _maxDownloadSimultaneously = maxDownloadSimultaneously;
        }

        /// <summary>
        /// Returns true when an entry was just marked InProgress. False means the info was null,
        /// the publication is already running, or it was left queued to wait.
        /// </summary>
        public bool StartOrEnqueue(PublicationInfoData publicationInfoData, DownloadType downloadType, bool optimizedAvailable, bool replicaAvailable)
        {
            lock (_locker)
            {
                if (publicationInfoData == null)
                {
                    Logger.Error("Unable to StartOrEnqueue. Publication info is empty.");
                    return false;
                }

                // A publication already marked InProgress is never granted a second start.
                if (_queuedDownloads != null && _queuedDownloads.Count > 0 && _queuedDownloads.Any(d => d.Status == QueuedDownloadStatus.InProgress && d.PublicationUrl == publicationInfoData.PublicationKey))
                {
                    return false;
                }

                // IsInQueue takes the same lock again, which C# lock allows on the thread that
                // already holds it.
                if (_queuedDownloads != null && IsInQueue(publicationInfoData.PublicationKey) && _queuedDownloads.Count > 0)
                {
                    // Example with limit 2 and waiting ranks 3, 5 and 7: only the entries ranked 3
                    // and 5 can resume here. The one ranked 7 falls through, Enqueue skips it as a
                    // duplicate, and the count check below sees 3 waiting entries above the limit
                    // and returns false.
                    if (_queuedDownloads.Where(x => x.Status == QueuedDownloadStatus.NotStarted || x.Status == QueuedDownloadStatus.Interrupted).OrderBy(x => x.Rank).Take(_maxDownloadSimultaneously).Any(x => x.PublicationUrl.Equals(publicationInfoData.PublicationKey, StringComparison.OrdinalIgnoreCase)))
                    {
                        // Marking it running before returning makes a repeated call hit the
                        // InProgress check above and return false.
                        _queuedDownloads.First(x => x.PublicationUrl == publicationInfoData.PublicationKey).Status = QueuedDownloadStatus.InProgress;
                        Logger.Trace("DownloadQueueManager - Start with next item in queue " + publicationInfoData.PublicationKey);
                        return true;
                    }
                }

                // Adds the publication as NotStarted unless its key is already queued, so an entry
                // that did not win a slot above keeps its place and rank.
                Enqueue(publicationInfoData, downloadType, optimizedAvailable, replicaAvailable);

                if (_queuedDownloads != null)
                {
                    // A new start is granted only when no more entries wait than the limit and
                    // fewer than the limit are running; with a limit of 1 that means one waiting
                    // entry and none running, so paused entries keep their turn.
                    if (_queuedDownloads.Count(d => d.Status != QueuedDownloadStatus.InProgress) <= _maxDownloadSimultaneously)
                    {
                        if (_queuedDownloads.Count(d => d.Status == QueuedDownloadStatus.InProgress) < _maxDownloadSimultaneously)
                        {
                            // The lowest rank wins. With a limit above 1, this may be an older
                            // waiting entry rather than the one just added.
                            var nextQeue = _queuedDownloads.Where(d => d.Status != QueuedDownloadStatus.InProgress).OrderBy(d => d.Rank).FirstOrDefault();
                            if (nextQeue != null)
                            {
                                nextQeue.Status = QueuedDownloadStatus.InProgress;
                            }
                            Logger.Trace("DownloadQueueManager - Enqueue item and start " + publicationInfoData.PublicationKey);
                            return true;
                        }
                    }
                }
                // The entry stays queued, so a later call can start it once slots free up.
                return false;
            }
        }

        /// <summary>
        /// Running entries become Interrupted and keep their place and rank. StartOrEnqueue can
        /// resume them, and IsStarted still reports them as started.
        /// </summary>
        public void PauseDownloads()
        {
            lock (_locker)
            {
                if (_queuedDownloads == null)
                {
                    return;
                }
                var queuedDownloads = _queuedDownloads.Where(d => d.Status == QueuedDownloadStatus.InProgress).ToList();
                foreach (var queuedDownload in queuedDownloads)
                {
                    queuedDownload.Status = QueuedDownloadStatus.Interrupted;
                }
            }
        }

        /// <summary>
        /// Removes the head entry whatever its status, then returns the new head, or null once the
        /// queue is empty.
        /// </summary>
        public QueuedDownload Dequeue()
        {
            lock (_locker)
            {
                _queuedDownloads.TryDequeue(out _);
                return _queuedDownloads.FirstOrDefault();
            }
        }

        /// <summary>
        /// Drains the queue item by item while holding the lock, so no StartOrEnqueue call sees it
        /// half cleared.
        /// </summary>
        public void ClearQueue()
        {
            lock (_locker)
            {
                while (_queuedDownloads.TryDequeue(out _)) ;
            }
        }

        /// <summary>
        /// Exact, case-sensitive key match, unlike the case-insensitive duplicate check in Enqueue.
        /// </summary>
        public bool IsInQueue(string publicationUrl)
        {
            lock (_locker)
            {
                return _queuedDownloads.Any(x => x.PublicationUrl == publicationUrl);
            }
        }

        /// <summary>
        /// Interrupted entries count as started, so a paused download still reads as begun.
        /// </summary>
        public bool IsStarted(string publicationUrl)
        {
            lock (_locker)
            {
                return _queuedDownloads.Any(x => x.PublicationUrl == publicationUrl && (x.Status == QueuedDownloadStatus.InProgress || x.Status == QueuedDownloadStatus.Interrupted));
            }
        }

        private void Enqueue(PublicationInfoData publicationInfoData, DownloadType downloadType, bool optimizedAvailable, bool replicaAvailable)
        {
            lock (_locker)
            {
                // A key already present under any letter case is not added again. Example of
                // ranks: with ranks 4 and 5 queued, the new entry gets 6; once the queue is empty,
                // the next entry gets 0.
                if (!_queuedDownloads.Any(d => d.PublicationUrl.Equals(publicationInfoData.PublicationKey, StringComparison.OrdinalIgnoreCase)))
                {
                    // Rank is one above the highest rank still queued, or 0 for an empty queue, so
                    // ranks keep arrival order after a Dequeue.
                    var download = new QueuedDownload() { OptimizedAvailable = optimizedAvailable, ReplicaAvailable = replicaAvailable, PublicationDate = publicationInfoData.PublicationDate, PublicationName = publicationInfoData.Name, PublicationUrl = publicationInfoData.PublicationKey, ProductCode = publicationInfoData.ProductCode, EditionCode = publicationInfoData.EditionCode, BookCode = publicationInfoData.BookCode, PublicationCode = publicationInfoData.PublicationCode, DownloadType = downloadType, Status = QueuedDownloadStatus.NotStarted, Rank = _queuedDownloads.IsEmpty ? 0 : _queuedDownloads.Max(d => d.Rank) + 1 };
                    Logger.Trace("DownloadQueueManager.Enqueue " + publicationInfoData.PublicationKey);
                    _queuedDownloads.Enqueue(download);
                }
            }
        }

        /// <summary>
        /// Hands out the live queue, not a copy; access through it does not take _locker.
        /// </summary>
        public ConcurrentQueue<QueuedDownload> Queue => _queuedDownloads;
    }
}
