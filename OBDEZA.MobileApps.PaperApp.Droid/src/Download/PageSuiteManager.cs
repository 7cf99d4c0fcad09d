using Android.App;
using Com.Lorrevio.Readersdk.Components.Objects;
using Com.Lorrevio.Readersdk.Components.Statics;
using OBDEZA.MobileApps.PaperApp.Config;

namespace OBDEZA.MobileApps.PaperApp.Droid.Download
{
    /// <summary>
    /// Manages the replica editions stored by the reader SDK. A replica is the SDK's edition: the
    /// replica id is its edition guid and the replica product id its publication guid.
    /// </summary>
    public class PageSuiteManager : IPageSuiteManager
    {
        private static readonly object InitLock = new object();
        private static bool _initialized;

        public PageSuiteManager(IPageSuiteConfig pageSuiteConfig)
        {
            EnsureReaderInitialized(pageSuiteConfig);
        }

        /// <summary>
        /// The SDK is initialized once per process, with the application and the failure timeout.
        /// </summary>
        internal static void EnsureReaderInitialized(IPageSuiteConfig pageSuiteConfig)
        {
            lock (InitLock)
            {
                if (_initialized)
                {
                    return;
                }

                ReaderManager.Init(Application.Context as Application);
                ReaderManager.SetFailureTimeout(pageSuiteConfig.PagesuiteFailureTimeoutInMilliseconds);
                _initialized = true;
            }
        }

        public void DeletePageSuitePublication(string replicaId, string replicaProductId)
        {
            ReaderManager.DeleteEdition(new EditionStub(replicaId, replicaProductId));
        }

        public void CancelAllDownloads()
        {
            ReaderManager.MDownloadManager?.CancelAllDownloads();
        }

        public void DeleteAllPagesuitePublications()
        {
            ReaderManager.DeleteAllEditions();
        }

        public long GetTotalLocalSize()
        {
            return ReaderManager.CalculateSizeForDownloads();
        }

        public long GetPublicationSize(string replicaId, string replicaProductId)
        {
            return ReaderManager.CalculateSizeForEdition(new EditionStub(replicaId, replicaProductId));
        }

        public int GetPublicationNumberOfPages(string replicaId)
        {
            // An edition that is not stored has no pages.
            var edition = ReaderManager.FindEdition(replicaId);
            return edition?.MNumberOfPages ?? 0;
        }
    }
}
