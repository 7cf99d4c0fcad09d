using System.Collections.Generic;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Components.Tracking
{
    public interface ITrackingService
    {
        /// <summary>
        /// Journals the data layer. Once a sender is known, sending the journal starts in the
        /// background.
        /// </summary>
        Task TrackEvent(IDictionary<string, string> dataLayer);

        /// <summary>
        /// Sends the journal's entries, oldest first, through the sender; each one sent is removed.
        /// Stops at the first one that could not be sent, or while offline.
        /// </summary>
        Task SendQueued(ITrackingSender sender);
    }
}
