/*
 * Reports the start and end of a download with a replica flag and data-layer key-value pairs. The
 * end call also carries the byte size and page count.
 */
namespace OBDEZA.MobileApps.PaperApp.Download
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IDownloadTracker
    {
        Task TrackStartDownload(string publicationUrl, DownloadType downloadType, bool isReplica, IDictionary<string, string> dataLayer);

        Task TrackEndDownload(string publicationUrl, long publicationSizeBytes, int totalPageNumbers, bool isReplica, IDictionary<string, string> dataLayer);
    }
}
