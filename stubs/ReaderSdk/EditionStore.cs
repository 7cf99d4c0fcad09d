// Stands in for the reader SDK's storage of downloaded editions (com.lorrevio.readersdk): one
// folder per edition, readersdk/{editionGuid}/ under the app's files folder, holding the pages and
// an edition.properties file (publication guid, number of pages).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Java.Interop;

namespace ReaderSdk
{
    internal static class EditionStore
    {
        private const string InfoFile = "edition.properties";
        private const string PartSuffix = ".part";
        private static string _root;

        public static void Open(Android.Content.Context context)
        {
            context = context ?? Android.App.Application.Context
                      ?? throw new Java.Lang.Exception("java.lang.IllegalStateException: ReaderManager.init was not called");
            var root = Path.Combine(context.FilesDir.AbsolutePath, "readersdk");
            Directory.CreateDirectory(root);
            foreach (var part in Directory.GetDirectories(root, "*" + PartSuffix)) DeleteFolder(part);
            _root = root;
        }

        private static string Root
        {
            get
            {
                if (_root == null) Open(null);
                return _root;
            }
        }

        private static string FolderOf(string editionGuid)
        {
            if (string.IsNullOrEmpty(editionGuid) || editionGuid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || editionGuid.Contains(".."))
            {
                throw new Java.Lang.Exception("java.lang.IllegalArgumentException: edition guid " + editionGuid);
            }
            return Path.Combine(Root, editionGuid);
        }

        public static string PartFolder(string editionGuid)
        {
            var folder = FolderOf(editionGuid) + PartSuffix;
            DeleteFolder(folder);
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void Save(string editionGuid, string publicationGuid, string partFolder, int numberOfPages)
        {
            File.WriteAllLines(Path.Combine(partFolder, InfoFile), new[] { "publicationGuid=" + publicationGuid, "numberOfPages=" + numberOfPages });
            var folder = FolderOf(editionGuid);
            DeleteFolder(folder);
            Directory.Move(partFolder, folder);
        }

        public static JavaInstance Find(string editionGuid)
        {
            var info = Path.Combine(FolderOf(editionGuid), InfoFile);
            if (!File.Exists(info)) return null;
            var values = new Dictionary<string, string>();
            foreach (var line in File.ReadAllLines(info))
            {
                var eq = line.IndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            values.TryGetValue("publicationGuid", out var publicationGuid);
            int.TryParse(values.TryGetValue("numberOfPages", out var pages) ? pages : "0", out var numberOfPages);
            return EditionStubClass.Create(editionGuid, publicationGuid, numberOfPages);
        }

        /// <summary>The stored pages of an edition, in page order (none when it is not stored).</summary>
        public static List<string> Pages(string editionGuid)
        {
            var folder = FolderOf(editionGuid);
            return Directory.Exists(folder)
                ? Directory.GetFiles(folder, "page*").OrderBy(f => f, StringComparer.Ordinal).ToList()
                : new List<string>();
        }

        public static long Size(string editionGuid) => FolderSize(FolderOf(editionGuid));

        public static long TotalSize() => FolderSize(Root);

        public static void Delete(string editionGuid) => DeleteFolder(FolderOf(editionGuid));

        public static void DeleteAll()
        {
            foreach (var folder in Directory.GetDirectories(Root)) DeleteFolder(folder);
        }

        private static long FolderSize(string folder)
        {
            return Directory.Exists(folder)
                ? Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length)
                : 0L;
        }

        public static void DeleteFolder(string folder)
        {
            try
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
            catch (IOException e)
            {
                Console.Error.WriteLine("readersdk: could not delete " + folder + ": " + e.Message);
            }
        }
    }
}
