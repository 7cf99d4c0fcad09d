/*
 * Applies download, removal and queue events to a PublicationViewModel. The download, error and
 * single-removal handlers act only when the event's PublicationKey equals the model's, so each can
 * be called for every model in a list. Progress and error events update only the downloaded flag
 * of the layout named by OptimizedDownload, replica or optimized, and leave the other flag alone.
 */
namespace OBDEZA.MobileApps.PaperApp.Mappers
{
    using OBDEZA.MobileApps.PaperApp.Download.Models;
    using OBDEZA.MobileApps.PaperApp.Events;
    using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

    /// <summary>
    /// Publication View Model Mapper
    /// </summary>
    public static class PublicationViewModelMapper
    {
        /// <summary>
        /// A null event or another publication's key is ignored.
        /// </summary>
        public static void MapPublicationDownloadProgressEvent(this PublicationViewModel model, PublicationDownloadProgressEvent args)
        {
            if (args != null && model.PublicationKey == args.PublicationKey)
            {
                // While running, the percentage is copied; on completion it is reset to 0 and the
                // flag is set. For example, an unfinished optimized event at 40 sets
                // DownloadInProgress true, PercentageComplete 40 and IsDownloadedOptimized false;
                // the complete event then gives false, 0 and true.
                model.DownloadInProgress = !args.IsComplete;

                if (args.IsComplete)
                {
                    model.PercentageComplete = 0;
                }
                else
                {
                    model.PercentageComplete = args.PercentageComplete;
                }

                if (args.OptimizedDownload)
                {
                    model.IsDownloadedOptimized = args.IsComplete;
                }
                else
                {
                    model.IsDownloadedReplica = args.IsComplete;
                }
            }
        }

        /// <summary>
        /// On failure the progress is cleared and only the failed layout is marked as not
        /// downloaded.
        /// </summary>
        public static void MapPublicationDownloadErrorEvent(this PublicationViewModel model, PublicationDownloadErrorEvent args)
        {
            if (model.PublicationKey == args.PublicationKey)
            {
                model.PercentageComplete = 0;
                model.DownloadInProgress = false;

                if (args.OptimizedDownload)
                {
                    model.IsDownloadedOptimized = false;
                }
                else
                {
                    model.IsDownloadedReplica = false;
                }
            }
        }

        public static void MapPublicationRemovedEvent(this PublicationViewModel model, PublicationRemovedEvent args)
        {
            if (model.PublicationKey == args.PublicationKey)
            {
                model.SetRemoved();
            }
        }

        /// <summary>
        /// The event carries no key to match, so every model it is applied to is marked removed.
        /// </summary>
        public static void MapPublicationsRemovedEvent(this PublicationViewModel model, PublicationsRemovedEvent args)
        {
            model.SetRemoved();
        }

        /// <summary>
        /// Copies the queued item's details onto the model, taking Url from PublicationUrl;
        /// download progress and flags are not changed.
        /// </summary>
        public static void MapQueuedDownload(this PublicationViewModel model, QueuedDownload args)
        {
            model.Url = args.PublicationUrl;
            model.Name = args.PublicationName;
            model.PublicationDate = args.PublicationDate;
            model.OptimizedAvailable = args.OptimizedAvailable;
            model.ReplicaAvailable = args.ReplicaAvailable;
            model.PublicationCode = args.PublicationCode;
            model.ProductCode = args.ProductCode;
            model.EditionCode = args.EditionCode;
            model.BookCode = args.BookCode;
        }
    }
}
