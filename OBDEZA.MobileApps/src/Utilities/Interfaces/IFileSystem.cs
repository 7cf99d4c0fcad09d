using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Utilities.Interfaces
{
    /// <summary>
    /// File access of the platform; paths are absolute.
    /// </summary>
    public interface IFileSystem
    {
        string DocumentsDirectory { get; }
        string TempDirectory { get; }

        bool FileExists(string path);
        bool DirectoryExists(string path);
        void CreateDirectory(string path);
        void DeleteDirectory(string path, bool recursive);
        void DeleteFile(string path);
        /// <summary>Deletes a file or a whole directory, whichever the path names.</summary>
        void Delete(string path);
        void CopyFile(string sourcePath, string destinationPath);

        Task WriteToFile(string path, byte[] data);
        Task WriteToFile(string path, string body);

        IEnumerable<string> GetFilesInDirectory(string path);
        DateTime GetFileLastWriteTime(string path);
        long GetFolderLength(string path);
        long GetAvailableDiskSpace();
        long GetTotalDiskSpace();
    }
}
