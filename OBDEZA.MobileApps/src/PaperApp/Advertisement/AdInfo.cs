/*
 * Describes one advertisement to display: portrait and landscape image addresses, tracking and
 * click links, target screen, a page value and a duration.
 */
namespace OBDEZA.MobileApps.PaperApp.Advertisement
{
    public class AdInfo
    {
        public string ImageUri { get; set; }

        public string ImageUriLandscape { get; set; }
        
        public string TrackerHref { get; set; }

        public string ClicksHref { get; set; }

        public AdTargetType TargetType { get; set; }

        public string Page { get; set; }
        /// <summary>
        /// Ad duration in ms.
        /// </summary>
        public int Duration { get; set; }
        
    }
}
