/*
 * Wraps System.IO for the app's private storage. It adds guards so that checks and deletes
 * tolerate missing paths, and writes create parent folders first. Disk space figures come from the
 * drive that holds the documents folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using OBDEZA.MobileApps.Utilities.Interfaces;

namespace OBDEZA.MobileApps.Components.Android
{
    /// <summary>
    /// Files in the app's private storage: the documents directory is the app's files folder and
    /// the temporary directory its cache folder.
    /// </summary>
    public class FileSystem : IFileSystem
    {
        private readonly Context _context;

        public FileSystem() : this(Application.Context)
        {
        }

        public FileSystem(Context context)
        {
            _context = context;
        }

        public string DocumentsDirectory => _context.FilesDir.AbsolutePath;

        public string TempDirectory => _context.CacheDir.AbsolutePath;

        /// <summary>
        /// A null or empty path reports false without touching the disk.
        /// </summary>
        public bool FileExists(string path) => !string.IsNullOrEmpty(path) && File.Exists(path);

        public bool DirectoryExists(string path) => !string.IsNullOrEmpty(path) && Directory.Exists(path);

        /// <summary>
        /// Creates any missing parent folders and does nothing if the folder already exists.
        /// </summary>
        public void CreateDirectory(string path) => Directory.CreateDirectory(path);

        public void DeleteDirectory(string path, bool recursive)
        {
            if (Directory.Exists(path))
                Directory.Delete(path, recursive);
        }

        public void DeleteFile(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// Removes whatever is at the path, file or folder.
        /// </summary>
        public void Delete(string path)
        {
            // A folder is checked for first and is removed with everything inside it.
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            else if (File.Exists(path))
                File.Delete(path);
        }

        public async Task WriteToFile(string path, byte[] data)
        {
            CreateParent(path);
            // FileMode.Create truncates an existing file. The last argument opens the file for
            // asynchronous writes, with an 81920-byte buffer.
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None, 81920, true))
            {
                await stream.WriteAsync(data, 0, data.Length).ConfigureAwait(false);
            }
        }

        public async Task WriteToFile(string path, string body)
        {
            CreateParent(path);
            // false makes the writer overwrite rather than append.
            using (var writer = new StreamWriter(path, false))
            {
                // A null body still produces an empty file.
                await writer.WriteAsync(body ?? string.Empty).ConfigureAwait(false);
            }
        }

        public IEnumerable<string> GetFilesInDirectory(string path)
        {
            // Returns top-level files only; a missing folder gives an empty sequence instead of an
            // exception.
            return Directory.Exists(path) ? Directory.GetFiles(path) : Enumerable.Empty<string>();
        }

        public DateTime GetFileLastWriteTime(string path) => File.GetLastWriteTime(path);

        public long GetFolderLength(string path)
        {
            if (!Directory.Exists(path))
                return 0;
            // Sums the byte sizes of files in all nested folders. For example, 3 files of 100
            // bytes spread across two subfolders give 300.
            return new DirectoryInfo(path).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        }

        public long GetAvailableDiskSpace() => Drive.AvailableFreeSpace;

        public long GetTotalDiskSpace() => Drive.TotalSize;

        public void CopyFile(string source, string destination)
        {
            CreateParent(destination);
            // An existing destination is overwritten.
            File.Copy(source, destination, true);
        }

        /// <summary>
        /// A new DriveInfo is made on each call, so the space figures are current.
        /// </summary>
        private DriveInfo Drive => new DriveInfo(Path.GetPathRoot(Path.GetFullPath(DocumentsDirectory)));

        private static void CreateParent(string path)
        {
            var folder = Path.GetDirectoryName(path);
            // A bare file name has no folder part, so nothing is created.
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
        }
    }
}
