/*
 * Downloads files over HTTP into local storage and unpacks zip archives into a folder beside them.
 * Each entry point skips the fetch when the target file already exists and returns its path. A
 * NoConnectionException from the fetch always propagates, while other failures are logged with an
 * error code. The first overload reports any failure as an empty string. The third either throws
 * or carries on, depending on allowDownloadContinue, and the second checks the file name before
 * delegating to the third. IsInsideFolder keeps combined file names and zip entry names from
 * resolving outside their base folder.
 */
using OBDEZA.MobileApps.Services.Network;
using OBDEZA.MobileApps.Utilities.Diagnostics;
using OBDEZA.MobileApps.Utilities.Exceptions;
using OBDEZA.MobileApps.Utilities.Interfaces;
using System;
using System.IO;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;

namespace OBDEZA.MobileApps.PaperApp.Download
{
    public class FileDownloader : IFileDownloader
    {
        private readonly IFileSystem _fileSystem;
        private readonly IHttpClientService _httpClientService;
        private readonly IFolderManager _folderManager;
        private readonly IConnectivity _connectivity;

        public FileDownloader(IFileSystem fileSystem, IHttpClientService httpClientService, IFolderManager folderManager, IConnectivity connectivity)
        {
            _fileSystem = fileSystem;
            _httpClientService = httpClientService;
            _folderManager = folderManager;
            _connectivity = connectivity;
        }
        /// <summary>
        /// Returns the path when the file was written or already existed. Returns an empty string
        /// for an empty or escaping name, no connectivity, a failed fetch or a failed write.
        /// </summary>
        public async Task<string> DownloadAndStoreFile(string downloadUrl, string downloadPath, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                Logger.WarningWithErrorCode("D07", downloadUrl);
                return string.Empty;
            }

            var filePath = Path.Combine(downloadPath, fileName);
            // Example: fileName "../x.pdf" under downloadPath "/data/a" resolves to "/data/x.pdf".
            // That path does not start with "/data/a/", so the download is refused.
            if (!IsInsideFolder(downloadPath, filePath))
            {
                Logger.WarningWithErrorCode("D07", downloadUrl);
                return string.Empty;
            }

            if (!_fileSystem.FileExists(filePath))
            {
                // Connectivity is checked only when a fetch is needed; an existing file is
                // returned even when offline.
                if (!_connectivity.IsConnected)
                {
                    return string.Empty;
                }

                byte[] byteData = null;
                try
                {
                    byteData = await _httpClientService.GetBytesAndRetry(downloadUrl).ConfigureAwait(false);
                }
                catch (NoConnectionException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    // Other fetch errors are logged and leave byteData null, which the branch
                    // below turns into an empty result.
                    Logger.WarningWithErrorCode("D06", e, downloadUrl, filePath);
                }

                if (byteData != null)
                {
                    try
                    {
                        await _fileSystem.WriteToFile(filePath, byteData).ConfigureAwait(false);
                    }
                    catch (Exception e)
                    {
                        Logger.WarningWithErrorCode("D05", e, downloadUrl, filePath);
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            return filePath;
        }

        /// <summary>
        /// Unlike the first overload, this path does not check connectivity before fetching.
        /// </summary>
        public async Task<string> DownloadAndStoreFile(string downloadUrl, string downloadPath, string fileName, bool allowDownloadContinue)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                Logger.WarningWithErrorCode("D07", downloadUrl);
                return string.Empty;
            }

            var filePath = Path.Combine(downloadPath, fileName);
            if (!IsInsideFolder(downloadPath, filePath))
            {
                Logger.WarningWithErrorCode("D07", downloadUrl);
                return string.Empty;
            }
            // Passing a bool selects the overload that takes a full file path, which receives the
            // combined path.
            return await DownloadAndStoreFile(downloadUrl, filePath, allowDownloadContinue);
        }

