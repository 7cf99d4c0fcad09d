namespace OBDEZA.MobileApps.Services.Sharing
{
    /// <summary>The share service's answer: the public URL of an article.</summary>
    public class SocialShareResult
    {
        public string Url { get; set; }
    }
}
