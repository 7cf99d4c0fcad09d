/*
 * Manages locally stored PageSuite publications: deletes one or all, cancels downloads, and
 * reports total size, per-publication size and page counts.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    public interface IPageSuiteManager
    {
        void DeletePageSuitePublication(string replicaId, string replicaProductId);

        void CancelAllDownloads();

        void DeleteAllPagesuitePublications();

        long GetTotalLocalSize();

        long GetPublicationSize(string replicaId, string replicaProductId);

        int GetPublicationNumberOfPages(string replicaId);
    }
}
