namespace OBDEZA.MobileApps.Utilities
{
    public static class StringExtensions
    {
        public const string InternalLinkParameter = "inapp";

        /// <summary>
        /// Marks a link to one of the brand's own websites as opened from inside the app, so the
        /// site can leave out its own header and navigation. A link already marked is returned as is.
        /// </summary>
        public static string AddHeaderForInternalLink(this string url)
        {
            if (string.IsNullOrEmpty(url) || url.Contains(InternalLinkParameter + "="))
            {
                return url;
            }

            return new Network.QueryStringBuilder(url).Append(InternalLinkParameter, "true").Result;
        }
    }
}
