/*
 * Downloads images through a CDN into a local cache folder and reports whether they are stored
 * there. A URL is first enriched with the requested width and height by the CDN URL builder. The
 * cache file name is that enriched URL with non-alphanumeric characters removed, plus an extension
 * or .jpg. ClearOldImages removes files older than the offline day limit, and ClearImageCache
 * removes the folder itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using OBDEZA.MobileApps.Components.Helpers;
using OBDEZA.MobileApps.PaperApp.Config;
using OBDEZA.MobileApps.PaperApp.Download;
using OBDEZA.MobileApps.Utilities.Cdn;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Interfaces;

namespace OBDEZA.MobileApps.PaperApp.Helpers.ImageCache
{
    public class ImageCache : IImageCache
    {
        private readonly ICdnUrlBuilder _cdnUrlBuilder;
        private readonly IFileDownloader _fileDownloader;
        private readonly IFileSystem _fileSystem;
        private readonly IPaperAppConfiguration _paperAppConfiguration;
        private readonly IFolderManager _folderManager;

        private readonly ICdnConfiguration _cdnConfiguration;

        private const string _defaultImageExtension = ".jpg";

        public ImageCache(ICdnUrlBuilder cdnUrlBuilder, IFileDownloader fileDownloader, IFileSystem fileSystem, IPaperAppConfiguration paperAppConfiguration, IFolderManager folderManager, ICdnConfiguration cdnConfiguration)
        {
            _cdnUrlBuilder = cdnUrlBuilder;
            _fileDownloader = fileDownloader;
            _fileSystem = fileSystem;
            _paperAppConfiguration = paperAppConfiguration;
            _folderManager = folderManager;

            _cdnConfiguration = cdnConfiguration;

        }

        /// <summary>
        /// With no size, GetEnrichedUrl leaves the URL unchanged.
        /// </summary>
        public async Task<string> FetchOrLoadLocalImage(string url)
        {
            return await FetchOrLoadLocalImage(url, 0, 0);
        }

        /// <summary>
        /// Height alone selects the height-only CDN conversion.
        /// </summary>
        public async Task<string> FetchOrLoadLocalImage(string url, int height)
        {
            return await FetchOrLoadLocalImage(url, 0, height);
        }

        // Note that exceptions are never thrown from this method.
        public async Task<string> FetchOrLoadLocalImage(string url, int width, int height)
        {
            if (!string.IsNullOrEmpty(url))
            {
                try
                {
                    var cdnUrl = GetEnrichedUrl(url, width, height);
                    if (!string.IsNullOrEmpty(cdnUrl))
                    {
                        var storagePath = _folderManager.ImageCachePath;

                        if (!_fileSystem.DirectoryExists(storagePath))
                        {
                            _fileSystem.CreateDirectory(storagePath);
                        }

                        // The extension is read from the original URL, not the CDN one, and
                        // defaults to .jpg when there is none.
                        var extension = new Uri(url).GetFileExtensionFromUrl();
                        if (string.IsNullOrEmpty(extension))
                        {
                            extension = _defaultImageExtension; //set extension as jpg by default
                        }

                        var imageName = GetImageName(cdnUrl);
                        // The method returns the path the downloader reports. Any failure,
                        // including the Uri constructor rejecting a malformed URL, is caught below
                        // and yields an empty string.
                        var filePath = await _fileDownloader.DownloadAndStoreFile(cdnUrl, storagePath, imageName + extension);

                        return filePath;
                    }
                }
                catch (Exception exception)
                {
                    Logger.Error(exception, "Error during FetchOrLoadLocalImage", url);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Example: a/b-c.jpg?h=300 becomes abcjpgh300.
        /// </summary>
        private string GetImageName(string cdnUrl)
        {
            return Regex.Replace(cdnUrl, "[^a-zA-Z0-9]", string.Empty);
        }

        /// <summary>
        /// Scans on a thread-pool task and deletes a file when its last write is more than
        /// MaxDaysPublicationOffline days before now. With 7 days, a file written 8 days ago is
        /// removed and one written 6 days ago stays.
        /// </summary>
        public async Task ClearOldImages()
        {
            string basePath = _folderManager.ImageCachePath;

            if (_fileSystem.DirectoryExists(basePath))
            {
                await Task.Run(() =>
                {
                    var filePaths = _fileSystem.GetFilesInDirectory(basePath);
                    if (filePaths != null && filePaths.Any())
                    {
                        Logger.Trace("Start of clearing old cover images");

                        foreach (var filePath in filePaths)
                        {
                            var lastEditTime = _fileSystem.GetFileLastWriteTime(filePath);
                            if ((DateTime.Now - lastEditTime).TotalDays > _paperAppConfiguration.MaxDaysPublicationOffline)
                            {
                                _fileSystem.Delete(filePath);
                            }
                        }

                        Logger.Trace("End of clearing old cover images");
                    }
                });
            }
        }

        /// <summary>
        /// A width above 0 selects the full conversion with the configured fit mode and anchor.
        /// Otherwise a positive height selects the height-only conversion, and both at 0 return the
        /// URL unchanged.
        /// </summary>
        public string GetEnrichedUrl(string url, int width, int height)
        {
            if (width + height > 0)
            {
                if (width > 0)
                {
                    return _cdnUrlBuilder.ApplyCdnConversion(url, width, height, _cdnConfiguration.FitMode, _cdnConfiguration.Anchor);
                }

                return _cdnUrlBuilder.ApplyCdnConversion(url, height);
            }

            return url;
        }

        public bool ImageOfflineAvailable(string url, int width, int height)
        {
            var cdnUrl = GetEnrichedUrl(url, width, height);

            return ImageOfflineAvailable(cdnUrl);
        }

        /// <summary>
        /// Builds the file name from the given URL with GetImageName and its extension, so the
        /// cache is checked without downloading. Returns false when the cache folder does not
        /// exist.
        /// </summary>
        public bool ImageOfflineAvailable(string cdnUrl)
        {
            string storagePath = _folderManager.ImageCachePath;

            if (_fileSystem.DirectoryExists(storagePath))
            {
                var extension = new Uri(cdnUrl).GetFileExtensionFromUrl();
                if (string.IsNullOrEmpty(extension))
                {
                    extension = _defaultImageExtension;
                }

                var filePath = Path.Combine(storagePath, GetImageName(cdnUrl) + extension);

                return _fileSystem.FileExists(filePath);
            }
            return false;
        }

        /// <summary>
        /// Removes the folder itself, not just its files; FetchOrLoadLocalImage creates it again on
        /// the next download.
        /// </summary>
        public void ClearImageCache()
        {
            if (_fileSystem.DirectoryExists(_folderManager.ImageCachePath))
            {
                Logger.Trace("Remove image directory");

                _fileSystem.DeleteDirectory(_folderManager.ImageCachePath, true);
            }
        }
    }
}
