namespace OBDEZA.MobileApps.PaperApp.Helpers
{
    /// <summary>
    /// Fixed link prefixes for in-app actions, distinct from ordinary web links.
    /// </summary>
    public static class InternalLinkPrefix
    {
        public const string ShareLink = "paper://share";
        public const string CorrectLink = "paper://correct";
    }
}
