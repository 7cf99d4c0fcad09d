using System.Threading.Tasks;

namespace OBDEZA.MobileApps.Components.Tracking
{
    public interface ITrackingSender
    {
        /// <summary>
        /// Sends one data layer (as JSON). True when it is done with: the tracker took it (or refused
        /// it for good); false when it should be sent again later.
        /// </summary>
        Task<bool> Send(string dataLayerJson);
    }
}
