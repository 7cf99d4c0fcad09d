using System;
using System.IO;

namespace OBDEZA.MobileApps.Components.Helpers
{
    public static class UriExtensions
    {
        /// <summary>
        /// The extension of the last path segment with its dot (".jpg" for
        /// "https://host/a/b.jpg?w=10"), or an empty string when the path has none. The image
        /// cache appends it to its file names as is (its default is ".jpg") and the image views
        /// load only files that have an extension.
        /// </summary>
        public static string GetFileExtensionFromUrl(this Uri uri)
        {
            if (uri == null)
                return string.Empty;

            var path = uri.IsAbsoluteUri ? uri.AbsolutePath : uri.OriginalString.Split('?', '#')[0];
            var extension = Path.GetExtension(Uri.UnescapeDataString(path));
            return string.IsNullOrEmpty(extension) ? string.Empty : extension;
        }
    }
}
