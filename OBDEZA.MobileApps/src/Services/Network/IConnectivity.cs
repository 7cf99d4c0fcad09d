using System;

namespace OBDEZA.MobileApps.Services.Network
{
    public interface IConnectivity
    {
        bool IsConnected { get; }

        /// <summary>True when connected through an unmetered link (wifi or wired).</summary>
        bool WifiConnected { get; }

        event EventHandler<ReachabilityChangedEventArgs> ReachabilityChanged;
    }
}
