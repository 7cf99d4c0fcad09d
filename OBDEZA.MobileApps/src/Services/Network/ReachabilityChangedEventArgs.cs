/*
 * Carries the new network availability from Connectivity's ReachabilityChanged event.
 */
using System;

namespace OBDEZA.MobileApps.Services.Network
{
    public class ReachabilityChangedEventArgs : EventArgs
    {
        public ReachabilityChangedEventArgs(bool remoteIsReachable)
        {
            RemoteIsReachable = remoteIsReachable;
        }

        public bool RemoteIsReachable { get; }
    }
}
