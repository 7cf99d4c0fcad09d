/*
 * Base for downloaders that report page progress. PublishProgress raises the finished-page count
 * to a minimum starting value, and when page data is given it maps that page to a content view
 * model filled with the publication key and folder path. It then publishes a
 * PublicationDownloadProgressEvent through PubSub's Publish on this instance, and subscribers
 * receive the adjusted count, not the raw one.
 */
using OBDEZA.MobileApps.Data.Repository.Entities;
using OBDEZA.MobileApps.PaperApp.Mappers;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using PubSub;

namespace OBDEZA.MobileApps.PaperApp.Download
{
    public abstract class BaseDownloader
    {
        private readonly IFolderManager _folderManager;

        /// <summary>
        /// Lowest finished-page count reported while the download has more pages than this value.
        /// </summary>
        public static readonly int StartPageCount = 5;

        protected BaseDownloader(IFolderManager folderManager)
        {
            _folderManager = folderManager;
        }

        /// <summary>
        /// Converts the download type to the user-initiated flag; only DownloadType.UserInitiated
        /// gives true.
        /// </summary>
        protected void PublishProgress(int totalPageCount, int pageFinishedCount, string publicationKey, DownloadType downloadType, bool optimizedDownload = false, PublicationPageData pageData = null)
        {
            PublishProgress(totalPageCount, pageFinishedCount, publicationKey, downloadType == DownloadType.UserInitiated, optimizedDownload, pageData);
        }

        protected void PublishProgress(int totalPageCount, int pageFinishedCount, string publicationKey, bool userInitiated, bool optimizedDownload = false, PublicationPageData pageData = null)
        {
            // A count above 5 is kept. Otherwise 5 is reported if the total exceeds 5, else the
            // raw count is kept. Examples: total 20 with 2 finished reports 5; total 4 with 2
            // finished reports 2; total 5 with 3 finished reports 3.
            pageFinishedCount = pageFinishedCount > StartPageCount ? pageFinishedCount : StartPageCount < totalPageCount ? StartPageCount : pageFinishedCount;

            PublicationContentViewModel pageModel = null;
            // Without page data, no content model is built and the event carries null content.
            if (pageData != null)
            {
                pageModel = pageData.ToPublicationContentViewModel();
                pageModel.PublicationKey = publicationKey;
                pageModel.AssetPath = GetPublicationFolderPath(publicationKey);
            }
            var publicationDownloadProgressEvent = new Events.PublicationDownloadProgressEvent(totalPageCount, pageFinishedCount, publicationKey, publicationKey, userInitiated, optimizedDownload, pageModel);
            this.Publish(publicationDownloadProgressEvent);
        }

        protected string GetPublicationFolderPath(string publicationUrl)
        {
            return _folderManager.GetPublicationFolderPath(publicationUrl);
        }
    }
}
