using System.Text;

namespace OBDEZA.MobileApps.Services.Helpers
{
    public static class UriStringExtensions
    {
        private const string Illegal = " \"<>\\^`{|}";

        /// <summary>
        /// Percent-encodes the characters that may not appear raw in a URL (space, quotes, angle
        /// and curly brackets, backslash, caret, backtick, pipe), e.g. a category code with a space.
        /// Everything else, including existing escapes, is kept.
        /// </summary>
        public static string SanitizeIllegalUriCharacters(this string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }

            var builder = new StringBuilder(url.Length);
            foreach (var c in url)
            {
                if (Illegal.IndexOf(c) >= 0)
                {
                    builder.Append('%').Append(((int)c).ToString("X2"));
                }
                else
                {
                    builder.Append(c);
                }
            }

            return builder.ToString();
        }
    }
}
