/*
 * Carries the details of one queued publication download as a plain data holder with settable
 * properties and no validation or behavior.
 */
using System;

namespace OBDEZA.MobileApps.PaperApp.Download.Models
{
    public class QueuedDownload
    {
        public string PublicationUrl { get; set; }
        public string PublicationCode { get; set; }
        public string ProductCode { get; set; }
        public string EditionCode { get; set; }
        public string BookCode { get; set; }
        public string PublicationName { get; set; }
        /// <summary>
        /// If unset, this stays DateTime.MinValue, and the string properties stay null.
        /// </summary>
        public DateTime PublicationDate { get; set; }
        public bool OptimizedAvailable { get; set; }
        public bool ReplicaAvailable { get; set; }
        public DownloadType DownloadType { get; set; }
        public int Rank { get; set; }
        public QueuedDownloadStatus Status { get; set; }
    }
}
