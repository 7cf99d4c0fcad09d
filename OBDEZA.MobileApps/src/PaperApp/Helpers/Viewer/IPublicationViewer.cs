/*
 * Contract for choosing which PublicationAction applies to a publication. It also publishes start
 * and stop progress events, and checks whether a viewer can open for a publication key.
 */
using System.Threading.Tasks;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

namespace OBDEZA.MobileApps.PaperApp.Helpers.Viewer
{
    public interface IPublicationViewer
    {
        Task<PublicationAction> CheckViewPublication(PublicationViewModel publication);
        void PublishStartProgressEvent(PublicationViewModel publication);
        void PublishStopProgressEvent(string publicationKey, bool isInProgress, PublicationAction action);

        Task<bool> CanOpenPublicationViewer(string publicationKey, bool optimized, bool downloadStillInProgress);
    }

    /// <summary>
    /// The outcomes that CheckViewPublication can return.
    /// </summary>
    public enum PublicationAction
    {
        StartDownload,
        OpenReplica,
        OpenOptimized,
        DoNothing,
        ShowPaywall
    }
}
