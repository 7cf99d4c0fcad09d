using System.Collections.Generic;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Components.Tracking.UI
{
    public interface IViewTracker
    {
        /// <summary>
        /// Tracks a page view. The page name and URL, when given, override the data layer's own.
        /// </summary>
        Task TrackView(IDictionary<string, string> dataLayer, string pageName = null, string pageUrl = null);
    }
}
