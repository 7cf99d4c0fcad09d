// Stand-in for Android's service manager and system services: started services (one instance per
// class; IntentService work runs on its own thread) and Context.GetSystemService's objects.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace AndroidStandIn
{
    public static class ServiceManager
    {
        private static readonly Dictionary<Type, Service> Running = new Dictionary<Type, Service>();
        private static int _nextStartId;

        /// <summary>Services started so far (class name and start count), for the device.</summary>
        public static event Action<Type, Intent> ServiceStarted;

        internal static ComponentName StartService(Context context, Intent intent)
        {
            var type = intent.Component?.Type ?? ActivityManager.ResolveClass(intent.Component?.ClassName);
            if (type == null || !typeof(Service).IsAssignableFrom(type))
                return null;
            UiThread.Post(() =>
            {
                Service service;
                lock (Running)
                {
                    if (!Running.TryGetValue(type, out service))
                    {
                        service = (Service)Activator.CreateInstance(type);
                        Running[type] = service;
                        service.OnCreate();
                    }
                }
                // Start ids come from one counter shared by every service class here, unlike
                // Android, which numbers the starts of each service separately.
                var startId = ++_nextStartId;
                service.LastStartId = startId;
                ServiceStarted?.Invoke(type, intent);
                service.OnStartCommand(intent, 0, startId);
            });
            return intent.Component;
        }

        internal static bool StopService(Intent intent)
        {
            var type = intent.Component?.Type;
            Service service;
            lock (Running)
            {
                if (type == null || !Running.TryGetValue(type, out service)) return false;
            }
            UiThread.Post(() => Stop(service, -1));
            return true;
        }

        /// <summary>stopSelf(startId): stops only when startId is the latest start (or -1).</summary>
        internal static bool Stop(Service service, int startId)
        {
            lock (Running)
            {
                if (startId >= 0 && startId != service.LastStartId) return false;
                if (!Running.TryGetValue(service.GetType(), out var current) || current != service) return false;
                Running.Remove(service.GetType());
            }
            service.OnDestroy();
            return true;
        }

        public static bool IsRunning(Type type)
        {
            lock (Running) return Running.ContainsKey(type);
        }
    }

    internal static class SystemServices
    {
        private static readonly ClipboardManager Clipboard = new ClipboardManager();

        public static Java.Lang.Object Get(string name, Context context)
        {
            switch (name)
            {
                case Context.WindowService: return Android.Views.WindowManagerImpl.Instance;
                case Context.ConnectivityService: return Android.Net.ConnectivityManager.Instance;
                case Context.ClipboardService: return Clipboard;
                case Context.LayoutInflaterService: return Android.Views.LayoutInflater.From(context);
                case Context.InputMethodService: return Android.Views.InputMethods.InputMethodManager.Instance;
                // Names not listed give null here, unlike Android, which returns real managers for
                // other services such as notifications or alarms.
                default: return null;
            }
        }
    }
}
