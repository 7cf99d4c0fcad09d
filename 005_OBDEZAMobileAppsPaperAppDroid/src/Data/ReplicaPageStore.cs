using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;

namespace OBDEZA.MobileApps.PaperApp.Droid.Data
{
    /// <summary>
    /// The page images the reader SDK keeps for a replica edition: a folder per edition id under
    /// the SDK's folder in the app's files, its images in page order.
    /// </summary>
    public static class ReplicaPageStore
    {
        private const string ReaderSdkFolder = "readersdk";
        private static readonly string[] PageExtensions = { ".jpg", ".jpeg", ".png", ".webp" };

        public static List<string> GetPageFiles(Context context, string replicaId)
        {
            if (string.IsNullOrEmpty(replicaId))
                return new List<string>();

            var folder = Path.Combine(context.FilesDir.AbsolutePath, ReaderSdkFolder, replicaId);
            if (!Directory.Exists(folder))
                return new List<string>();

            return Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories)
                .Where(f => PageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(PageOrder)
                .ThenBy(f => f, StringComparer.Ordinal)
                .ToList();
        }

        /// <summary>
        /// The number in the file name ("page12.jpg" is 12); names without one sort last.
        /// </summary>
        private static int PageOrder(string file)
        {
            var digits = new string(Path.GetFileNameWithoutExtension(file).Where(char.IsDigit).ToArray());
            return int.TryParse(digits, out var number) ? number : int.MaxValue;
        }
    }
}