        /// <summary>
        /// With allowDownloadContinue, fetch and unpack failures are logged and the path is still
        /// returned even though no file was kept; without it they throw.
        /// </summary>
        public async Task<string> DownloadAndStoreFile(string downloadUrl, string filePath, bool allowDownloadContinue)
        {
            // An existing file, zip or not, is returned as it is and never unpacked again here.
            if (!_fileSystem.FileExists(filePath))
            {
                byte[] byteData = null;
                try
                {
                    byteData = await _httpClientService.GetBytesAndRetry(downloadUrl).ConfigureAwait(false);
                }
                catch (NoConnectionException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    if (allowDownloadContinue)
                    {
                        Logger.WarningWithErrorCode("D06", e, downloadUrl, filePath);                
                    }
                    else
                    {
                        throw;
                    }
                }
                // With allowDownloadContinue off, a failed fetch has already rethrown, so a null
                // here means the service itself returned no bytes.
                if (byteData == null)
                {
                    if (!allowDownloadContinue)
                    {
                        throw Logger.ErrorWithErrorCode("D06", downloadUrl, filePath, "Bytes array was null").ToLogException();
                    }
                }
                else
                {
                    try
                    {
                        await _fileSystem.WriteToFile(filePath, byteData).ConfigureAwait(false);
                        // The unpack folder is the path without its .zip suffix; for example,
                        // /x/pages.zip unpacks into /x/pages.
                        if (filePath != null && filePath.EndsWith(".zip", StringComparison.CurrentCultureIgnoreCase))
                        {
                            var path = filePath.Substring(0, filePath.Length - ".zip".Length);
                            // An existing folder is taken as already unpacked, so the archive is
                            // kept but not unpacked again.
                            if (!_fileSystem.DirectoryExists(path))
                            {
                                _fileSystem.CreateDirectory(path);
                                try
                                {
                                    if (!_fileSystem.DirectoryExists(path))
                                    {
                                        _fileSystem.CreateDirectory(path);
                                    }
                                    await Unzip(filePath, path).ConfigureAwait(false);
                                }
                                catch (Exception e)
                                {
                                    // A failed unpack removes the partial folder and the zip, so a
                                    // later download fetches and unpacks it again.
                                    Logger.ErrorWithErrorCode("D04", e, downloadUrl, filePath);
                                    _fileSystem.DeleteDirectory(path, true);
                                    _fileSystem.DeleteFile(filePath);
                                    if (!allowDownloadContinue)
                                    {
                                        // The rethrown error is caught by the outer handler below,
                                        // logged again under its own code and rethrown once more.
                                        throw;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Catches write failures and the unpack failures rethrown above; a failed
                        // write gets no file cleanup here.
                        Logger.WarningWithErrorCode("D05", e, downloadUrl, filePath);
                        if (!allowDownloadContinue)
                        {
                            throw;
                        }
                    }
                }
            }
            return filePath;
        }

        /// <summary>
        /// Replaces any existing file and judges success by whether the file exists afterwards, so
        /// a write that leaves no file returns false.
        /// </summary>
        public bool SaveLayoutToFile(string body, string filePath)
        {
            var saved = false;
            if (_fileSystem.FileExists(filePath))
            {
                _fileSystem.DeleteFile(filePath);
            }
            _fileSystem.WriteToFile(filePath, body);
            saved = _fileSystem.FileExists(filePath);
            return saved;
        }

        /// <summary>
        /// Extracts each file entry of the archive under destination, creating folders as needed.
        /// It runs on the thread pool, and errors surface through the returned task.
        /// </summary>
        private Task Unzip(string path, string destination)
        {
            return Task.Run(() =>
            {
                using (var zipFile = new ZipFile(path))
                {
                    foreach (ZipEntry entry in zipFile)
                    {
                        var targetPath = Path.Combine(destination, entry.Name);
                        // One entry whose name climbs out of destination aborts the whole unpack;
                        // the caller then deletes the folder and the zip.
                        if (!IsInsideFolder(destination, targetPath))
                        {
                            throw new InvalidDataException("Zip entry points outside of the destination folder: " + entry.Name);
                        }

                        if (entry.IsDirectory)
                        {
                            Directory.CreateDirectory(targetPath);
                            continue;
                        }

                        // Entries that are neither folders nor files are skipped.
                        if (!entry.IsFile)
                        {
                            continue;
                        }

                        // Parent folders are created here as well, since a file entry can come
                        // before its folder entry or have none.
                        var targetDirectory = Path.GetDirectoryName(targetPath);
                        if (!string.IsNullOrEmpty(targetDirectory))
                        {
                            Directory.CreateDirectory(targetDirectory);
                        }

                        // File.Create overwrites any existing file with the same name.
                        using (var input = zipFile.GetInputStream(entry))
                        using (var output = File.Create(targetPath))
                        {
                            input.CopyTo(output);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Compares full paths with a trailing separator on both sides. A sibling such as /data/ab
        /// is not treated as inside /data/a, while the base folder itself counts as inside.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            var separator = Path.DirectorySeparatorChar.ToString();
            // An empty base folder stands for the current directory.
            var baseFull = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!baseFull.EndsWith(separator, StringComparison.Ordinal))
            {
                baseFull += separator;
            }
            var fullPath = Path.GetFullPath(path) + separator;
            // Ordinal comparison, so letter case must match exactly.
            return fullPath.StartsWith(baseFull, StringComparison.Ordinal);
        }
    }
}
