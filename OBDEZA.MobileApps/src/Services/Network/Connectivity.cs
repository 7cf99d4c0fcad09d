/*
 * Reads availability and link type from System.Net.NetworkInformation on each property access,
 * with no caching. The ReachabilityChanged accessors attach one handler to the static
 * NetworkChange event when the first subscriber arrives and detach it when the last leaves. An
 * instance without subscribers is therefore not held by that static event.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace OBDEZA.MobileApps.Services.Network
{
    /// <summary>
    /// Reachability from the operating system's network interfaces. ReachabilityChanged is raised
    /// when the system reports that network availability changed.
    /// </summary>
    public class Connectivity : IConnectivity
    {
        private EventHandler<ReachabilityChangedEventArgs> _reachabilityChanged;

        public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();

        /// <summary>
        /// Ethernet counts as well as wireless; any interface that is up with either type is
        /// enough.
        /// </summary>
        public bool WifiConnected => IsConnected && NetworkInterface.GetAllNetworkInterfaces().Any(n =>
            n.OperationalStatus == OperationalStatus.Up &&
            (n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || n.NetworkInterfaceType == NetworkInterfaceType.Ethernet));

        public event EventHandler<ReachabilityChangedEventArgs> ReachabilityChanged
        {
            add
            {
                if (_reachabilityChanged == null)
                {
                    NetworkChange.NetworkAvailabilityChanged += OnNetworkAvailabilityChanged;
                }
                _reachabilityChanged += value;
            }
            remove
            {
                _reachabilityChanged -= value;
                if (_reachabilityChanged == null)
                {
                    NetworkChange.NetworkAvailabilityChanged -= OnNetworkAvailabilityChanged;
                }
            }
        }

        private void OnNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            // The event is re-raised with this instance as sender, carrying only the availability
            // flag.
            _reachabilityChanged?.Invoke(this, new ReachabilityChangedEventArgs(e.IsAvailable));
        }
    }
}
