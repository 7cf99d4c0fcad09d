/*
 * Fetches or loads cached cover images for a publication through the image cache. For each
 * orientation it uses the optimized URL when present and the replica URL otherwise. The portrait
 * cover is requested at the portrait cover size. On tablets the landscape cover is then requested
 * at the landscape size, after the portrait request has been awaited. A URL that ends up null or
 * empty is not passed to the cache.
 */
using System.Threading.Tasks;
using OBDEZA.MobileApps.PaperApp.Helpers;
using OBDEZA.MobileApps.PaperApp.Helpers.ImageCache;
using OBDEZA.MobileApps.Services.Models;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.PaperApp
{
    public class CoverImageHelper : ICoverImageHelper
    {
        private readonly IImageCache _imageCache;
        private readonly IDeviceInformation _deviceInformation;
        private readonly ICoverSize _coverSize;

        public CoverImageHelper(IImageCache imageCache, IDeviceInformation deviceInformation, ICoverSize coverSize)
        {
            _deviceInformation = deviceInformation;
            _imageCache = imageCache;
            _coverSize = coverSize;
        }

        private static string GetCoverImageUrl(string optimized, string replica)
        {
            // A null or empty optimized URL falls back to the replica, which may itself be null or
            // empty.
            return string.IsNullOrEmpty(optimized) ? replica : optimized;
        }

        public async Task DownloadCoverPublicationImages(string coverImagePortraitOptimized, string coverImagePortraitReplica, string coverImageLandscapeOptimized, string coverImageLandscapeReplica)
        {
            var portraitCoverUrl = GetCoverImageUrl(coverImagePortraitOptimized, coverImagePortraitReplica);
            // Skips the cache call when both portrait URLs are null or empty.
            if (!string.IsNullOrEmpty(portraitCoverUrl))
            {
                await _imageCache.FetchOrLoadLocalImage(portraitCoverUrl, _coverSize.CoverWidthPortrait, _coverSize.CoverHeightPortrait);
            }
            
            // On devices that are not tablets, only the portrait cover is fetched.
            if (_deviceInformation.IsTablet)
            {
                var landscapeCoverUrl = GetCoverImageUrl(coverImageLandscapeOptimized, coverImageLandscapeReplica);
                if (!string.IsNullOrEmpty(landscapeCoverUrl))
                {
                    await _imageCache.FetchOrLoadLocalImage(landscapeCoverUrl, _coverSize.CoverWidthLandscape, _coverSize.CoverHeightLandscape);
                }
            }
        }
    }
}
