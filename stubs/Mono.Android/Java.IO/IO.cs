// Stand-in for Java's java.io API as Xamarin binds it (Java.IO.File over the machine's file system,
// IOException and its kin).
using System;
using System.IO;
using System.Linq;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        private readonly string _path;

        public File(string pathname) { _path = pathname ?? throw new Java.Lang.NullPointerException(); }

        public File(string parent, string child) { _path = parent == null ? child : System.IO.Path.Combine(parent, child); }

        public File(File parent, string child) : this(parent?._path, child) { }

        public string Path => _path;
        public string AbsolutePath => System.IO.Path.GetFullPath(_path);
        /// <summary>
        /// This is the same as AbsolutePath, so symbolic links are not resolved, unlike Java's
        /// getCanonicalPath.
        /// </summary>
        public string CanonicalPath => System.IO.Path.GetFullPath(_path);
        public File AbsoluteFile => new File(AbsolutePath);
        public string Name => System.IO.Path.GetFileName(_path.TrimEnd(System.IO.Path.DirectorySeparatorChar));
        /// <summary>
        /// The parent is taken from the absolute path, so a bare relative name such as "a.txt"
        /// still has a parent; Java's getParent gives null for it.
        /// </summary>
        public string Parent => System.IO.Path.GetDirectoryName(AbsolutePath);
        public File ParentFile => Parent == null ? null : new File(Parent);
        public bool IsDirectory => Directory.Exists(_path);
        public bool IsFile => System.IO.File.Exists(_path);
        public long FreeSpace => Drive?.TotalFreeSpace ?? 0;
        public long UsableSpace => Drive?.AvailableFreeSpace ?? 0;
        public long TotalSpace => Drive?.TotalSize ?? 0;

        private DriveInfo Drive
        {
            get
            {
                var full = AbsolutePath;
                return DriveInfo.GetDrives().Where(d => d.IsReady && full.StartsWith(d.RootDirectory.FullName, StringComparison.Ordinal))
                    .OrderByDescending(d => d.RootDirectory.FullName.Length).FirstOrDefault();
            }
        }

        public bool Exists() => System.IO.File.Exists(_path) || Directory.Exists(_path);
        /// <summary>
        /// Both report only whether the path exists; Java's canRead and canWrite also check the
        /// process's access rights, so an existing read-only file still gives true for CanWrite
        /// here.
        /// </summary>
        public bool CanRead() => Exists();
        public bool CanWrite() => Exists();
        public long Length() => System.IO.File.Exists(_path) ? new FileInfo(_path).Length : 0;
        public long LastModified() => Exists() ? new DateTimeOffset(System.IO.File.GetLastWriteTimeUtc(_path)).ToUnixTimeMilliseconds() : 0;

        public bool Mkdir()
        {
            if (Exists() || !Directory.Exists(System.IO.Path.GetDirectoryName(AbsolutePath))) return false;
            Directory.CreateDirectory(_path);
            return true;
        }

        public bool Mkdirs()
        {
            if (Exists()) return false;
            Directory.CreateDirectory(_path);
            return true;
        }

        public bool CreateNewFile()
        {
            if (Exists()) return false;
            using (System.IO.File.Create(_path)) { }
            return true;
        }

        /// <summary>As java.io.File.delete: a directory only when empty.</summary>
        public bool Delete()
        {
            try
            {
                if (System.IO.File.Exists(_path)) { System.IO.File.Delete(_path); return true; }
                if (Directory.Exists(_path) && !Directory.EnumerateFileSystemEntries(_path).Any()) { Directory.Delete(_path); return true; }
            }
            catch (System.IO.IOException) { }
            catch (UnauthorizedAccessException) { }
            return false;
        }

        public bool RenameTo(File dest)
        {
            try
            {
                if (System.IO.File.Exists(_path)) System.IO.File.Move(_path, dest._path);
                else if (Directory.Exists(_path)) Directory.Move(_path, dest._path);
                else return false;
                return true;
            }
            catch (System.IO.IOException) { return false; }
        }

        public File[] ListFiles() => Directory.Exists(_path) ? Directory.GetFileSystemEntries(_path).Select(p => new File(p)).ToArray() : null;

        public string[] List() => Directory.Exists(_path) ? Directory.GetFileSystemEntries(_path).Select(System.IO.Path.GetFileName).ToArray() : null;

        public override string ToString() => _path;
        public override bool Equals(object obj) => obj is File f && f.AbsolutePath == AbsolutePath;
        public override int GetHashCode() => AbsolutePath.GetHashCode();
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
        public IOException(string message, Java.Lang.Throwable cause) : base(message, cause) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException() { }
        public FileNotFoundException(string message) : base(message) { }
    }

    public class InterruptedIOException : IOException
    {
        public InterruptedIOException() { }
        public InterruptedIOException(string message) : base(message) { }
    }
}

namespace Java.Net
{
    public class ProtocolException : Java.IO.IOException
    {
        public ProtocolException() { }
        public ProtocolException(string message) : base(message) { }
    }

    public class SocketTimeoutException : Java.IO.InterruptedIOException
    {
        public SocketTimeoutException() { }
        public SocketTimeoutException(string message) : base(message) { }
    }

    public class UnknownHostException : Java.IO.IOException
    {
        public UnknownHostException() { }
        public UnknownHostException(string message) : base(message) { }
    }

    public class ConnectException : Java.IO.IOException
    {
        public ConnectException() { }
        public ConnectException(string message) : base(message) { }
    }
}

namespace Org.Apache.Http
{
    public class NoHttpResponseException : Java.IO.IOException
    {
        public NoHttpResponseException(string message) : base(message) { }
    }
}
