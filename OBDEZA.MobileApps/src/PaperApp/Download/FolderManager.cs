/*
 * Works out where downloaded publications live on disk and creates or deletes those folders. Each
 * publication gets a folder named by its URL key under an Assets folder in the documents
 * directory, and cached images go under an Images folder there. Both base paths are built on first
 * use and then reused. A free-space check against a caller-given minimum is also offered.
 */
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Interfaces;
using System.IO;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.PaperApp.Download
{
    public class FolderManager : IFolderManager
    {
        private readonly IFileSystem _fileSystem;
        private string _assetPath;
        private string _imageCachePath;

        public string AssetPath
        {
            get
            {
                if (string.IsNullOrEmpty(_assetPath))
                {
                    _assetPath = Path.Combine(_fileSystem.DocumentsDirectory, "Assets");
                }
                return _assetPath;
            }
        }

        public string ImageCachePath
        {
            get
            {
                if (string.IsNullOrEmpty(_imageCachePath))
                {
                    _imageCachePath = Path.Combine(_fileSystem.DocumentsDirectory, "Images");
                }
                return _imageCachePath;
            }
        }

        public FolderManager(IFileSystem fileSystem)
        {
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// Example: root /docs/Assets and key abc give /docs/Assets/abc.
        /// </summary>
        public string GetPublicationFolderPath(string rootFolder, string publicationUrl)
        {
            return Path.Combine(rootFolder, publicationUrl);
        }

        public string GetPublicationFolderPath(string publicationUrl)
        {
            return GetPublicationFolderPath(AssetPath, publicationUrl);
        }

        /// <summary>
        /// Returns the path whether the folder was just created or already existed.
        /// </summary>
        public string CreateDownloadDirectory(string publicationUrl)
        {
            var path = GetPublicationFolderPath(publicationUrl);
            if (!_fileSystem.DirectoryExists(path))
            {
                Logger.Trace("CreateDirectory : " + path);
                _fileSystem.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Deletes the whole Assets tree, with every downloaded publication in it, on a thread-pool
        /// task; a missing folder is left alone.
        /// </summary>
        public Task RemoveAssetsDirectory()
        {
            return Task.Run(() =>
            {
                Logger.Trace("Remove assets directory");
                if (_fileSystem.DirectoryExists(AssetPath))
                {
                    _fileSystem.DeleteDirectory(AssetPath, true);
                }
            });
        }

        /// <summary>
        /// A null or empty key is ignored; with an empty key the combined path would be AssetPath
        /// itself, and the whole tree would go.
        /// </summary>
        public void RemoveDownloadDirectory(string publicationUrl)
        {
            if (!string.IsNullOrEmpty(publicationUrl))
            {
                Logger.Trace("Remove download directory");
                var downloadPath = GetPublicationFolderPath(AssetPath, publicationUrl);
                if (_fileSystem.DirectoryExists(downloadPath))
                {
                    _fileSystem.DeleteDirectory(downloadPath, true);
                }
            }
        }

        /// <summary>
        /// Space exactly equal to the minimum passes; the units are whatever GetAvailableDiskSpace
        /// reports.
        /// </summary>
        public bool CheckAvailableSpace(long minimumDiskSpace)
        {
            if (_fileSystem.GetAvailableDiskSpace() < minimumDiskSpace)
            {
                return false;
            }
            return true;
        }
    }
}
