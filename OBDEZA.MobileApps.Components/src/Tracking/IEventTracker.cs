using System.Collections.Generic;
using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Components.Tracking
{
    public interface IEventTracker
    {
        /// <summary>Journals the data layer and sends what the journal holds.</summary>
        Task Track(IDictionary<string, string> dataLayer);

        /// <summary>Journals the data layer without waiting for it to be sent (e.g. at an app close); it
        /// leaves in the background or with the next Track.</summary>
        Task Queue(IDictionary<string, string> dataLayer);
    }
}
