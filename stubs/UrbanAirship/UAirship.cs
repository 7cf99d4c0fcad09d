// Stand-in for the UrbanAirship Xamarin binding (the push-notification SDK): UAirship, Autopilot,
// the push manager with its device tags, the notification channel registry and the notification
// listener. No push service is contacted: tags, channels and the opt-in are kept on the device, and
// a push is delivered through the device's push hook (AndroidStandIn.Device.PushReceived).
using System;
using System.Linq;
using Android.Content;
using UrbanAirship.Push;

namespace UrbanAirship
{
    public class UAirship : Java.Lang.Object
    {
        private static readonly object Gate = new object();
        private static UAirship _shared;

        private UAirship()
        {
            PushManager = new PushManager();
        }

        public static Context ApplicationContext => Android.App.Application.Context;

        public PushManager PushManager { get; }

        /// <summary>The SDK's single instance; taking off happens on first use.</summary>
        public static UAirship Shared()
        {
            lock (Gate)
            {
                if (_shared == null)
                {
                    _shared = new UAirship();
                    AndroidStandIn.Device.PushReceived += message => _shared.PushManager.Deliver(message);
                }
                return _shared;
            }
        }

        public static bool IsFlying
        {
            get { lock (Gate) return _shared != null; }
        }
    }

    /// <summary>
    /// The app's autopilot subclass is named in the app's configuration; AutomaticTakeOff creates it
    /// once and hands it the ready instance.
    /// </summary>
    public class Autopilot : Java.Lang.Object
    {
        private static bool _tookOff;

        public virtual void OnAirshipReady(UAirship airship)
        {
        }

        public static void AutomaticTakeOff(Context context)
        {
            Type autopilotType;
            lock (typeof(Autopilot))
            {
                if (_tookOff)
                    return;
                _tookOff = true;
                autopilotType = AppDomain.CurrentDomain.GetAssemblies()
                    .Where(a => !a.IsDynamic)
                    .SelectMany(a => { try { return a.GetTypes(); } catch { return Type.EmptyTypes; } })
                    .FirstOrDefault(t => typeof(Autopilot).IsAssignableFrom(t) && t != typeof(Autopilot) && !t.IsAbstract);
            }

            var airship = UAirship.Shared();
            if (autopilotType != null)
            {
                var autopilot = (Autopilot)Activator.CreateInstance(autopilotType);
                autopilot.OnAirshipReady(airship);
            }
        }
    }
}
