/*
 * Reports whether the device has a connected active network, and raises an event when that state
 * flips. The first subscriber registers a broadcast receiver for connectivity changes, and the
 * last one to leave unregisters it. Each broadcast re-reads the state and raises the event only if
 * it differs from the last value seen; that value is shared under one lock.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using OBDEZA.MobileApps.Components.Android.Services;
using OBDEZA.MobileApps.Services.Network;

namespace OBDEZA.MobileApps.Components.Android.Connectivity
{
    /// <summary>
    /// Reachability as the device sees it: the active network of the platform's connectivity
    /// service, and its connectivity broadcast for changes (raised once per change of state).
    /// </summary>
    public class DroidConnectivity : IConnectivity
    {
        private readonly object _gate = new object();
        private EventHandler<ReachabilityChangedEventArgs> _reachabilityChanged;
        private ConnectivityReceiver _receiver;
        /// <summary>
        /// Connectivity as of the last event, or of the first subscription. Broadcasts that match
        /// it raise nothing.
        /// </summary>
        private bool _lastConnected;

        public bool IsConnected
        {
            get
            {
                // With no connectivity service or no active network, the device counts as offline.
                var network = PlatformServices.ConnectivityManager?.ActiveNetworkInfo;
                return network != null && network.IsConnected;
            }
        }

        public bool WifiConnected
        {
            get
            {
                var network = PlatformServices.ConnectivityManager?.ActiveNetworkInfo;
                return network != null && network.IsConnected && network.Type == ConnectivityType.Wifi;
            }
        }

        public event EventHandler<ReachabilityChangedEventArgs> ReachabilityChanged
        {
            add
            {
                lock (_gate)
                {
                    if (_reachabilityChanged == null)
                    {
                        // This snapshot is taken before registering, so the first broadcast is
                        // compared against the state at subscribe time.
                        _lastConnected = IsConnected;
                        _receiver = new ConnectivityReceiver(this);
                        Application.Context.RegisterReceiver(_receiver, new IntentFilter(ConnectivityManager.ConnectivityAction));
                    }
                    _reachabilityChanged += value;
                }
            }
            remove
            {
                lock (_gate)
                {
                    _reachabilityChanged -= value;
                    // Only the last unsubscribe releases the receiver. A later subscribe registers
                    // a fresh receiver and takes a new snapshot.
                    if (_reachabilityChanged == null && _receiver != null)
                    {
                        Application.Context.UnregisterReceiver(_receiver);
                        _receiver = null;
                    }
                }
            }
        }

        private void OnConnectivityChanged()
        {
            EventHandler<ReachabilityChangedEventArgs> handler;
            // Read before taking the lock, so the platform query doesn't run while _gate is held.
            var connected = IsConnected;
            lock (_gate)
            {
                if (connected == _lastConnected)
                    return;
                _lastConnected = connected;
                handler = _reachabilityChanged;
            }
            // The copied handler is raised outside the lock, so handlers never run while _gate is
            // held.
            handler?.Invoke(this, new ReachabilityChangedEventArgs(connected));
        }

        private class ConnectivityReceiver : BroadcastReceiver
        {
            private readonly DroidConnectivity _owner;

            public ConnectivityReceiver(DroidConnectivity owner)
            {
                _owner = owner;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                _owner.OnConnectivityChanged();
            }
        }
    }
}
