/*
 * Downloads cover images in four variants: portrait and landscape, each in an optimized and a
 * replica form.
 */
namespace OBDEZA.MobileApps.PaperApp
{
    using System.Threading.Tasks;

    public interface ICoverImageHelper
    {
        Task DownloadCoverPublicationImages(string coverImagePortraitOptimized, string coverImagePortraitReplica, string coverImageLandscapeOptimized, string coverImageLandscapeReplica);
    }
}
