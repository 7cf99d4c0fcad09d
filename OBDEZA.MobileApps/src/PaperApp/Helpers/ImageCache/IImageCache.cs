/*
 * Contract for an image cache that yields a local image for a remote URL, optionally at a given
 * width and height. It also builds size-enriched URLs, checks offline availability, and clears old
 * or all cached images.
 */
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.PaperApp.Helpers.ImageCache
{
    public interface IImageCache
    {
        Task<string> FetchOrLoadLocalImage(string url);

        Task<string> FetchOrLoadLocalImage(string url, int height);

        Task<string> FetchOrLoadLocalImage(string url, int width, int height);

        Task ClearOldImages();

        string GetEnrichedUrl(string url, int width, int height);

        bool ImageOfflineAvailable(string url, int width, int height);

        bool ImageOfflineAvailable(string cdnUrl);

        void ClearImageCache();
    }
}
